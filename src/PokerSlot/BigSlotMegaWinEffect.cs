/*
 * Shows the mega-win popup when a bonus reaches the mega threshold. OnPlayEffect either reports
 * BigWin straight to the callback or starts Play, which waits, loads the effect bundle, places the
 * popup with the formatted amount under parentNode, and waits for a click. The click hides the
 * popup and mask, then passes FlyMoney and Scatter to the callback as the next effects.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace PokerSlot
{
    public class BigSlotMegaWinEffect : BigSlotEffectBasic
    {
        private GameObject effectObj;
        private string assetName = "Effect_bigslot_megawin";
        private string bundleName = "effect_bigslot_megawin";

        public Transform parentNode;

        private void OnDestroy()
        {
            // Unloads the effect bundle only while an AssetManager instance still exists.
            if (MonoBehaviorSingleton<AssetManager>.Instance != null)
            {
                MonoBehaviorSingleton<AssetManager>.Instance.Unload(bundleName);
            }
        }

        public void PlayToAudio()
        {
            Singleton<AudioManager>.Instance.PlayBigSlotSound(this.gameObject, BigSlotAudioType.BigWin);
        }

        public void OnPlayEffect(uint megaValue, uint bonus, Action<BigSlotEffectType, BigSlotEffectType> callback)
        {
            if (callback == null)
            {
                Debug.LogError("data callback is null !");
                return;
            }
            // Equality counts as a mega win, e.g. bonus 500 with megaValue 500 plays the popup.
            if (bonus >= megaValue)
            {
                StartCoroutine(Play(0.5f, bonus, Vector3.zero, parentNode, callback));
            }
            else
            {
                callback(BigSlotEffectType.BigWin, BigSlotEffectType.None);
            }
        }

        public IEnumerator Play(float time, ulong value, Vector3 pos, Transform parentNode, Action<BigSlotEffectType, BigSlotEffectType> callback)
        {
            yield return new WaitForSeconds(time);
            // If the request or the asset is null, nothing is shown and the callback is not
            // invoked.
            MonoBehaviorSingleton<AssetManager>.Instance.LoadAssetBundle(assetName, bundleName, this, delegate (AssetLoadRequest requester)
            {
                if (requester != null)
                {
                    var go = requester.GetObject(assetName);
                    if (go != null)
                    {
                        controller.ShowMask(true);
                        effectObj = Instantiate(go) as GameObject;
                        MonoBehaviorSingleton<AssetReferenceManager>.Instance.AddAssetReference(bundleName, effectObj);
                        // Tracked in the controller's cacheEffects together with the other effect
                        // objects.
                        controller.cacheEffects.Add(effectObj);
                        PlayToAudio();
                        effectObj.GetComponent<RectTransform>().anchoredPosition3D = pos;
                        effectObj.GetComponentInChildren<Text>().text = NumberFormatter.ValueToStringAddCommaMoney(value);
                        // With worldPositionStays false, the anchored position set above stays
                        // local to parentNode.
                        effectObj.transform.SetParent(parentNode, false);
                        // A Button added to the popup's root makes a click on it dismiss the popup
                        // and continue to the next effects.
                        effectObj.AddComponent<Button>().onClick.AddListener(() =>
                        {
                            controller.ShowMask(false);
                            effectObj.SetActive(false);
                            callback(BigSlotEffectType.FlyMoney, BigSlotEffectType.Scatter);
                        });
                    }
                }
            });
        }
    }
}
