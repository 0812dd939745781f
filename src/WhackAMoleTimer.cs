/*
 * Counts down a game time in seconds, showing the remaining whole seconds in a text label with a
 * short scale pop on each change and saving progress through the manager.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class WhackAMoleTimer : MonoBehaviour
{
    [SerializeField]
    private Text countDownText;

    private float targetTime;
    private int _leftSeconds;
    /// <summary>
    /// The setter refreshes only when the value changes, so the label updates about once per second
    /// rather than every frame.
    /// </summary>
    public int leftSeconds
    {
        get { return _leftSeconds; }
        set
        {
            if (_leftSeconds != value)
            {
                _leftSeconds = value;

                RefreshTime();
            }
        }
    }

    public bool isPause = true;

    public void StartTimer(float leftTime)
    {
        targetTime = leftTime;
        isPause = false;

        // Calling Update right away shows the starting value without waiting a frame.
        Update();
    }

    public void UpdateTimer(float addTime)
    {
        targetTime += addTime;
    }

    void Update()
    {
        if (isPause)
        {
            return;
        }

        targetTime -= Time.deltaTime;

        if (targetTime > 0)
        {
            // Rounding up means 2.3 seconds left shows as 3.
            leftSeconds = Mathf.CeilToInt(targetTime);
        }
        else
        {
            leftSeconds = 0;
            isPause = true;
        }
    }

    private void RefreshTime()
    {
        countDownText.text = leftSeconds.ToString();

        countDownText.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
        Tweener tweener = countDownText.transform.DOScale(Vector3.one, 0.2f);

        // The final zero is shown but not saved.
        if (leftSeconds > 0)
        {
            Singleton<WhackAMoleManager>.Instance.SaveGameInfo(leftSeconds);
        }
    }
}
