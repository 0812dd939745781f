/*
 * Defines string keys for a birthday entry form: the prompt, match and mismatch results, the date
 * field, its error and the submit button.
 */
namespace LocalizeKeys
{
    public class Birthday
    {
        public const string birthdayRequire = "birthday_require"; //A little help from our new friends
        public const string birthdayMatch = "birthday_match";
        public const string birthdayNotMatch = "birthday_not_match";
        public const string birthdayDate = "birthday_date";
        public const string birthdayDateError = "birthday_date_error";
        public const string birthdaySubmit = "birthday_submit";
    }
}
