using System;
using UnityEngine;

/// <summary>
/// Counts a time down (or up) on its object; CurrentTime is the value now.
/// </summary>
public class CountDownTimer : MonoBehaviour
{
    public float CurrentTime;
}
