using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The refresh button of an event view and its loading state: a tap asks for a refresh
/// (FreshEvent); the view shows loading until its data has come.
/// </summary>
public class EasterBoxFreshControl : MonoBehaviour
{
    public event Action FreshEvent;

    [SerializeField]
    GameObject loading;
    [SerializeField]
    Button freshBtn;

    void Awake()
    {
        freshBtn.onClick.AddListener(() =>
        {
            ExcuteLoad();
            if (FreshEvent != null)
            {
                FreshEvent();
            }
        });
    }

    public void ExcuteLoad()
    {
        loading.SetActive(true);
        freshBtn.interactable = false;
    }

    public void FinishFresh()
    {
        loading.SetActive(false);
        freshBtn.interactable = true;
    }
}
