using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A tip shown at a place for a while.
/// </summary>
public class FixTipMessage : MonoBehaviour
{
    public float showSeconds = 2f;

    public void Fresh(string message, Vector3 pos)
    {
        gameObject.SetActive(true);
        GetComponent<RectTransform>().anchoredPosition3D = pos;
        GetComponentInChildren<Text>().text = message;
        CancelInvoke("Hide");
        Invoke("Hide", showSeconds);
    }

    void Hide()
    {
        gameObject.SetActive(false);
    }
}
