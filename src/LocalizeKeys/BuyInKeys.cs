/*
 * Holds the single compile-time key auto_buyin.
 */
namespace LocalizeKeys{
    public class BuyInKeys{
        public const string autoBuyIn= "auto_buyin";
    }
}
