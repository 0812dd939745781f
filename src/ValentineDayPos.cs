using UnityEngine;

/// <summary>
/// The sixteen balloon positions the heart drifts between.
/// </summary>
public class ValentineDayPos : MonoBehaviour
{
    public GameObject[] clickTargetArr;
}
