using System;
using UnityEngine;

/// <summary>
/// Counts a time down (invertedOrder) or up to its end on its object; CurrentTime is the value now.
/// </summary>
public class CountDownTimer : MonoBehaviour
{
    public float CurrentTime;
    public float endTime;
    public CountDownType type;
    public Action callback;

    void Update()
    {
        bool down = type == CountDownType.invertedOrder;
        CurrentTime += down ? -Time.deltaTime : Time.deltaTime;
        if (down ? CurrentTime <= endTime : CurrentTime >= endTime)
        {
            CurrentTime = endTime;
            enabled = false;
            if (callback != null)
            {
                callback();
            }
        }
    }
}
