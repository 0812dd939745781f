using System;
using UnityEngine;

/// <summary>
/// The end of a round.
/// </summary>
public class WhackAMoleGameEndView : MonoBehaviour
{
    public static void ShowView()
    {
        throw new NotImplementedException("Whack-a-mole event");
    }
}
