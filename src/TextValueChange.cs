using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts the Text on its object from the value it shows to a new one over a second.
/// </summary>
public class TextValueChange : MonoBehaviour
{
    public float duration = 1f;
    private ulong from;
    private ulong to;
    private float elapsed;
    private bool changing;

    public void SetEndValue(ulong value)
    {
        from = to = value;
        changing = false;
    }

    public void StartChange(ulong value)
    {
        from = to;
        to = value;
        elapsed = 0;
        changing = true;
    }

    void Update()
    {
        if (!changing)
        {
            return;
        }
        elapsed += Time.deltaTime;
        float t = Mathf.Clamp01(elapsed / duration);
        ulong shown = from <= to ? from + (ulong)((to - from) * t) : from - (ulong)((from - to) * t);
        GetComponent<Text>().text = NumberFormatter.ValueToStringAddCommaMoney(shown);
        changing = t < 1;
    }
}
