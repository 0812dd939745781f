using UnityEngine;

/// <summary>
/// The "no events now" tip.
/// </summary>
public class HavntActivity : MonoBehaviour
{
}
