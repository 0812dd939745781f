using System.Collections.Generic;
using UnityEngine;

namespace PokerSlot
{
    /// <summary>
    /// The mask behind the big slot's effects and the effect objects shown on it.
    /// </summary>
    public class BigSlotEffectController : MonoBehaviour
    {
        public GameObject mask;
        public List<GameObject> cacheEffects = new List<GameObject>();

        public void ShowMask(bool isShow)
        {
            mask.SetActive(isShow);
        }

        /// <summary>
        /// Takes the effects shown so far off the screen.
        /// </summary>
        public void Hide()
        {
            foreach (GameObject effect in cacheEffects)
            {
                if (effect != null)
                {
                    Destroy(effect);
                }
            }
            cacheEffects.Clear();
        }
    }
}
