using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the popups as children of its own object: a view loaded for a PopupInfo, or a plain
/// message with a Text and its buttons, named after the popup.
/// </summary>
public class PopupsManager : MonoBehaviorSingleton<PopupsManager>
{
    public override void Init()
    {
    }

    /// <summary>
    /// Loads the view of the popup's type, except in the login scene for one that may not show
    /// there.
    /// </summary>
    public void Add(PopupInfo info)
    {
        if (!info.showInLogin && MonoBehaviorSingleton<SceneLoaderManager>.Instance.currentSceneName == "Login")
        {
            return;
        }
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

    public void Add(GameObject popup, PopupInfo info)
    {
        if (popup.name.EndsWith("(Clone)"))
        {
            popup.name = info.type.ToString();
        }
        popup.transform.SetParent(transform, false);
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
            Destroy(popup.gameObject);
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
