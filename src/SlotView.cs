/*
 * Runs a three-reel slot machine panel inside a poker room. It checks table, seat and chip rules,
 * sends a play request through SlotManager, and animates the reels when the server result arrives.
 * The lever on barBtn reports pulls through Roker, and SlotManager events feed results and pot
 * values back in. The state field goes from SlotDefault to SlotRequire when a request is pending,
 * to SlotRun while FixedUpdate moves the reels, then to SlotEnd once all reels stop. FinishSlot
 * returns it to SlotDefault or chains the next spin of a ten-spin auto run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Model;
using UnityEngine;
using UnityEngine.UI;

public class SlotView : SlotBase
{
    #region Public

    public GameObject getAwardView;
    public GameObject helpView;
    public GameObject slotLevelListView;
    public GameObject slotMachine;
    public AnimationCurve curve;

    public Text stateText;
    public Text potNameText;
    public Text PotValueText;
    public Text rewardText;
    public Text ruleTitleText;
    public Text ruleDesText;

    public Button slotLevelBtn;
    public Button helpBtn;
    public Button audoTenBtn;
    public Button barBtn;
    public Button closeBtn;
    public Button boxBtn;
    public Button closePotLevelBtn;

    public Material material;
    public Transform[] slotScrollViewNodes;
    public Sprite[] sprites;

    private bool isShowSlotLevelList;

    public ToggleGroup tg;
    public GameObject ruleNode;
    public List<GameObject> slotLevelList;
    public List<GameObject> slotRuleCells;

    private float curveTime = 0;
    /// <summary>
    /// Spin lifecycle: SlotDefault is idle, SlotRequire means a request or lever pull is pending,
    /// SlotRun means reels are moving, and SlotEnd means every reel has stopped.
    /// </summary>
    private SlotMachineState state;
    #endregion

    #region Privtate

    /// <summary>
    /// Lever component; isRokerEnable is turned off while a spin or an auto run owns the lever.
    /// </summary>
    private SlotTouchMove tm;

    #endregion

    public GameObject[] ActivityDecorateionObj;

    protected override void Init()
    {
        Singleton <SlotManager>.Instance.SlotLevelInit();
        Singleton <SlotManager>.Instance.currentRoomId = (int) Singleton <RoomDataCenter>.Instance.roomId.Value;
        Singleton <SlotManager>.Instance.startPos = transform.position;
        tm = barBtn.GetComponent<SlotTouchMove>();
        tm.FinishHandle = Roker;
        tm.StartHandle = StartPoker;
        tm.isRokerEnable = true;
        tm.isAutoTen = false;
        FinishSlotHandle =FinishSlot;
        // Seven symbol types on three reels; autoTimes makes an auto run ten spins long.
        slotTypeNumber = 7;
        slotListNumber = 3;
        slotSpeed = 100;
        autoTimes = 10;
        current_autoTimes = 0;
        rotationTime = 1;
        // Cell positions for one reel, reused by ResetPos to put every cell back after a spin.
        coordinates = SetPos(0, 0, slotTypeNumber, 132, 152, 30);

        SlotLevelInit();

		// Reel cells are built only after the SlotCell bundle loads; the this!=null test catches a
		// panel destroyed before the callback, since Unity reports destroyed objects as null.
		MonoBehaviorSingleton<AssetManager>.Instance.LoadAssetBundle("SlotCell", "slotcell",this, (requester) =>
  	    {
	        if (requester !=null && this!=null)
	        {
	            UnityEngine.Object obj = requester.GetObject("SlotCell");
		        if (obj != null)
		        {
			        slotCellPrefab = obj as GameObject;
			        // Reels are rebuilt here as slotListNumber by slotTypeNumber cells, three by
			        // seven.
			        objs = new GameObject[slotListNumber, slotTypeNumber];
			        SetSlotController(slotListNumber, slotSpeed,1134,-162);
			        InitSlot(slotListNumber, slotTypeNumber, slotScrollViewNodes, sprites, objs, coordinates, slots);
			        SetSprite(sprites);
			        MonoBehaviorSingleton<AssetReferenceManager>.Instance.AddAssetReference("slotcell", gameObject.gameObject);
		        }
	        }

        });

        audoTenBtn.GetComponentInChildren<Text>().text = LocalizeString.LocalizeStringKey("slot_start");
        potNameText.text = LocalizeString.LocalizeStringKey("slot_pot_title");
        stateText.text = LocalizeString.LocalizeStringKey("slot_start_type");
        ruleTitleText.text = LocalizeString.LocalizeStringKey("slot_money_list");
        ruleDesText.text = LocalizeString.LocalizeStringKey("slot_pot_prize_des");
        ShowSlotType();

        slotLevelBtn.onClick.AddListener(SlotLevelTypeOnClick);
        helpBtn.onClick.AddListener(HelpBtnOnClick);
        boxBtn.onClick.AddListener(BoxOnClick);
        audoTenBtn.onClick.AddListener(AutoPlayTenTimesOnClick);
        closeBtn.onClick.AddListener(CloseSlot);
        FreshSynSlotPotInfo(Singleton<SlotManager>.Instance.synSlotPotInfo);

        // These three subscriptions are removed in OnDisable; the room reload one below is removed
        // in OnDestroy.
        Singleton<SlotManager>.Instance.GetSlotResultHandle += FreshSlotResultInfo;
        Singleton<SlotManager>.Instance.GetSynSlotPotInfoHandle += FreshSynSlotPotInfo;
        Singleton<SlotManager>.Instance.FreshSlotLevelEvent += ShowSlotType;

        closePotLevelBtn.onClick.AddListener(HidePotLevelView);
        state = SlotMachineState.SlotDefault;
        Singleton <DailyTaskManager>.Instance.RestVtype();

        Singleton<RoomEventSystem>.Instance.reloadRoomHandler += ReloadRoom;
    }

    private void StartPoker()
    {
        getAwardView.SetActive(false);
    }
    /// <summary>
    /// Runs when a lever pull finishes. In an auto run the pull uses up one spin from
    /// current_autoTimes; otherwise it is a manual spin that must pass the table, seat, run and
    /// chip checks before a request is sent.
    /// </summary>
    private void Roker()
    {
        if (tm.isAutoTen && state == SlotMachineState.SlotRequire)
        {
            // Auto run count: starting at 10, the first pull makes it 9 and the tenth makes it 0,
            // after which FinishSlot ends the run, so ten spins in all.
            if (current_autoTimes > 0)
            {
                current_autoTimes--;
                StartCoroutine(AutoPlaySlot());
            }
            else
            {
                // The run was cancelled during the pause before this pull: no spin, the lever
                // is free again.
                state = SlotMachineState.SlotDefault;
                tm.isRokerEnable = true;
                tm.isAutoTen = false;
            }
        }
        else
        {
            HidePotLevelView();

            // Slots are only offered at tables whose small blind is at least 20.
            if (Singleton<RoomDataCenter>.Instance.blind.smallBlind >= 20)
            {

                if (Singleton<Player>.Instance.isSitdown)
                {
                    // A manual pull is ignored while an auto run still has spins left.
                    if (current_autoTimes == 0)
                    {
                        if (Singleton<Player>.Instance.GameChips >= Singleton<SlotManager>.Instance.GetSlotLevelValue(Singleton<SlotManager>.Instance.slotLevel))
                        {
                            if (state == SlotMachineState.SlotDefault)
                            {
                                // The lever stays disabled until FinishSlot re-enables it, so a
                                // second pull cannot send a second request.
                                tm.isRokerEnable = false;
                                state = SlotMachineState.SlotRequire;
                                Singleton<SlotManager>.Instance.SendPlaySlot();
                            }
                            else
                            {
                                state = SlotMachineState.SlotDefault;
                            }
                        }
                        else
                        {
                            NormalTipMessage.ShowNormalTipMessage(LocalizeString.LocalizeStringKey("slot_toast_noenough_money"));
                        }

                    }

                }
                else
                {
                    NormalTipMessage.ShowNormalTipMessage(LocalizeString.LocalizeStringKey("slot_toast_sitdown"));
                }

            }
            else
            {
                NormalTipMessage.ShowNormalTipMessage(LocalizeString.LocalizeStringKey("slot_toast"));
            }
        }


    }
    /// <summary>
    /// Runs on each physics tick of a spin. Reels spin at full speed until showAwardTime passes
    /// delayTime, then stop one at a time in index order, each 0.3 s after it becomes
    /// current_showAwardControler. When every reel reports not playing, a SlotRun state becomes
    /// SlotEnd and callback runs if given.
    /// </summary>
    protected void SlotMove(SlotScrollModel scrollData,SlotController[] slots,ref bool isRun, StopSlotCallBack callback)
    {
        int indexNumber = 0;
        showAwardTime += Time.deltaTime;
        for (int i = 0; i < slots.Length; i++)
        {
            if (slots[i].isPlay)
            {
                // After 0.3 s of spinning the material effect is turned on; it is turned off as
                // each reel stops.
                if (showAwardTime >= 0.3f)
                {
                    if (material != null)
                    {
                        MaterialManage(true, material);
                    }
                }

                if (showAwardTime >= delayTime)
                {
                    if (current_showAwardControler == i)
                    {
                        slots[i].calcuteTime += Time.deltaTime;
                        if (slots[i].calcuteTime >= 0.3f)
                        {
                            slots[i].isPlay = false;
                            slots[i].isStop = true;
                            if (material != null)
                            {
                                MaterialManage(false, material);
                            }
                            // CalcutePos settles this reel's cells; advancing
                            // current_showAwardControler lets the next reel start its own 0.3 s
                            // countdown later in the same loop.
                            CalcutePos(slots[i].slotObjs, i);
                            current_showAwardControler++;

                        }
                    }
                } else
                {
                    // Mathf.Lerp clamps its factor to 1, so this always sets the speed to
                    // slotSpeed, 100.
                    slots[i].speed =  Mathf.Lerp(0, slotSpeed, 2);
                }

            }
            else
            {
                // indexNumber counts stopped reels; only when it equals the reel count, all three
                // stopped, does the state change.
                indexNumber++;

                if (indexNumber == slots.Length)
                {
                    if (state == SlotMachineState.SlotRun)
                    {
                        state = SlotMachineState.SlotEnd;

                        if (callback != null)
                        {
                            callback();
                        }
                    }

                }
            }
        }
    }
    /// <summary>
    /// Handler set as FinishSlotHandle. Shows the pot and reward, takes the chip count from the
    /// server result, resets reel timers and positions, then either schedules the next auto spin or
    /// returns the machine to SlotDefault with the lever enabled.
    /// </summary>
    private void FinishSlot()
    {

        if (Singleton<SlotManager>.Instance.SlotStatusHandle != null)
        {
            Singleton<SlotManager>.Instance.SlotStatusHandle(SlotDebug.SlotStatus.SlotFinish);
        }
        PotValueText.text = NumberFormatter.ValueToStringAddCommaMoney(Singleton<SlotManager>.Instance.potMoney);

        // Zeroing the stop index and showAwardTime makes the next spin again wait delayTime and
        // stop its reels from index 0.
        current_showAwardControler = 0;
        ResetPos();
        showAwardTime = 0;

        uint reward = Singleton<SlotManager>.Instance.slotResultInfo.slotMoney;
        // The chip balance is overwritten with the server's gameMoney rather than adjusted by the
        // reward.
        Singleton<Player>.Instance.GameChips = Singleton<SlotManager>.Instance.slotResultInfo.gameMoney;
        if (reward > 0)
        {
            getAwardView.SetActive(true);
            rewardText.text = NumberFormatter.ValueToStringAddCommaMoney(reward);

            if (tm.isAutoTen && current_autoTimes > 0)
            {
                // Invoke finds HideReward by name, so renaming it breaks the timed hide; the award
                // stays up three seconds while the run continues.
                Invoke("HideReward", 3);

            }

        }
        if (current_autoTimes > 0)
        {

            // Each later auto spin needs chips for one spin only; the ten-spin amount is checked
            // just when the run starts.
            if (Singleton<Player>.Instance.GameChips >= Singleton<SlotManager>.Instance.GetSlotLevelValue(Singleton<SlotManager>.Instance.slotLevel))
            {
                if (Singleton<Player>.Instance.isSitdown)
                {
                    StartCoroutine(DelayRoker());
                }
                else
                {
                    NormalTipMessage.ShowNormalTipMessage(LocalizeString.LocalizeStringKey("slot_toast_sitdown"));
                    CloseSlot();
                }
            }
            else
            {
                state = SlotMachineState.SlotDefault;
                tm.isRokerEnable = true;
                tm.isAutoTen = false;
                audoTenBtn.GetComponentInChildren<Text>().text = LocalizeString.LocalizeStringKey("slot_start");
                current_autoTimes = 0;
                NormalTipMessage.ShowNormalTipMessage(LocalizeString.LocalizeStringKey("slot_toast_noenough_money"));
            }
        }
        else
        {
            state = SlotMachineState.SlotDefault;
            tm.isRokerEnable = true;
            tm.isAutoTen = false;
            audoTenBtn.GetComponentInChildren<Text>().text = LocalizeString.LocalizeStringKey("slot_start");

        }


    }
    /// <summary>
    /// Waits one second between auto spins, then sets state back to SlotRequire so the lever's
    /// AutoRoker pull reaches the auto branch of Roker.
    /// </summary>
    private IEnumerator DelayRoker()
    {
        yield return new WaitForSeconds(1);
        state = SlotMachineState.SlotRequire;
        tm.AutoRoker();
    }
    /// <summary>
    /// Puts each reel's cell j back at coordinates[j], undoing the scrolling of the last spin.
    /// </summary>
    private void ResetPos()
    {

        int num = slots.Length;
        for (int i = 0; i < num; i++)
        {
            int slotNum = slots[i].slotObjs.Length;
            for (int j = 0; j < slotNum; j++)
            {
                slots[i].slotObjs[j].GetComponent<RectTransform>().anchoredPosition3D = coordinates[j];
            }
        }
    }

    /// <summary>
    /// Starts the three reels 0.1 s apart; it indexes slots 0 to 2 directly, matching
    /// slotListNumber of 3.
    /// </summary>
    protected override IEnumerator PlaySlot()
    {

        BeginSlot(slots[0], slotSpeed);
        yield return new WaitForSeconds(0.1f);

        BeginSlot(slots[1], slotSpeed);
        yield return new WaitForSeconds(0.1f);

        BeginSlot(slots[2], slotSpeed);
    }
    private void HideReward()
    {
        getAwardView.SetActive(false);
    }
    /// <summary>
    /// Gives each reel a random starting symbol order. The six rows are rotations of symbols 0 to
    /// 6, and a chosen row is removed, so no two reels get the same rotation. Each reel can hold at
    /// most seven cells, and sprites needs at least seven entries.
    /// </summary>
    protected override void SetSprite(Sprite[] sprites)
    {

        
        if (sprites == null)
        {
            return;
        }

        List<int[]> list = new List<int[]>();

        list.Add(new int[] {0, 1, 2, 3, 4, 5, 6});
        list.Add(new int[] {1, 2, 3, 4, 5, 6, 0});
        list.Add(new int[] {2, 3, 4, 5, 6, 0, 1});
        list.Add(new int[] {3, 4, 5, 6, 0, 1, 2});
        list.Add(new int[] {4, 5, 6, 0, 1, 2, 3});
        list.Add(new int[] {5, 6, 0, 1, 2, 3, 4});


        int num = slots.Length;

        for (int i = 0; i < num; i++)
        {

            int slotNum = slots[i].slotObjs.Length;

            // Range with int bounds excludes the upper bound, so the index stays within the list
            // while it is not empty.
            int randomNumber = UnityEngine.Random.Range(0, list.Count);

            if (list.Count > randomNumber)
            {

                for (int j = 0; j < slotNum; j++)
                {
                    int typeNumber = list[randomNumber][j];
                    slots[i].slotObjs[j].GetComponent<Image>().sprite = sprites[typeNumber];
                }


            }
            else
            {
                Debug.LogError("error!");
            }
            list.RemoveAt(randomNumber);

        }
    }

    private void FixedUpdate()
    {

        // Reel movement runs only in SlotRun, which FreshSlotResultInfo sets; SlotMove's switch to
        // SlotEnd stops it.
        if (state == SlotMachineState.SlotRun)
        {
            curveTime += Time.deltaTime;
            SlotMove(null, slots, ref isRun, null);
        }
        
    }
    protected override void OnUpDate()
    {

    }
    /// <summary>
    /// Destroying the object makes Unity call OnDisable and then OnDestroy, which remove the event
    /// handlers and mark SlotManager closed; StopAllCoroutines halts any DelayRoker or AutoPlaySlot
    /// wait.
    /// </summary>
    public void CloseSlot()
    {
        slotLevelList.Clear();
        slotRuleCells.Clear();
         StopAllCoroutines();
        Destroy(this.gameObject);


    }
    void OnDisable()
    {
        Singleton<SlotManager>.Instance.GetSlotResultHandle -= FreshSlotResultInfo;
        Singleton<SlotManager>.Instance.GetSynSlotPotInfoHandle -= FreshSynSlotPotInfo;
        Singleton<SlotManager>.Instance.FreshSlotLevelEvent -= ShowSlotType;
		if(MonoBehaviorSingleton<AssetManager>.Instance!=null)
		{
		    MonoBehaviorSingleton<AssetManager>.Instance.Unload("slotview");
		}
        

        // Clearing these tells SlotManager that this panel is no longer open.
        Singleton<SlotManager>.Instance.isOpen = false;
        Singleton<SlotManager>.Instance.slotMachine = null;


    }
    /// <summary>
    /// Same checks as a manual pull in Roker, but it sends the request without disabling the lever.
    /// </summary>
    private void BeginOnClick()
    {
        HidePotLevelView();
        if (Singleton<RoomDataCenter>.Instance.blind.smallBlind >= 20)
        {
            if (Singleton<Player>.Instance.isSitdown)
            {
                if (current_autoTimes == 0)
                {
                    if (Singleton<Player>.Instance.GameChips >= Singleton<SlotManager>.Instance.GetSlotLevelValue(Singleton<SlotManager>.Instance.slotLevel))
                    {
                        if (state == SlotMachineState.SlotDefault)
                        {
                            state = SlotMachineState.SlotRequire;
                            Singleton<SlotManager>.Instance.SendPlaySlot();
                        }
                    }
                    else
                    {
                        NormalTipMessage.ShowNormalTipMessage(LocalizeString.LocalizeStringKey("slot_toast_noenough_money"));
                    }
                }
            }
            else
            {
                NormalTipMessage.ShowNormalTipMessage(LocalizeString.LocalizeStringKey("slot_toast_sitdown"));
            }

        }
        else
        {
            NormalTipMessage.ShowNormalTipMessage(LocalizeString.LocalizeStringKey("slot_toast"));
        }
    }

    /// <summary>
    /// The same button starts and cancels an auto run. Cancelling only zeroes the count; the spin
    /// in progress still finishes, and FinishSlot, seeing zero, returns to SlotDefault.
    /// </summary>
    private void AutoPlayTenTimesOnClick()
    {
        getAwardView.SetActive(false);
        HidePotLevelView();
        if (current_autoTimes > 0)
        {
            current_autoTimes = 0;
            audoTenBtn.GetComponentInChildren<Text>().text = LocalizeString.LocalizeStringKey("slot_start");
            return;
        }
        if (current_autoTimes == 0)
        {

            if (Singleton<RoomDataCenter>.Instance.blind.smallBlind >= 20)
            {

                if (Singleton<Player>.Instance.isSitdown)
                {
                    // Starting a run needs chips for all ten spins: with a level value of 500, at
                    // least 5,000.
                    if (Singleton<Player>.Instance.GameChips >=
                        Singleton<SlotManager>.Instance.GetSlotLevelValue(Singleton<SlotManager>.Instance.slotLevel)*10)
                    {

                        if (state == SlotMachineState.SlotDefault)
                        {
                            state = SlotMachineState.SlotRequire;
                            current_autoTimes = autoTimes;
                            // The label shows cancel while the run is active.
                            audoTenBtn.GetComponentInChildren<Text>().text = LocalizeString.LocalizeStringKey("dialog_cancel");
                            tm.isAutoTen = true;
                            tm.isRokerEnable = false;
                            // AutoRoker makes the lever pull itself, which ends in Roker's auto
                            // branch with state SlotRequire.
                            tm.AutoRoker();
                        }
                        else
                        {
                            Log.PrintLogWarring("error");
                        }

                    }
                    else
                    {
                        NormalTipMessage.ShowNormalTipMessage(LocalizeString.LocalizeStringKey("slot_toast_noenough_money"));
                    }

                }
                else
                {
                    NormalTipMessage.ShowNormalTipMessage(LocalizeString.LocalizeStringKey("slot_toast_sitdown"));
                    CloseSlot();
                }

            }
            else
            {
                NormalTipMessage.ShowNormalTipMessage(LocalizeString.LocalizeStringKey("slot_toast"));
            }
        }

    }

    /// <summary>
    /// Level changes are blocked during a spin or an auto run, since each spin reads its bet from
    /// slotLevel.
    /// </summary>
    private void SlotLevelTypeOnClick()
    {
        getAwardView.SetActive(false);
        if (state != SlotMachineState.SlotDefault || current_autoTimes > 0)
        {
            return;
        }
        isShowSlotLevelList = !isShowSlotLevelList;

        ShowPotLevelView();
    }

    private void HelpBtnOnClick()
    {
        helpView.SetActive(true);
        slotMachine.SetActive(false);
        HidePotLevelView();
        getAwardView.SetActive(false);
        ShowRules();
    }

    /// <summary>
    /// Builds nine rule rows: three pot shares (60%, 40%, 30%) and six payouts that are multiples
    /// of the current level's value. For a value of 1,000 the payouts are 100,000, 50,000, 30,000,
    /// 10,000, 2,000 and 500.
    /// </summary>
    private void ShowRules()
    {
        uint value = Singleton<SlotManager>.Instance.GetSlotLevelValue(Singleton<SlotManager>.Instance.slotLevel);
        string text = LocalizeString.LocalizeStringKey("slot_pot_title");
        // Bulgarian text joins the title and the share with a hyphen, others with a space.
        if (MonoBehaviorSingleton<ServerRouteManager>.Instance.country == Country.BULGARIA)
        {
            text += "-";
        }
        else
        {
            text += " ";
        }
        // Convert.ToUInt64 rounds half to even, so for a value of 3 the half payout of 1.5 becomes
        // 2.
        string[] txt = new string[]
        {
            text + NumberFormatter.ValueToStringWithPercent(0.6f),
            text + NumberFormatter.ValueToStringWithPercent(0.4f),
            text + NumberFormatter.ValueToStringWithPercent(0.3f),
            NumberFormatter.ValueToStringAddCommaMoney(value*100),
            NumberFormatter.ValueToStringAddCommaMoney(value*50),
            NumberFormatter.ValueToStringAddCommaMoney(value*30),
            NumberFormatter.ValueToStringAddCommaMoney(value*10),
            NumberFormatter.ValueToStringAddCommaMoney(value*2),
            NumberFormatter.ValueToStringAddCommaMoney(Convert.ToUInt64(value*0.5f)),
        };

        // GetComponentsInChildren includes ruleNode itself, so fewer than three transforms means
        // the rows have not been created yet.
        if (ruleNode.GetComponentsInChildren<Transform>().Length < 3)
        {

			MonoBehaviorSingleton<AssetManager>.Instance.LoadAssetBundle("SlotAwardCell", "slotawardcell", this, (requester) =>
			 {
				 if (requester != null && this!=null)
				 {
					 UnityEngine.Object obj = requester.GetObject("SlotAwardCell");
					 if (obj != null)
					 {
						int len = 9;

						for (int i = 0; i <len ; i++)
						{
							GameObject rule = Instantiate(obj) as GameObject;
							MonoBehaviorSingleton<AssetReferenceManager>.Instance.AddAssetReference("slotawardcell", rule);
							rule.transform.SetParent(ruleNode.transform, false);
							// Rows are stacked 92 units apart downward.
							rule.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(0, -92*i, 0);
							slotRuleCells.Add(rule);


							// Rows 0 to 6 show three of one symbol; row 7 shows two of symbol 6
							// and row 8 shows one, with the unused images hidden.
							if (i < 7)
							{
								rule.GetComponent<SlotRuleCell>().Set(sprites[i], sprites[i], sprites[i], txt[i]);
							}
							else if (i == 7)
							{
								rule.GetComponent<SlotRuleCell>().Set(sprites[6], sprites[6], null, txt[i], string.Empty, string.Empty);
								rule.GetComponent<SlotRuleCell>().image03.enabled = false;
							}
							else if (i == 8)
							{
								rule.GetComponent<SlotRuleCell>().Set(sprites[6], null, null, txt[i], string.Empty, string.Empty);
								rule.GetComponent<SlotRuleCell>().image02.enabled = false;
								rule.GetComponent<SlotRuleCell>().image03.enabled = false;
							}


						}

					 }
				 }
			 });			

        }
        else
        {
            // Existing rows only need their amounts refreshed from row 3 on, since the pot shares
            // in rows 0 to 2 do not depend on level.
            for (int i=3;i<slotRuleCells.Count;i++)
            {
                slotRuleCells[i].GetComponent<SlotRuleCell>().Set(txt[i]);
            }
        }


    }

    private void BoxOnClick()
    {
        helpView.SetActive(false);
        slotMachine.SetActive(true);
    }

    /// <summary>
    /// Called by a PotCell when a level is picked: refreshes the bet label and pot value, closes
    /// the list and reshuffles the reel symbols.
    /// </summary>
    private void ChangeLevel()
    {
        ShowSlotType();
        HidePotLevelView();
        SetSprite(sprites);
    }
    private void ShowPotLevelView()
    {
        slotLevelListView.SetActive(true);
        closePotLevelBtn.gameObject.SetActive(true);
    }

    //init slot level cell
    private void SlotLevelInit()
    {
        // Cell i gets level i+1, so the first cell is level 1; FreshSynSlotPotInfo maps a level
        // back to pot index level minus one.
        for (int i=0;i<slotLevelList.Count;i++)
        {
            slotLevelList[i].GetComponent<Toggle>().group = tg;
            slotLevelList[i].GetComponent<PotCell>().Level = (SlotLevel)(i+1);
            slotLevelList[i].GetComponent<PotCell>().changeSlotLevelHandel = ChangeLevel;
            slotLevelList[i].GetComponent<PotCell>().IsShowBar();
        }
    }

    private void HidePotLevelView()
    {
        slotLevelListView.SetActive(false);
        closePotLevelBtn.gameObject.SetActive(false);
    }
    private void ShowSlotType()
    {
        slotLevelBtn.GetComponentInChildren<Text>().text = NumberFormatter.ValueToStringAddCommaMoney(Singleton<SlotManager>.Instance.GetSlotLevelValue());
        FreshSynSlotPotInfo(Singleton<SlotManager>.Instance.synSlotPotInfo);
    }
    /// <summary>
    /// Sends the next auto spin after 0.2 s if the player can still pay for one spin; otherwise
    /// ends the run, restoring the lever and the start label.
    /// </summary>
    private IEnumerator AutoPlaySlot()
    {
        yield return new WaitForSeconds(0.2f);
        if (Singleton<Player>.Instance.GameChips >= Singleton<SlotManager>.Instance.GetSlotLevelValue(Singleton<SlotManager>.Instance.slotLevel))
        {
            Singleton<SlotManager>.Instance.SendPlaySlot();
        } else
        {
            state = SlotMachineState.SlotDefault;
            tm.isRokerEnable = true;
            tm.isAutoTen = false;
            audoTenBtn.GetComponentInChildren<Text>().text = LocalizeString.LocalizeStringKey("slot_start");
            current_autoTimes = 0;
            NormalTipMessage.ShowNormalTipMessage(LocalizeString.LocalizeStringKey("slot_toast_noenough_money"));
        }

    }

    /// <summary>
    /// Refreshes the synchronize slot pot information.
    /// </summary>
    /// <param name="info">Info.</param>
    private void FreshSynSlotPotInfo(SynSlotPotInfo info)
    {
        // The pot index is the level minus one; a level of 0 gives -1, and any index outside the
        // list leaves the text unchanged.
        int index = (int) (Singleton<SlotManager>.Instance.slotLevel - 1);
        if (info != null && index >= 0 && index < info.pots.Count)
        {
            uint value = info.pots[index];
            PotValueText.text = NumberFormatter.ValueToStringAddCommaMoney(value);
        }
    }

    /// <summary>
    /// Handles a server result. Copies one stop value per reel into rewardResult, which GetNewList
    /// then replaces, and switches to SlotRun so FixedUpdate moves the reels as PlaySlot starts
    /// them. slotData must not have more entries than slotListNumber.
    /// </summary>
    private void FreshSlotResultInfo(SlotResultInfo info)
    {
        rewardResult = new byte[slotListNumber, 1];
        for (int i = 0; i < info.slotData.Count; i++)
        {
            rewardResult[i, 0] = info.slotData[i];
        }

        animationFinishTimes = 0;
        rewardResult = GetNewList();
        state = SlotMachineState.SlotRun;
        StartCoroutine(PlaySlot());
    }

    /// <summary>
    /// Reloads the room.
    /// </summary>
    private void ReloadRoom()
    {
        CloseSlot();
    }

    /// <summary>
    /// The reload subscription lasts until destruction, unlike the SlotManager ones removed in
    /// OnDisable.
    /// </summary>
    void OnDestroy()
    {
        Singleton<RoomEventSystem>.Instance.reloadRoomHandler -= ReloadRoom;
    }
}
