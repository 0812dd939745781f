/*
 * Drives a five-reel slot machine: Awake loads the cell prefab asynchronously and builds the
 * reels, OnPlay takes a spin result and starts the reels one frame apart, and FixedUpdate runs
 * SlotMove until every reel has stopped. Reels spin at full speed for one second, then stop left
 * to right, each after 0.2 s, or after delayTime when IsDelayPlay marks it for a delay. Reel state
 * lives in the shared slots array and in the counters current_showAwardControler and
 * showAwardTime, which FinishSlot resets before raising StopRunEvent.
 */
using static Config;
using Model;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace PokerSlot
{
    public class BigSlotMachineControl : SlotBase
    {
        [SerializeField]
        private Transform[] nodes;
        [SerializeField]
        private Sprite[] sprites;

        private SlotScrollModel ssm;

        public Action StopRunEvent;

        private void Awake()
        {
            FinishSlotHandle = new StopSlotCallBack(FinishSlot);
            slotListNumber = 5;
            slotTypeNumber = 11;    //此处为整个滚轮图案数量
            slotSpeed = 150f;
            autoTimes = 10;
            current_autoTimes = 0;
            rotationTime = 2f; //转动总圈数
            coordinates = SetPos(0, slotTypeNumber, 228f, 264f);
            // The bundle loads asynchronously, so the reels exist only once this callback runs;
            // PlaySlot waits for them.
            MonoBehaviorSingleton<AssetManager>.Instance.LoadAssetBundle("SlotCell", "slotcell", this, delegate (AssetLoadRequest requester)
            {
                // this != null uses Unity's overloaded equality, so setup is skipped if the
                // component was destroyed before the load finished.
                if (requester != null && this != null)
                {
                    var go = requester.GetObject("SlotCell");
                    if (go != null)
                    {
                        slotCellPrefab = go as GameObject;
                               // Sized 5 by 11 here, matching the layout table in SetDefaultValue.
                               objs = new GameObject[slotListNumber, slotTypeNumber];
                        SetSlotController(slotListNumber, slotSpeed);
                        InitSlot(slotListNumber, slotTypeNumber, nodes, sprites, objs, coordinates, slots);
                        ssm = new SlotScrollModel(startTimes, durationTimes, endTimes, slotSpeed, 2f);
                        SetDefaultValue(objs, sprites);
                    }
                    MonoBehaviorSingleton<AssetReferenceManager>.Instance.AddAssetReference("slotcell", this.gameObject);
                }
            });
        }

        private void SetDefaultValue(GameObject[,] objList, Sprite[] sprites)
        {
            // Initial symbol for each reel and position. The table's 5 by 11 size bounds objList,
            // and its largest entry, 10, needs at least 11 sprites.
            byte[,] d = new byte[5, 11] {
                { 0, 3, 5, 1, 2, 4, 6, 7, 8, 9, 10 },
                { 5, 2, 4, 10, 0, 1, 3, 6, 7, 8, 9 },
                { 1, 0, 4, 2, 3, 5, 6, 7, 8, 9, 10 },
                { 2, 7, 3, 1, 0, 4, 6, 5, 8, 9, 10 },
                { 8, 4, 2, 1, 5, 3, 6, 7, 0, 9, 10 } };
            for (int i = 0; i < objList.GetLength(0); i++)
            {
                for (int j = 0; j < objList.GetLength(1); j++)
                {
                    objList[i, j].GetComponent<Image>().sprite = sprites[d[i, j]];
                }
            }
        }

        public void OnPlay(BigSlotResultInfo info)
        {
            rewardResult = info.symbols;
            // Must run while rewardResult still holds the raw symbols, before GetNewList replaces
            // it.
            delayData = IsDelayPlay();
            rewardResult = GetNewList();
            animationFinishTimes = 0;
            isRun = false;
            StartCoroutine(PlaySlot());
        }

        protected override IEnumerator PlaySlot()
        {
            // 播放声音
            Singleton<AudioManager>.Instance.PlayBigSlotSound(this.gameObject, BigSlotAudioType.RunFast);
            // Waits until Awake's load callback has built all five reels.
            yield return new WaitUntil(() => { return slots != null && slots.Length == 5; });
            isStartPlay = true;
            BeginSlot(slots[0], slotSpeed);
            yield return null;
            BeginSlot(slots[1], slotSpeed);
            yield return null;
            BeginSlot(slots[2], slotSpeed);
            yield return null;
            BeginSlot(slots[3], slotSpeed);
            yield return null;
            BeginSlot(slots[4], slotSpeed);
        }

        private void FixedUpdate()
        {
            if (isStartPlay)
            {
                // With a null callback nothing runs here once all reels stop; isRun just stays
                // true.
                SlotMove(ssm, slots, ref isRun, null);
            }
        }

        protected void SlotMove(SlotScrollModel scrollData, SlotController[] slots, ref bool isRun, StopSlotCallBack callback)
        {
            if (!isRun)
            {
                int num = 0;
                showAwardTime += Time.deltaTime;
                for (int i = 0; i < slots.Length; i++)
                {
                    if (slots[i].isPlay)
                    {
                        // After one second, only the reel matching current_showAwardControler
                        // counts time, so reels stop strictly in order from 0 to 4.
                        if (showAwardTime >= 1f)
                        {
                            if (current_showAwardControler == i)
                            {
                                slots[i].calcuteTime += Time.deltaTime;
                                // Reels from delayData.index onward wait delayTime instead of 0.2
                                // s. For example, with index 3, reels 0 to 2 stop after 0.2 s
                                // each, and reels 3 and 4 after delayTime each.
                                if (delayData.index <= i && delayData.isDelay)
                                {
                                    if (slots[i].calcuteTime >= delayTime)
                                    {   //加延时效果
                                        slots[i].isPlay = false;
                                        slots[i].isStop = true;
                                        CalcutePos(slots[i].slotObjs, i);
                                        current_showAwardControler++;
                                    }
                                }
                                else
                                {
                                    if (slots[i].calcuteTime >= 0.2f)
                                    {
                                        slots[i].isPlay = false;
                                        slots[i].isStop = true;
                                        CalcutePos(slots[i].slotObjs, i);
                                        current_showAwardControler++;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Mathf.Lerp clamps its t of 2 to 1, so this sets the speed to
                            // scrollSpeed.
                            slots[i].speed = Mathf.Lerp(0, scrollData.scrollSpeed, 2f);
                        }
                    }
                    else
                    {
                        // num counts the reels already stopped in this pass; isRun turns true only
                        // when all of them are.
                        num++;
                        if (num == slots.Length)
                        {
                            isRun = true;
                        }
                    }
                }
            }
            else
            {
                if (callback != null)
                {
                    callback();
                }
            }
        }

        private void FinishSlot()
        {
            // These resets ready the next OnPlay; setting isStartPlay to false stops FixedUpdate
            // from calling SlotMove.
            isRun = true;
            isStartPlay = false;
            current_showAwardControler = 0;
            showAwardTime = 0;
            if (StopRunEvent != null)
            {
                StopRunEvent();
            }
        }

        protected PlaySlotResult IsDelayPlay()
        {
            //0:bar  1:7  2:星星  3:钻石  4:樱桃  5:礼包  6:柠檬  7:橙子  8:苹果  9:铃铛  10:西瓜  11:scatter
            PlaySlotResult playSlotResult = new PlaySlotResult();
            // Walks reel by reel, then position by position within each reel; the first dimension
            // is the reel index.
            for (int i = rewardResult.GetLowerBound(0); i <= rewardResult.GetUpperBound(0); i++)
            {
                for (int j = rewardResult.GetLowerBound(1); j <= rewardResult.GetUpperBound(1); j++)
                {
                    if (rewardResult[i, j] == 11)
                    {
                        // index counts the scatters until the delay is decided.
                        playSlotResult.index += 1;
                    }

                    // The check runs at every position from reel 3 on, so the count includes the
                    // reel-3 symbols seen so far. For example, two scatters on reels 0 to 2 and
                    // one on reel 4 give index 4, which delays only the last reel.
                    if (i > 2 && playSlotResult.index >= 3)
                    {
                        playSlotResult.isDelay = true;
                        // index then becomes the first reel SlotMove delays; e.g. 3 scatters on
                        // the first three reels delay reels 3 and 4.
                        playSlotResult.index = i;
                        return playSlotResult;
                    }
                }
            }
            // Without a delay, isDelay stays false and index holds the total scatter count, e.g.
            // two.
            return playSlotResult;
        }

        private void OnDestroy()
        {
            StopRunEvent = null;
        }
    }
}
