/*
 * Shows the daily-task panel: it requests the task state when enabled, waits until both config
 * tables are loaded, then lays out the VIP chest box, the task items and the reset countdown. Item
 * buttons either claim a reward through DailyTaskManager or record a pending navigation and move
 * the player to the matching scene. A reward reply waits on the showPopup flag, which is raised
 * directly for a task reward or by the box-opening effect for a VIP chest, before the prize view
 * opens. A loading effect is started on enable and on each claim, and FinsiLoad ends it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Model;

public class DailyTaskView : MonoBehaviour
{
    public DailyTaskBoxIntergral dailyTaskBoxIntergral;
    public DailyTaskCountdownView countdownView;

    public GameObject dailyTaskItemScrollView;
    public GameObject dailyTaskItemPrefab;
    public Transform dailyTaskItemContainer;

    /// <summary>
    /// Baseline size and position of the scroll view, captured in Start, so each layout change
    /// starts from the original rather than adding up.
    /// </summary>
    Vector2 sizeDelta;
    Vector2 pos;
    /// <summary>
    /// Gate for ShowDailyTaskReward; CanShowRewardPopup sets it, and it is cleared after each
    /// reward popup or claim.
    /// </summary>
    bool showPopup = false;

    public Image titleImg;

    string titleImgAssetsName = "DailyTaskTitle";
    string imgBundleName = "dailytasktitletextures";
    private LoadEffect effect;
    
     [SerializeField]
    private TitleImageLocalizable titleImage;

    private void Start()
    {
        titleImage.SetTitleImageLocalizable(titleImgAssetsName, imgBundleName);

        sizeDelta =  dailyTaskItemScrollView.GetComponent<RectTransform>().sizeDelta;
        pos =  dailyTaskItemScrollView.GetComponent<RectTransform>().localPosition;

        Singleton<DailyTaskManager>.Instance.RestVtype();
    }

    /// <summary>
    /// The request is sent before the handlers are added, so it relies on the reply arriving after
    /// this method returns.
    /// </summary>
    private void OnEnable()
    {
        Singleton<DailyTaskManager>.Instance.RequireDailyTaskState();
        Singleton<DailyTaskManager>.Instance.showDailyTaskViewEvent += ShowDailyTaskView;
        Singleton<DailyTaskManager>.Instance.getDailyTaskRewardEvent += GetDailyTaskRewardEvent;
        OpenBoxFx.fxShowRewardPopup += CanShowRewardPopup;

        if( dailyTaskBoxIntergral != null )
            dailyTaskBoxIntergral.vipBoxOnClickEvent += AcceptButtonEvent;


         // FinsiLoad ends this effect once the task list has been drawn or a reward reply arrives.
         MonoBehaviorSingleton<LoadEffectManage>.Instance.AddLoadEffect(new Vector2(0, 200), this.gameObject, delegate(LoadEffect obj)
        {
            this.effect = obj;
        }, 0f);
    }

    void OnDisable()
    {
        Singleton<DailyTaskManager>.Instance.showDailyTaskViewEvent -= ShowDailyTaskView;
        Singleton<DailyTaskManager>.Instance.getDailyTaskRewardEvent -= GetDailyTaskRewardEvent;
        OpenBoxFx.fxShowRewardPopup -= CanShowRewardPopup;

        if( dailyTaskBoxIntergral != null )
            dailyTaskBoxIntergral.vipBoxOnClickEvent -= AcceptButtonEvent;
    }

    public void ShowDailyTaskView(Model.DailyTaskInfo info)
    {
        if (info == null)
            return;

        StartCoroutine(ShowDailyTaskViewIEnumerator(info));
    }

    /// <summary>
    /// WaitWhile polls every frame until both config tables are parsed, so a failed config download
    /// keeps the panel waiting and the loading effect on.
    /// </summary>
    private IEnumerator ShowDailyTaskViewIEnumerator(Model.DailyTaskInfo info)
    {
        yield return new WaitWhile(() =>!(Singleton<DailyTaskManager>.Instance.dailyTaskConfigIsLoading && Singleton<DailyTaskManager>.Instance.dailyTaskVipConfigIsLoading));

        // Config rows are joined again here because the reply may have been handled before the
        // tables were loaded.
        Singleton<DailyTaskManager>.Instance.SetDailyTaskConfigInfo(info);
        info.taskData.Sort();

        ShowVIPBox(info.vipFlag);
        ShowDailyTaskItem(info);
        ShowCountdown(info);

        FinsiLoad();
        yield return 0;
    }

    /// <summary>
    /// Any vipFlag of 1 or more shows the chest box. When the box is hidden, the scroll view grows
    /// 34 units taller and its centre moves up 17, half of that, so the list takes over the box's
    /// space.
    /// </summary>
    private void ShowVIPBox(byte vipFlag)
    {
        bool show = false;
        if (vipFlag >= 1)
            show = true;

        dailyTaskBoxIntergral.gameObject.SetActive(show);

        var newPos = pos;
       var newSizeDelta = sizeDelta;

        if (!show)
        {
            newSizeDelta.y += 34;
            newPos.y += 17;
        }
        else
        {
            // The chest box is filled from the first VIP row only; with an empty VIP table it is
            // shown without new data.
            if(dailyTaskBoxIntergral != null && Singleton<DailyTaskManager>.Instance.dailyTaskVipConfig.Count > 0)
            {
                var info = new BoxIntergralInfo();
                info.score = Singleton<DailyTaskManager>.Instance.dailyTaskVipConfig[0].socre;
                info.chestId = Singleton<DailyTaskManager>.Instance.dailyTaskVipConfig[0].chestId;
                info.currentScore = Singleton<DailyTaskManager>.Instance.dailyTaskInfo.score;
                dailyTaskBoxIntergral.Show(info);
            }
          
        }
        dailyTaskItemScrollView.GetComponent<RectTransform>().sizeDelta = newSizeDelta;
        dailyTaskItemScrollView.GetComponent<RectTransform>().localPosition = newPos;
    }

    /// <summary>
    /// Matches the number of item children to tasksNum. For example, with 3 children and 5 tasks it
    /// creates 2, and with 7 children it destroys the last 2. It then fills the items in order,
    /// drops items whose task has no config row, and reorders them.
    /// </summary>
    private void ShowDailyTaskItem(Model.DailyTaskInfo info)
    {
        if (dailyTaskItemContainer.childCount < info.tasksNum)
        {
            int currentNum = dailyTaskItemContainer.childCount;
            // The count is fixed in currentNum because childCount grows as each item is parented.
            for (int i = 0; i < info.tasksNum - currentNum; i++)
            {
                if (dailyTaskItemPrefab == null)
                    continue;

                GameObject go = Instantiate(dailyTaskItemPrefab);
                go.transform.SetParent(dailyTaskItemContainer, false);

                DailyTaskItem dailyTaskItem = go.GetComponent<DailyTaskItem>();
                if (dailyTaskItem != null)
                {
                    // Handlers are attached only when an item is created, so reused items keep the
                    // ones they already have.
                    dailyTaskItem.goCompleteButtonEvent += GoCompleteButtonEvent;
                    dailyTaskItem.acceptButtonEvent += AcceptButtonEvent;
                }
            }
        }

        if (dailyTaskItemContainer.childCount > info.tasksNum)
        {
            for (int i = dailyTaskItemContainer.childCount - 1; i >= info.tasksNum; i--)
            {
                // DestroyImmediate removes the child at once, so the childCount reads that follow
                // are already correct.
                DestroyImmediate(dailyTaskItemContainer.GetChild(i).gameObject);
            }
        }

        for (int i = 0; i < dailyTaskItemContainer.childCount; i++)
        {

            DailyTaskItem dailyTaskItem = dailyTaskItemContainer.GetChild(i).GetComponent<DailyTaskItem>();
            if (dailyTaskItem != null && i < info.taskData.Count)
            {
                dailyTaskItem.ShowInfo(info.taskData[i]);
            }
        }
        // Walks backwards so that destroying a child does not shift the indices still to be
        // visited.
        for (int i = dailyTaskItemContainer.childCount - 1; i >= 0; i--)
        {
            var item = dailyTaskItemContainer.GetChild(i).GetComponent<DailyTaskItem>();
            if (item != null && item.dailyTaskBase != null && item.dailyTaskBase.dailyTaskConfigInfo == null)
            {
                DestroyImmediate(dailyTaskItemContainer.GetChild(i).gameObject);
            }
        }
        ShowDailyTaskItemSorting();
    }

    /// <summary>
    /// Moves rewarding items to the end in their current order and claimable items to the front.
    /// The front loop runs backwards to keep their order: for A(claimable), B, C(claimable), C
    /// moves first, then A, giving A, C, B.
    /// </summary>
    private void ShowDailyTaskItemSorting()
    {
        List<Transform> list2 = new List<Transform>();
        List<Transform> list1 = new List<Transform>();
        for (int i = 0; i < dailyTaskItemContainer.childCount; i++)
        {
            var dailyTaskItem = dailyTaskItemContainer.GetChild(i).GetComponent<DailyTaskItem>();
            if (dailyTaskItem != null)
            {
                // dailyTaskBase is read without a null check, so each item must have been given
                // task data by ShowInfo.
                if (dailyTaskItem.dailyTaskBase.doneFlag == (byte)Model.DailyTaskBase.DailyTaskState.DailyTaskRewarding)
                {
                    list2.Add(dailyTaskItemContainer.GetChild(i));
                }
                if (dailyTaskItem.dailyTaskBase.doneFlag == (byte)Model.DailyTaskBase.DailyTaskState.CanGetTaskReward)
                {
                    list1.Add(dailyTaskItemContainer.GetChild(i));
                }
            }
        }
        for (int i = 0; i < list2.Count; i++)
        {
            list2[i].SetSiblingIndex(dailyTaskItemContainer.childCount);
        }
        for (int i = list1.Count - 1; i >= 0; i--)
        {
            list1[i].SetSiblingIndex(0);
        }
    }

    private void ShowCountdown(Model.DailyTaskInfo info)
    {
        countdownView.showTime(ToLocalTime(info.sysTime), ToLocalTime(info.resetTime));
    }

    /// <summary>
    /// Treats the value as seconds since the Unix epoch in UTC and converts it to local time; 3600
    /// becomes one hour after the epoch, shifted to the device's time zone.
    /// </summary>
    private DateTime ToLocalTime(long timestamp)
    {
        DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        dt = dt.AddSeconds(timestamp).ToLocalTime();
        return dt;
    }

    /// <summary>
    /// Clears showPopup so the coming reward waits for a new signal, then sends the claim and shows
    /// a loading effect that GetDailyTaskRewardEvent ends.
    /// </summary>
    void AcceptButtonEvent(byte actionType, int id)
    {
        showPopup = false;
        Singleton<DailyTaskManager>.Instance.RequireGetReward(actionType, id);
        MonoBehaviorSingleton<LoadEffectManage>.Instance.AddLoadEffect(new Vector2(200, 200), this.gameObject, delegate(LoadEffect obj)
        {
            this.effect = obj;
        }, 0f);
    }
    /// <summary>
    /// Closes the activity centre and stores the task and its vtype in the manager, then moves the
    /// player toward the scene for that view type. Each branch either navigates and leaves vtype
    /// pending, or calls RestVtype when nothing further is needed. Leaving a room goes through
    /// OutRoomTip.
    /// </summary>
    void GoCompleteButtonEvent(Model.DailyTaskBase dailyTaskBase)
    {
        Singleton<RoomEventSystem>.Instance.CloseActivityCenter();

        if(dailyTaskBase != null)
        {

            Singleton<DailyTaskManager>.Instance.currentWillGoToCompleteTask = dailyTaskBase;

            // dailyTaskConfigInfo is read without a check; items with a null config were removed
            // in ShowDailyTaskItem.
            Singleton<DailyTaskManager>.Instance.vtype = dailyTaskBase.dailyTaskConfigInfo.vtype;
            switch (Singleton<DailyTaskManager>.Instance.vtype)
            {
                case Config.ViewType.Hall:
                    break;
                case Config.ViewType.EnterRoom:
                    if (MonoBehaviorSingleton<SceneLoaderManager>.Instance.currentSceneName != "Room")
                    {
                        Singleton<RoomManager>.Instance.QuickStart();
                    }
                    else
                    {
                        // In a competition room no navigation happens and the pending state is
                        // cleared.
                        if (Utility.IsCompetition(Singleton<RoomDataCenter>.Instance.roomType.Value))
                            Singleton<DailyTaskManager>.Instance.RestVtype();
                        else if ((long)Singleton<RoomDataCenter>.Instance.blind.smallBlind >= Singleton<DailyTaskManager>.Instance.currentWillGoToCompleteTask.getBlind())
                        {

                            Singleton<DailyTaskManager>.Instance.RestVtype();
                            // Go on in
                        }
                        else
                        {
                            OutRoomTip();
                        }
                    }
                    break;
                case Config.ViewType.Slot:
                    if (MonoBehaviorSingleton<SceneLoaderManager>.Instance.currentSceneName != "Room")
                    {
                        Singleton<RoomManager>.Instance.QuickStart();
                    }
                    else
                    {
                        // In a room, a small blind below 20 triggers the leave-room prompt instead
                        // of opening the slot view.
                        if (Singleton<RoomDataCenter>.Instance.blind.smallBlind < 20)
                            OutRoomTip();
                        else
                            Singleton<SlotManager>.Instance.ShowSlotView();
                    }
                    break;
                case Config.ViewType.BigSlot:
                    if (MonoBehaviorSingleton<SceneLoaderManager>.Instance.currentSceneName != "BigSlotScene")
                    {
                        if (MonoBehaviorSingleton<SceneLoaderManager>.Instance.currentSceneName != "Room")
                        {
                            SceneLoaderManager.LoadNoTaskOnlyScene("BigSlotScene");
                        }
                        else
                        {
                            if (Utility.IsCompetition(Singleton<RoomDataCenter>.Instance.roomType.Value))
                            {
                                Singleton<DailyTaskManager>.Instance.RestVtype();
                            }
                            else if (Singleton<Player>.Instance.IsSitdown)
                            {
                               OutRoomTip();
                            }
                            else 
                                SceneLoaderManager.LoadNoTaskOnlyScene("BigSlotScene");
                        }
                    }
                    break;
                case Config.ViewType.SitAndGo:
                    // Only a competition room counts as already being in the right place; any
                    // other room prompts a leave.
                    if (MonoBehaviorSingleton<SceneLoaderManager>.Instance.currentSceneName == "Room")
                    {
                        if (!Utility.IsCompetition(Singleton<RoomDataCenter>.Instance.roomType.Value))
                            OutRoomTip();
                        else
                            Singleton<DailyTaskManager>.Instance.RestVtype();
                    }
                    else if (MonoBehaviorSingleton<SceneLoaderManager>.Instance.currentSceneName != "Competition")
                        SceneLoaderManager.LoadNoTaskOnlyScene("Competition");
                    break;
                case Config.ViewType.FreeChips:
                    MyFriendsManager.ShowFriendsView();
                    Singleton<DailyTaskManager>.Instance.RestVtype();
                    break;
            }

        }
    }

    /// <summary>
    /// The right button leaves the room and keeps vtype pending; any other choice drops the pending
    /// navigation.
    /// </summary>
    void OutRoomTip()
    {
        Singleton<BoxMangager>.Instance.CreateConfirmBox(LocalizeString.LocalizeStringKey("turn_out_room_tip"),
                null, false, PopupType.TurnOutRoom, (tag, index) =>
                {
                    if (index == ButtonIndex.Right)
                    {
                        Singleton<RoomManager>.Instance.ExecuteOutRoom ();
                    }
                    else
                    {
                        Singleton<DailyTaskManager>.Instance.RestVtype();
                    }
                });
    }

    /// <summary>
    /// Ends the loading effect first. For actionType 1 the popup is allowed at once; for 2 the
    /// box-opening effect is queued and is expected to raise the flag through fxShowRewardPopup.
    /// The coroutine then waits on that flag.
    /// </summary>
    void GetDailyTaskRewardEvent(Model.DailyTaskReward obj)
    {
        FinsiLoad();

        if (obj == null)
        {
            Log.PrintLog("得到奖励 obj is null", LogChannel.DailyTask);
            return;
        }

        if (obj.actionType == 1)
        {
            CanShowRewardPopup();
        }
        else if (obj.actionType == 2)
        {
            OpenBoxFx.ShowOpenBoxFx();
        }

        StartCoroutine(ShowDailyTaskReward(obj));
    }

    private void CanShowRewardPopup()
    {
        showPopup = true;
    }
    /// <summary>
    /// Waits for showPopup. A null reply or a non-zero errCode removes the box effect and resets
    /// the flag without showing prizes.
    /// </summary>
    private IEnumerator ShowDailyTaskReward(Model.DailyTaskReward obj)
    {
        yield return new WaitWhile(() => { return !showPopup; });

        if (obj == null)
        {
            OpenBoxFx.RemoveFx();
            showPopup = false;
            yield break;
        }
        if (obj.errCode != 0)
        {
            Log.PrintLog("每日任务请求领奖错误: " + obj.errCode, LogChannel.DailyTask);
            OpenBoxFx.RemoveFx();
            showPopup = false;
            yield break;
        }

        string title = LocalizeString.LocalizeStringKey("DailyTask");
        List<PrizeItem> prizeItems = Singleton<PrizesManager>.Instance.PrizesAwardTypeAndID(obj.awardType, (Int32)obj.tid, false);

        if (obj.actionType == 2)
        {
            string contents = string.Format( 
                LocalizeString.LocalizeStringKey("VIPReward") 
                ,Singleton<PrizesManager>.Instance.GetPrizesContents(prizeItems) );

            // For a VIP chest, closing the prize view also removes the box-opening effect.
            PrizesInfo info = new PrizesInfo(title, prizeItems, contents, String.Empty, delegate
            {
                OpenBoxFx.RemoveFx();
            });
            Singleton<PrizesManager>.Instance.ShowPrizesView(info);
        }
        else if (obj.actionType == 1)
        {
            PrizesInfo info = new PrizesInfo(title, prizeItems, null, String.Empty, null);
            Singleton<PrizesManager>.Instance.ShowPrizesView(info);
        }

        // Reset so the next reward reply waits for its own signal.
        showPopup = false;
    }




    private void FinsiLoad()
    {
        MonoBehaviorSingleton<LoadEffectManage>.Instance.Finish(this.effect);
    }

    /// <summary>
    /// Unloads the panel's asset bundles, guarded because AssetManager may already be gone at
    /// teardown.
    /// </summary>
    void OnDestroy()
    {
        if (MonoBehaviorSingleton<AssetManager>.Instance != null)
        {
            MonoBehaviorSingleton<AssetManager>.Instance.Unload("dailytask");
            MonoBehaviorSingleton<AssetManager>.Instance.Unload(imgBundleName);
        }
    }
}
