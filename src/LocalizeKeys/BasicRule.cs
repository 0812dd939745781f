/*
 * Holds four numbered constants whose values, basicRule_context01 to 04, follow the field numbers.
 */
using UnityEngine;


namespace LocalizeKeys
{
    public class BasicRule
    {
        public const string basicRule01="basicRule_context01";
        public const string basicRule02="basicRule_context02";
        public const string basicRule03="basicRule_context03";
        public const string basicRule04="basicRule_context04";
    }
}
