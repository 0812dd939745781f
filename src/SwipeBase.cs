using UnityEngine;

/// <summary>
/// Pages that slide sideways, slipSize apart.
/// </summary>
public class SwipeBase : MonoBehaviour
{
    public GameObject[] slipObjs;
    public float slipSize;
    public Vector3[] targetPos;
    public Vector3[] posCaches;
    public int curPage;

    protected virtual void InitDisplacement(int index)
    {
    }
}
