using System;
using UnityEngine;

/// <summary>
/// A tip shown at a fixed place.
/// </summary>
public class FixTipMessage : MonoBehaviour
{
    public void Fresh(string message, Vector3 pos)
    {
        throw new NotImplementedException("Valentine's Day event");
    }
}
