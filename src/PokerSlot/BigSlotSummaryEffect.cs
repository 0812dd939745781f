/*
 * Shows the free-spin summary popup. OnPlayEffect either reports Win straight away or, when
 * freeSummaryFlag is 1, keeps the callback, hides the top bar and starts ShowSummary. After a
 * one-second wait, ShowSummary loads the popup bundle, places the popup under parentNode and
 * attaches a BigSlotSummary with the completed spin count, the bonus and CloseSummary.
 * CloseSummary then hides the popup and mask and reports Win through the stored callback.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace PokerSlot
{
    public class BigSlotSummaryEffect : BigSlotEffectBasic
    {
        public Transform parentNode;
        private GameObject summaryObj;
        private Action<BigSlotEffectType, BigSlotEffectType> callback;

        private string assetName = "FreeSummary";
        private string bundleName = "freeSummary";
        private float startTime = 1f;

        public BigSlotFreeBar freeBar;

        private void OnDestroy()
        {
            if (MonoBehaviorSingleton<AssetManager>.Instance != null)
            {
                MonoBehaviorSingleton<AssetManager>.Instance.Unload(bundleName);
            }
        }

        public void OnPlayEffect(byte freeSummaryFlag, byte compeltedTimes, uint bonus, Action<BigSlotEffectType, BigSlotEffectType> callback)
        {
            if (callback == null)
            {
                Debug.LogError("data callback is null !");
                return;
            }
            // Any flag other than 1, such as 0, skips the popup.
            if (freeSummaryFlag == 1)
            {
                // Stored because the popup closes later, through CloseSummary, not within this
                // call.
                this.callback = callback;
                freeBar.ShowTopBar(false, 0);
                StartCoroutine(ShowSummary(compeltedTimes, bonus));
            }
            else
            {
                callback(BigSlotEffectType.Win, BigSlotEffectType.None);
            }
        }

        private void OnDisable()
        {
        }

        private IEnumerator ShowSummary(byte compeltedTimes, uint bonus)
        {
            yield return new WaitForSeconds(startTime);
            // The bundle is requested by the lower-cased name, freesummary.
            MonoBehaviorSingleton<AssetManager>.Instance.LoadAssetBundle(assetName, bundleName.ToLower(), this, delegate (AssetLoadRequest requester)
            {
                if (requester != null)
                {
                    var go = requester.GetObject(assetName);
                    if (go != null)
                    {
                        controller.ShowMask(true);
                        summaryObj = Instantiate(go) as GameObject;
                        MonoBehaviorSingleton<AssetReferenceManager>.Instance.AddAssetReference(bundleName, summaryObj);
                        controller.cacheEffects.Add(summaryObj);
                        // The summary receives CloseSummary as its close action, which continues
                        // the effect chain.
                        summaryObj.AddComponent<BigSlotSummary>().SetValue(compeltedTimes.ToString(), bonus, CloseSummary);
                        summaryObj.transform.SetParent(parentNode, false);
                    }
                }
            });
        }

        public void CloseSummary()
        {
            // Does nothing if the popup was never created, and the stored callback then stays
            // uncalled.
            if (summaryObj)
            {
                summaryObj.gameObject.SetActive(false);
                controller.ShowMask(false);
                callback(BigSlotEffectType.Win, BigSlotEffectType.None);
            }
        }
    }
}
