/*
 * Holds one compile-time key, dealer_sure.
 */
namespace LocalizeKeys{
	public class Dealer{
		public const string dealerTipAlert="dealer_sure";
	}
}
