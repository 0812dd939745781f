using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The VIP chest of the daily tasks: the score toward it, and its button once the score is
/// reached and the chest is not taken yet.
/// </summary>
public class DailyTaskBoxIntergral : MonoBehaviour
{
    public event Action<byte, int> vipBoxOnClickEvent;

    [SerializeField]
    Text scoreText;
    [SerializeField]
    Button boxButton;

    private BoxIntergralInfo info;

    void Awake()
    {
        boxButton.onClick.AddListener(() =>
        {
            if (vipBoxOnClickEvent != null)
            {
                vipBoxOnClickEvent(2, info.chestId);
            }
        });
    }

    public void Show(BoxIntergralInfo info)
    {
        this.info = info;
        scoreText.text = Math.Min(info.currentScore, info.score) + "/" + info.score;
        // A chest already taken today is shown as taken.
        boxButton.interactable = info.currentScore >= info.score && !Singleton<DailyTaskManager>.Instance.dailyTaskInfo.chestId.Contains(info.chestId);
    }
}
