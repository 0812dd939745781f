using System;
using UnityEngine;

/// <summary>
/// Shows the popups, one at a time where they queue.
/// </summary>
public class PopupsManager : MonoBehaviorSingleton<PopupsManager>
{
    public override void Init()
    {
    }

    public void Add(PopupInfo info)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }

    public void Add(GameObject popup, PopupInfo info)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }

    public void Remove(GameObject popup)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }

    public void Remove(string name)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }
}
