using System;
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
            throw new NotImplementedException("The big slot: five reels, its win effects and its champion timers");
        }

        public void ShowTopBar(bool isShow, byte leftTimes)
        {
            throw new NotImplementedException("The big slot: five reels, its win effects and its champion timers");
        }
    }
}
