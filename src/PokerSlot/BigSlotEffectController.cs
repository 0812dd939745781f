using System;
using System.Collections.Generic;
using UnityEngine;

namespace PokerSlot
{
    /// <summary>
    /// Holds the mask behind the big slot's effects and the effect objects shown on it.
    /// </summary>
    public class BigSlotEffectController : MonoBehaviour
    {
        public GameObject mask;
        public List<GameObject> cacheEffects = new List<GameObject>();

        public void ShowMask(bool isShow)
        {
            throw new NotImplementedException("The big slot: five reels, its win effects and its champion timers");
        }

        public void Hide()
        {
            throw new NotImplementedException("The big slot: five reels, its win effects and its champion timers");
        }
    }
}
