/*
 * Shows a countdown in a Text label: ShowTime starts a Timer countdown on this GameObject, and
 * Update then copies the CountDownTimer component's current time into the label each frame. The
 * end callback stops that polling and raises FinishCountDownEvent.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class BigSlotChampionCountDownTimer : MonoBehaviour
{
    [SerializeField]
    private Text countTimeTxt;
    [SerializeField]
    private float countDownTime = 0f; // 倒计时时间
    [SerializeField]
    private bool isFresh = false;
    private bool isActive = false;
    public Action FinishCountDownEvent;

    /// <summary>
    /// Seconds in a day; any time of a day or more, or of zero and below, is shown as 0.
    /// </summary>
    uint dailyMaxTime = 86400;

    public void ShowTime(long time)
    {
        // isActive is never cleared in this class, so only the first call starts a countdown.
        if (!isActive)
        {
            isActive = true;
            isFresh = true;
            countDownTime = time;
            UpdateCountDown();
            Timer.CountDown(CountDownType.invertedOrder, countDownTime, 0, System.DateTime.Now.Ticks, this.gameObject, CountDownEndCallback);
        }
    }

    private void UpdateCountDown()
    {
        // Without a CountDownTimer component on this object, the label is left unchanged.
        CountDownTimer component = this.gameObject.GetComponent<CountDownTimer>();
        if (component != null)
        {
            countDownTime = component.CurrentTime;
            if (countDownTime < dailyMaxTime && countDownTime > 0)
            {
                countTimeTxt.text = Timer.GetCountDownTimeString(countDownTime % dailyMaxTime);
            }
            else
            {
                countTimeTxt.text = Timer.GetCountDownTimeString(0);
            }
        }
    }

    private void CountDownEndCallback()
    {
        UpdateCountDown();
        isFresh = false;
        if (FinishCountDownEvent != null)
        {
            FinishCountDownEvent();
        }
    }

    private void Update()
    {
        if (isFresh)
        {
            UpdateCountDown();
        }
    }

    private void OnDestroy()
    {
        FinishCountDownEvent = null;
    }
}
