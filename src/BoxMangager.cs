/*
 * Builds one- and two-button message boxes by forwarding to PopupsManager.ShowMessage under the
 * name of the popup type. The shorter overloads fill in localized labels, a missing right callback
 * or the normal dismiss type, then chain to a fuller overload. Only the two fullest overloads
 * build the box.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Message boxes with one or two buttons, shown through the popup manager under the popup's type.
/// </summary>
public class BoxMangager : Singleton<BoxMangager>
{
    public void CreateConfirmBox(string content, string title, bool isQueue, PopupType type, ConfirmationBox.TouchBoxButton callback)
    {
        // The left button shows the localized dialog_cancel text and the right button the
        // localized OK text.
        CreateConfirmBox(content, title, LocalizeString.LocalizeStringKey("dialog_cancel"), LocalizeString.LocalizeStringKey("OK"), isQueue, type, callback);
    }

    public void CreateConfirmBox(string content, string title, string left, string right, bool isQueue, PopupType type, ConfirmationBox.TouchBoxButton callback)
    {
        CreateConfirmBox(content, title, left, right, isQueue, type, callback, null);
    }

    /// <summary>
    /// Each callback hears the button pressed and checks which one it was.
    /// </summary>
    public void CreateConfirmBox(string content, string title, string left, string right, bool isQueue, PopupType type, ConfirmationBox.TouchBoxButton leftCallback, ConfirmationBox.TouchBoxButton rightCallback)
    {
        // Each callback receives type.ToString(), which is the same name the popup is shown under.
        MonoBehaviorSingleton<PopupsManager>.Instance.ShowMessage(type.ToString(), content, title, index =>
        {
            // When both callbacks are set, the left one runs before the right one, and a null one
            // is skipped.
            if (leftCallback != null)
            {
                leftCallback(type.ToString(), index);
            }
            if (rightCallback != null)
            {
                rightCallback(type.ToString(), index);
            }
        }, new KeyValuePair<ButtonIndex, string>(ButtonIndex.Left, left), new KeyValuePair<ButtonIndex, string>(ButtonIndex.Right, right));
    }

    public void CreateConfirmBoxOneOkButton(string content, string title, bool isQueue, PopupType type, ConfirmationBox.TouchBoxButton callback)
    {
        CreateConfirmBoxOneOkButton(content, title, isQueue, type, PopupInfo.DimissType.kDimissTypeNormal, callback);
    }

    public void CreateConfirmBoxOneOkButton(string content, string title, bool isQueue, PopupType type, PopupInfo.DimissType dimissType, ConfirmationBox.TouchBoxButton callback)
    {
        // Offers a single Ok button labelled with the localized OK text; a null callback makes the
        // press do nothing.
        MonoBehaviorSingleton<PopupsManager>.Instance.ShowMessage(type.ToString(), content, title, index =>
        {
            if (callback != null)
            {
                callback(type.ToString(), index);
            }
        }, new KeyValuePair<ButtonIndex, string>(ButtonIndex.Ok, LocalizeString.LocalizeStringKey("OK")));
    }
}
