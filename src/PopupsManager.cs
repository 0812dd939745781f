using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the popups as children of its own object. A queued PopupInfo waits its turn: one queued
/// popup at a time, and only in a scene it may show in; then the loader of its type makes its view.
/// Message popups (a Text and buttons) show at once.
/// </summary>
public class PopupsManager : MonoBehaviorSingleton<PopupsManager>
{
    private List<PopupInfo> queue = new List<PopupInfo>();
    private PopupInfo loading;
    private GameObject current;

    public override void Init()
    {
    }

    public void Add(PopupInfo info)
    {
        if (info.isQueue)
        {
            queue.Add(info);
        }
        else
        {
            Load(info);
        }
    }

    private static bool CanShow(PopupInfo info)
    {
        return info.showInLogin || MonoBehaviorSingleton<SceneLoaderManager>.Instance.currentSceneName != "Login";
    }

    private void Load(PopupInfo info)
    {
        switch (info.type)
        {
            case PopupType.CommonActivity:
                Singleton<ActivityManager>.Instance.ShowCommonActivitys(info);
                break;
            case PopupType.HavntActivityTip:
                Singleton<ActivityManager>.Instance.havntActivity(info);
                break;
            case PopupType.OpenBoxFx:
                OpenBoxFx.ShowOpenBoxFxView(info);
                break;
        }
    }

    void Update()
    {
        if (loading != null || current != null)
        {
            return;
        }
        PopupInfo next = queue.Find(CanShow);
        if (next != null)
        {
            queue.Remove(next);
            loading = next;
            Load(next);
        }
    }

    /// <summary>
    /// Puts a popup's view on screen, named after its type.
    /// </summary>
    public void Add(GameObject popup, PopupInfo info)
    {
        if (popup.name.EndsWith("(Clone)"))
        {
            popup.name = info.type.ToString();
        }
        popup.transform.SetParent(transform, false);
        IPopup view = popup.GetComponent<IPopup>();
        if (view != null)
        {
            view.Execute(() => Log.PrintLog("popup closed: " + info.type, LogChannel.Normal));
        }
        if (info == loading)
        {
            loading = null;
            current = popup;
        }
    }

    public void Remove(GameObject popup)
    {
        if (popup != null)
        {
            Destroy(popup);
        }
    }

    public void Remove(string name)
    {
        Transform popup = transform.Find(name);
        if (popup != null)
        {
            DestroyImmediate(popup.gameObject);
        }
    }

    /// <summary>
    /// A message popup: a Text with the message (and a Title when given), and a Button for each
    /// label, named Left, Right or Ok, that closes the popup and tells onButton which it was.
    /// </summary>
    public GameObject ShowMessage(string name, string message, string title = null, Action<ButtonIndex> onButton = null, params KeyValuePair<ButtonIndex, string>[] buttons)
    {
        GameObject popup = new GameObject(name);
        popup.transform.SetParent(transform, false);
        AddText(popup, "Text", message);
        if (!string.IsNullOrEmpty(title))
        {
            AddText(popup, "Title", title);
        }
        foreach (KeyValuePair<ButtonIndex, string> button in buttons)
        {
            ButtonIndex index = button.Key;
            GameObject buttonObj = AddText(popup, index.ToString(), button.Value).gameObject;
            buttonObj.AddComponent<Button>().onClick.AddListener(() =>
            {
                Remove(popup);
                if (onButton != null)
                {
                    onButton(index);
                }
            });
        }
        return popup;
    }

    private static Text AddText(GameObject parent, string name, string text)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        Text label = go.AddComponent<Text>();
        label.text = text;
        return label;
    }
}
