using UnityEngine;
using UnityEngine.UI;

namespace PokerSlot
{
    /// <summary>
    /// The free-spin bars: the middle one announces the spins won, the top one counts those left.
    /// </summary>
    public class BigSlotFreeBar : MonoBehaviour
    {
        public GameObject middleBar;
        public Text middleTxt;
        public GameObject topBar;
        public Text topTxt;

        public void ShowMiddelBar(bool isShow, byte times)
        {
            middleBar.SetActive(isShow);
            middleTxt.text = times.ToString();
        }

        public void ShowTopBar(bool isShow, byte leftTimes)
        {
            topBar.SetActive(isShow);
            topTxt.text = leftTimes.ToString();
        }
    }
}
