using UnityEngine;

/// <summary>
/// The hand that points where to tap.
/// </summary>
public class HandClickEffect : MonoBehaviour
{
    public void Show(bool isShow)
    {
        gameObject.SetActive(isShow);
    }
}
