/*
 * Defines string keys for a World Cup training screen: title, tips, selection, five skill names,
 * the train and finish buttons, two rules and a claim button.
 */
namespace LocalizeKeys
{
    public class WorldCup2018Train
    {
        public const string title = "worldcup2018train_title";
        public const string tips = "worldcup2018train_tips";
        public const string select = "worldcup2018train_select";
        public const string pacing = "worldcup2018train_pacing";
        public const string dribbling = "worldcup2018train_dribbling";
        public const string shooting = "worldcup2018train_shooting";
        public const string defending = "worldcup2018train_defending";
        public const string passing = "worldcup2018train_passing";
        public const string train = "worldcup2018train_train";
        public const string finish = "worldcup2018train_finish";

        /// <summary>
        /// rule01 and rule02 use the worldcup2018common_ prefix instead of worldcup2018train_, so
        /// their text sits with the shared keys.
        /// </summary>
        public const string rule01 = "worldcup2018common_rule01";
        public const string rule02 = "worldcup2018common_rule02";
        public const string claim = "worldcup2018train_claim";
    }
}
