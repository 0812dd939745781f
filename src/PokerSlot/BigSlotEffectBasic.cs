using UnityEngine;

namespace PokerSlot
{
    /// <summary>
    /// An effect of the big slot, played by its effect controller.
    /// </summary>
    public class BigSlotEffectBasic : MonoBehaviour
    {
        public BigSlotEffectController controller;
    }
}
