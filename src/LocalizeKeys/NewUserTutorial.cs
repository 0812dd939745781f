/*
 * Defines string keys for a new-user tutorial: welcome and first-time tips, start and play
 * buttons, explanations of table areas, answer feedback, finishing and replay prompts, and twelve
 * numbered introduction steps. Values start with nut_, except that manName and womanName map to
 * man_name and woman_name with no prefix, so any other screen using those strings shares the same
 * entries.
 */
namespace LocalizeKeys
{
    public class NewUserTutorial
    {
        public const string title = "nut_title";
        public const string welcome = "nut_welcome";
        /// <summary>
        /// 您第一次玩游戏。唯有一部分游戏玩法比德州扑克稍微稍微难懂一些，但如果您已经掌握了游戏的玩法，比如出牌时间，后手玩家以及牌型，其实玩起来和德州扑克没什么不一样。译文仅供参考
        /// </summary>
        public const string firstTimeTipOne = "nut_first_time_tip_one";
        /// <summary>
        /// 您此前可能没有玩过 [<color=#00FF00FF>jíqí</color>]Gin Rummy，所以会有些不适应。游戏可能只是比您想象中有点不同。为了能让您成为游戏的大师，让我们来了解一个基本的设置，并帮您了解游戏的基本玩法，查看在另外一个窗口弹出的指导。译文仅供参考
        /// </summary>
        public const string firstTimeTipTwo = "nut_first_time_tip_two";
        /// <summary>
        /// 开始学习
        /// </summary>
        public const string start = "nut_start";
        /// <summary>
        /// 立即开始玩游戏
        /// </summary>
        public const string playNow = "nut_play_now";
        /// <summary>
        /// 在桌子中间的是公牌，只有umiai，gin或knocking才能使用
        /// </summary>
        public const string publicCards = "nut_public_cards";
        /// <summary>
        /// 这是你的手牌！最新从牌山摸起的牌是第11张牌，你可以丢弃或替换手牌中任意一张牌
        /// </summary>
        public const string handCards = "nut_hand_cards";
        /// <summary>
        /// 点击我们推荐的牌继续游戏
        /// </summary>
        public const string clickAndContinue = "nut_click_and_continue";
        public const string wrongChoice = "nut_wrong_choice";
        public const string congratulations = "nut_congratulations";
        /// <summary>
        /// 你赢得了一个筹码
        /// </summary>
        public const string wonChip = "nut_won_chip";
        public const string clickSeePlayerInfo = "nut_click_see_player_info";
        public const string addChips = "nut_add_chips";
        /// <summary>
        /// finishedTutorial and finishedTutorial1 are separate keys; the second only adds a 1 to
        /// both name and value.
        /// </summary>
        public const string finishedTutorial = "nut_finished_tutorial";
        public const string finishedTutorial1 = "nut_finished_tutorial1";
        public const string watchAgain = "nut_watch_again";
        public const string findTutorialTip = "nut_find_tutorial_tip";
        public const string lowestHand = "nut_lowest_hand";
        /// <summary>
        /// The value of congratulationsAnswerRight is nut_Congratulations_answer_right, with a
        /// capital C, so it is an entry separate from the congratulations key.
        /// </summary>
        public const string congratulationsAnswerRight = "nut_Congratulations_answer_right";
        public const string manName = "man_name";
        public const string womanName = "woman_name";
        /// <summary>
        /// The twelve introduction keys each map to nut_introduce_ plus their number, so a caller
        /// stepping through them by index has to map each number to the matching member.
        /// </summary>
        public const string introduce1 = "nut_introduce_1";
        public const string introduce2 = "nut_introduce_2";
        public const string introduce3 = "nut_introduce_3";
        public const string introduce4 = "nut_introduce_4";
        public const string introduce5 = "nut_introduce_5";
        public const string introduce6 = "nut_introduce_6";
        public const string introduce7 = "nut_introduce_7";
        public const string introduce8 = "nut_introduce_8";
        public const string introduce9 = "nut_introduce_9";
        public const string introduce10 = "nut_introduce_10";
        public const string introduce11 = "nut_introduce_11";
        public const string introduce12 = "nut_introduce_12";
    }
}
