/*
 * Defines string keys for a World Cup game: title, four rules, start, ticket shortage notices, and
 * respawn, restart, move-on and congratulation text.
 */
namespace LocalizeKeys
{
    public class WorldCup2018KP
    {

        public const string title = "worldcup2018KP_title";

        public const string rule01 = "worldcup2018KP_rule01";
        public const string rule02 = "worldcup2018KP_rule02";
        public const string rule03 = "worldcup2018KP_rule03";
        public const string rule04 = "worldcup2018KP_rule04";

        public const string start = "worldcup2018KP_start";

        /// <summary>
        /// The notEnoughTicket values end in a lowercase notenoughticket, while the member names
        /// use capitals.
        /// </summary>
        public const string notEnoughTicket = "worldcup2018KP_notenoughticket";
        public const string notEnoughTicket1 = "worldcup2018KP_notenoughticket1";

        public const string respawn = "worldcup2018KP_respawn";
        public const string restart = "worldcup2018KP_restart";
        public const string moveon = "worldcup2018KP_moveon";
        public const string congrats = "worldcup2018KP_congrats";
    }
}
