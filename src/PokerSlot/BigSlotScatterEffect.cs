/*
 * Plays the free-spin scatter sequence. Awake loads a background effect and a per-cell scatter
 * effect from one bundle. When free spins were won, the OnPlayEffect coroutine shows the middle
 * bar and spawns the background, then swaps each scatter cell's image for the cell effect. After a
 * wait it restores the images, hides the background and shows the top bar with the remaining
 * spins. It always ends by telling the callback whether coins fly next or the summary follows, and
 * spawned effects go into the controller's cacheEffects list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace PokerSlot
{

    public class BigSlotScatterEffect : BigSlotEffectBasic
    {
        public Transform parentNode;
        public BigSlotFreeBar freeBar;

        private GameObject scatterBgEffectPrefab;
        private GameObject scatterEffectPrefab;
        private GameObject effectObj;
        private string bundleName = "effect_bigslot_free";
        private List<string> assetName = new List<string>() { "Effect_bigslot_free", "Effect_bigslot_bell" };
        private float startTime = 0.5f;
        private float waitForTime = 3f;

        private void OnDestroy()
        {
            if (MonoBehaviorSingleton<AssetManager>.Instance != null)
            {
                MonoBehaviorSingleton<AssetManager>.Instance.Unload(bundleName);
            }
        }

        private void Awake()
        {
            // Loading is asynchronous; until this callback runs, both prefabs are null and the
            // show steps only log an error.
            MonoBehaviorSingleton<AssetManager>.Instance.LoadAssetBundle(assetName, bundleName, this, delegate (AssetLoadRequest requester)
            {
                if (requester != null)
                {
                    scatterBgEffectPrefab = requester.GetObject(assetName[0]) as GameObject;
                    scatterEffectPrefab = requester.GetObject(assetName[1]) as GameObject;
                    MonoBehaviorSingleton<AssetReferenceManager>.Instance.AddAssetReference(bundleName, gameObject);
                }
            });
        }

        public IEnumerator OnPlayEffect(byte times, byte leftTimes, byte linesDataNum, byte[,] symbolsArr, GameObject[,] posArr, Action<BigSlotEffectType, BigSlotEffectType> callback)
        {
            // times 0 skips the whole scatter display and goes straight to the reward callback.
            if (times > 0)
            {
                yield return new WaitForSeconds(startTime);
                // Shows the number of free spins won in the middle bar.
                freeBar.ShowMiddelBar(true, times);
                yield return StartCoroutine(ShowScatterEffect());
                // false hides the scatter images and spawns the cell effects; the later call with
                // true only re-enables the images and leaves the spawned effects in place.
                yield return StartCoroutine(HideScatterImg(false, symbolsArr, posArr));
                yield return new WaitForSeconds(waitForTime);
                yield return StartCoroutine(HideScatterImg(true, symbolsArr, posArr));
                // HideEffect hides effectObj where the background prefab has loaded.
                HideEffect(leftTimes);
            }
            RewardHandle(linesDataNum, callback);
        }

        private IEnumerator HideScatterImg(bool isShow, byte[,] symbolsArr, GameObject[,] posArr)
        {
            if (scatterEffectPrefab)
            {
                // Scans a fixed 5 by 3 grid, so symbolsArr and posArr must be at least that size;
                // 11 marks a scatter.
                for (int i = 0; i < 5; i++)
                {
                    for (int j = 0; j < 3; j++)
                    {
                        if (symbolsArr[i, j] == 11)
                        {
                            posArr[i, j].GetComponent<Image>().enabled = isShow;
                            if (!isShow)
                            {
                                GameObject scatterImg = GameObject.Instantiate(scatterEffectPrefab);
                                // isShow is false here, so worldPositionStays is false and the
                                // effect keeps its local placement inside the cell.
                                scatterImg.transform.SetParent(posArr[i, j].transform, isShow);
                                controller.cacheEffects.Add(scatterImg);
                            }
                        }
                    }
                }
            }
            else
            {
                Debug.LogError("prefab is null");
            }
            yield return null;
        }

        private void HideEffect(byte leftTimes)
        {
            freeBar.ShowMiddelBar(false, 0);
            // The top bar takes over from the middle bar and shows leftTimes.
            freeBar.ShowTopBar(true, leftTimes);
            if (effectObj != null)
                effectObj.SetActive(false);
            controller.Hide();
            controller.ShowMask(false);
        }

        private void RewardHandle(byte num, Action<BigSlotEffectType, BigSlotEffectType> callback)
        {
            // For example, linesDataNum 2 sends FlyMoney then Summary, while 0 sends Summary with
            // None.
            if (num > 0) //播放飞金币
            {
                callback(BigSlotEffectType.FlyMoney, BigSlotEffectType.Summary);
            }
            else
            {
                callback(BigSlotEffectType.Summary, BigSlotEffectType.None);
            }
        }

        private void ShowFreeTimes(bool isShow, Action<bool> callback)
        {
            if (callback != null)
            {
                callback(isShow);
            }
        }

        private IEnumerator ShowScatterEffect()
        {
            // The mask goes up even when the prefab is missing; HideEffect lowers it.
            controller.ShowMask(true);
            if (scatterBgEffectPrefab)
            {
                effectObj = Instantiate(scatterBgEffectPrefab);
                controller.cacheEffects.Add(effectObj);
                PlayToAudio();
                effectObj.GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
                effectObj.transform.SetParent(parentNode, false);
            }
            else
            {
                Debug.LogError("prefab is null");
            }
            yield return null;
        }

        public void PlayToAudio()
        {
            Singleton<AudioManager>.Instance.PlayBigSlotSound(this.gameObject, BigSlotAudioType.Scatter);
        }
    }
}
