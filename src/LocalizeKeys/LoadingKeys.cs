/*
 * Holds two keys, personinfo_tourist and personinfo_facebook.
 */
namespace LocalizeKeys{
    public class LoadingKeys{
        public const string touristLogin= "personinfo_tourist";
	    public const string FBLogin= "personinfo_facebook";
    }
}
