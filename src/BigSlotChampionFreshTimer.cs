/*
 * Raises FreshRankEvent with this object's rank type once when EnableFreshTimer is called, then
 * every frequency seconds until the component is disabled.
 */
using System;
using UnityEngine;

public class BigSlotChampionFreshTimer : MonoBehaviour
{
    public Action<byte> FreshRankEvent;
    public BigSlotRankType rankType;

    [SerializeField]
    private float frequency = 120f;
    [SerializeField]
    private bool isFresh = true;

    void Fresh()
    {
        if (FreshRankEvent != null)
        {
            FreshRankEvent((byte)rankType);
        }
    }

    public void EnableFreshTimer()
    {
        Fresh();
        if (isFresh)
        {
            // The string must match the method name Fresh; the first repeat comes after frequency
            // seconds, e.g. 120.
            InvokeRepeating("Fresh", frequency, frequency);
        }
    }

    private void OnDisable()
    {
        CancelInvoke("Fresh");
        FreshRankEvent = null;
    }
}
