using Model;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The progress bar toward the next VIP level: the points so far out of those the next level
/// needs.
/// </summary>
public class VipProcess : MonoBehaviour
{
    [SerializeField]
    Image processImg;
    [SerializeField]
    Text processTxt;

    public void ShowLevelExperience(VipInfo info)
    {
        int needed = info.totalPoints + info.nextLevelPoints;
        processImg.fillAmount = needed == 0 ? 1f : (float)info.totalPoints / needed;
        processTxt.text = info.totalPoints + "/" + needed;
    }
}
