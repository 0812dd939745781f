using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts the Text on its object up (or down) to a value.
/// </summary>
public class TextValueChange : MonoBehaviour
{
    public void SetEndValue(ulong value)
    {
        throw new NotImplementedException("The big slot: five reels, its win effects and its champion timers");
    }

    public void StartChange(ulong value)
    {
        throw new NotImplementedException("The big slot: five reels, its win effects and its champion timers");
    }
}
