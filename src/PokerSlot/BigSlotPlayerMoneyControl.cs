/*
 * Keeps the player's chip label current. Awake attaches a TextValueChange animator to the label
 * and subscribes to the player's sync notifications, and OnDestroy unsubscribes. Chip syncs
 * animate the label to the new GameChips value.
 */
using UnityEngine;
using UnityEngine.UI;

namespace PokerSlot
{
    public class BigSlotPlayerMoneyControl : MonoBehaviour
    {
        [SerializeField]
        private Text playMoneyTxt;

        TextValueChange textValueChange;

        private void Awake()
        {
            // The field starts null on every new instance, so each Awake adds one TextValueChange.
            if (textValueChange == null)
            {
                textValueChange = playMoneyTxt.gameObject.AddComponent<TextValueChange>();
            }
            // Paired with the removal in OnDestroy, so a destroyed control is not left on the
            // delegate.
            Singleton<Player>.Instance.PlayerInfoSynedDlegate += PlayerInfoSyned;
        }

        private void OnDestroy()
        {
            Singleton<Player>.Instance.PlayerInfoSynedDlegate -= PlayerInfoSyned;
        }

        /// <summary>
        /// 玩家信息更新的回调
        /// </summary>
        /// <param name="type"></param>
        public void PlayerInfoSyned(Config.SynPlayerInfoType type)
        {
            // Only chip syncs change the label; emoticon, coin, exp and other types are ignored.
            switch (type)
            {
                case Config.SynPlayerInfoType.kSynPlayerInfoTypeEmoticon:
                    break;
                case Config.SynPlayerInfoType.kSynPlayerInfoTypeChip:
                    ShowPlayerMoneyAnim(Singleton<Player>.Instance.GameChips);
                    break;
                case Config.SynPlayerInfoType.kSynPlayerInfoTypeCoin:
                    break;
                case Config.SynPlayerInfoType.kSynPlayerInfoTypeExp:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 没有动画的刷新金币
        /// </summary>
        /// <param name="money"></param>
        public void ShowPlayerMoney(ulong money)
        {
            // Sets both the animator's end value and the label text, so the new amount appears at
            // once.
            textValueChange.SetEndValue(money);
            playMoneyTxt.text = NumberFormatter.ValueToStringAddCommaMoney(money);
        }

        /// <summary>
        /// 有动画的刷新金币
        /// </summary>
        /// <param name="money"></param>
        public void ShowPlayerMoneyAnim(ulong money)
        {
            textValueChange.StartChange(money);
        }
    }
}
