using System;
using UnityEngine;

/// <summary>
/// The refresh button of an event view and its loading state.
/// </summary>
public class EasterBoxFreshControl : MonoBehaviour
{
    public event Action FreshEvent;

    public void ExcuteLoad()
    {
        throw new NotImplementedException("Valentine's Day event");
    }

    public void FinishFresh()
    {
        throw new NotImplementedException("Valentine's Day event");
    }
}
