using System;
using System.Collections.Generic;
using Model;

/// <summary>
/// A prize popup: title, prizes, message and what runs when it closes.
/// </summary>
public class PrizesInfo
{
    public string title;
    public List<PrizeItem> prizeItems;
    public string contents;
    public string buttonText;
    public Action closeCallback;

    public PrizesInfo(string title, List<PrizeItem> prizeItems, string contents, string buttonText, Action closeCallback = null)
    {
        this.title = title;
        this.prizeItems = prizeItems;
        this.contents = contents;
        this.buttonText = buttonText;
        this.closeCallback = closeCallback;
    }
}
