/*
 * Holds a single compile-time key, havnt_activity.
 */
namespace LocalizeKeys{
	public class ActivityKeys{
		public const string havntActivity="havnt_activity";
	}
}
