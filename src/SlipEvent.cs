using UnityEngine;

/// <summary>
/// Takes the swipes on a page set.
/// </summary>
public class SlipEvent : MonoBehaviour
{
}
