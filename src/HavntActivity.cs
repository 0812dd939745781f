using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The "no events now" tip on the SureView it is added to.
/// </summary>
public class HavntActivity : MonoBehaviour
{
    void Awake()
    {
        GetComponentInChildren<Text>().text = LocalizeString.LocalizeStringKey(LocalizeKeys.ActivityKeys.havntActivity);
    }
}
