/*
 * Holds constants for a slot machine screen. Most values use the hall_slot_machine_ prefix rather
 * than the bigslot_ of the field names, so look a text up by its value. The exceptions are
 * wildTitle and the two music-setting fields at the end.
 */
namespace LocalizeKeys{
    public class BigSlotKeys
    {
        public const string bigslot_bar = "hall_slot_machine_bar";
        public const string bigslot_scatter ="hall_slot_machine_scatter";
        public const string bigslot_wild = "hall_slot_machine_wild";
        public const string bigslot_maxLine ="hall_slot_machine_max_line";
        public const string bigslot_lines ="hall_slot_machine_lines";//lines行数
        public const string bigslot_bet ="hall_slot_machine_bet";//bet下注
        public const string bigslot_totalBet = "hall_slot_machine_total_bet";//TotalBet总下注
        public const string bigslot_win ="hall_slot_machine_win";//win赢
        public const string bigslot_auto10 ="hall_slot_machine_auto10"; //auto10自动10局
        public const string bigslot_spin ="hall_slot_machine_spin";//spin旋转
        public const string bigslot_stop ="hall_slot_machine_stop";
        public const string bigslot_payTable ="hall_slot_machine_paytable"; //paytable赔付表
        /// <summary>
        /// The four free-spin fields map one to one onto the key suffixes 01 to 04.
        /// </summary>
        public const string bigslot_freeSpins01 = "hall_slot_machine_free_spins01"; //free spins01  5张Scatter转动15次
        public const string bigslot_freeSpins02 = "hall_slot_machine_free_spins02"; //free spins02  4张Scatter转动12次
        public const string bigslot_freeSpins03 = "hall_slot_machine_free_spins03"; //free spins03  3张Scatter转动9次
        public const string bigslot_freeSpins04 = "hall_slot_machine_free_spins04"; //free spins04  3张Scatter开始游戏
        public const string bigslot_wildDesc = "hall_slot_machine_wild_desc"; //wild描述  
        /// <summary>
        /// This key sits under big_slot_ranking_activity_, outside the hall_slot_machine_ group its
        /// neighbours use.
        /// </summary>
        public const string bigslot_wildTitle = "big_slot_ranking_activity_wild_title"; //WILD参数活动描述
        public const string bigslot_scatterDesc = "hall_slot_machine_scatter_desc";//scatter描述

        /// <summary>
        /// The title key ends in rules_title, while the description keys below end in rule_desc,
        /// line_rule01 and line_rule02.
        /// </summary>
        public const string bigslot_rule = "hall_slot_machine_rules_title";
        public const string bigslot_ruleDesc = "hall_slot_machine_rule_desc";
        public const string bigslot_ruleDesc01 = "hall_slot_machine_line_rule01";//line Rule 01
        public const string bigslot_ruleDesc02 = "hall_slot_machine_line_rule02";//line Rule 02
        public const string bigslot_bigWin = "hall_slot_machine_big_win";//big Win   10倍奖励
        public const string bigslot_megaWin = "hall_slot_machine_mega_win";//mega Win  20倍奖励
        public const string bigslot_winChip01 = "hall_slot_machine_win_chip01";//WIN 
        public const string bigslot_winChip02 = "hall_slot_machine_win_chip02";//CHIP
        public const string bigslot_classicSlot = "hall_slot_machine_classic_slot"; //sELECT  A  FREE  SPINS  WHEEL
        public const string bigslot_loading = "hall_slot_machine_loading";//加载中
        public const string bigslot_chip = "hall_slot_machine_chip"; //筹码
        public const string bigslot_music = "hall_slot_machine_music"; //音乐
        public const string bigslot_sfx = "hall_slot_machine_sfx"; //声效
        public const string bigslot_tips =  "hall_slot_machine_tips"; //tips 在游戏进行当中
        public const string bigslot_weekRank = "hall_slot_machine_week_rank"; //每周排行榜描述
        public const string bigslot_prize = "hall_slot_machine_prize"; // 奖励显示
        public const string bigslot_tips02 = "hall_slot_machine_tips02"; //分享获得额外奖励提示
        /// <summary>
        /// This value and bigslot_unWin's are the only ones in this class that contain capital
        /// letters, so keep the case when matching them.
        /// </summary>
        public const string bigslot_Congrats = "hall_slot_machine_Congrats"; //恭喜你
        public const string bigslot_unWin = "hall_slot_machine_unWin"; //unWin（无奖励）
        /// <summary>
        /// The field is spelled bigslog_. Both music-setting values use a bigslot_ prefix instead
        /// of hall_slot_machine_, so they are separate keys from the music and sfx entries above.
        /// </summary>
        public const string bigslog_bgmusic_setting = "bigslot_bg_music";//"音乐设置";
        public const string bigslot_sfxmusic_setting = "bigslot_sfx_music";//    "音效设置"
    }
}
