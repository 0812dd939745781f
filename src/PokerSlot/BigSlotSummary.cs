using System;
using UnityEngine;

namespace PokerSlot
{
    /// <summary>
    /// The free-spin summary: the spins played and the bonus won.
    /// </summary>
    public class BigSlotSummary : MonoBehaviour
    {
        public void SetValue(string times, ulong bonus, Action closeCallback)
        {
            throw new NotImplementedException("The big slot: five reels, its win effects and its champion timers");
        }
    }
}
