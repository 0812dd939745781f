/*
 * Holds constants under tutorial_ whose suffixes match the field names, except dealer, which reads
 * tutorial_dearler; no value here is tutorial_dealer.
 */
namespace LocalizeKeys{
    public class Tutorial{
        public const string dealer="tutorial_dearler";
        public const string jackPot="tutorial_jackPot";
        public const string yourCards="tutorial_yourCards";
        public const string yourChips="tutorial_yourChips";
	    public const string back="tutorial_back";
        public const string timer="tutorial_timer";
	    public const string otherPlayerAction="tutorial_otherPlayerAction";
	    public const string handbar="tutorial_handbar";
	    public const string checkFoldCallAction="tutorial_checkFoldCallAction";
	    public const string betValue="tutorial_betValue";
        public const string moreDedail="tutorial_moreDedail";
        public const string moreDedailWWW="tutorial_moreDedailWWW";

    }
}
