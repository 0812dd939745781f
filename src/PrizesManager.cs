using System;
using System.Collections;
using System.Collections.Generic;
using Model;

/// <summary>
/// Prize lists and the prize popup.
/// </summary>
public class PrizesManager : Singleton<PrizesManager>
{
    /// <summary>
    /// The prizes of an award: one item of the award's object type with its id (for chips and
    /// coins the id is the amount).
    /// </summary>
    public List<PrizeItem> PrizesAwardTypeAndID(int awardType, int id, bool isShow = true)
    {
        PrizeItem item = new PrizeItem((Config.ObjectType)awardType, 1);
        item.tid = id;
        return new List<PrizeItem> { item };
    }

    /// <summary>
    /// The prizes as one text, as ActivityManager writes an award.
    /// </summary>
    public string GetPrizesContents(List<PrizeItem> prizeItems)
    {
        List<string> texts = new List<string>();
        foreach (PrizeItem item in prizeItems)
        {
            texts.Add(Singleton<ActivityManager>.Instance.ParseAwardType((int)item.objectType, item.tid, item.tid == 0 ? (int)item.amount : item.tid * (int)item.amount));
        }
        return string.Join(",", texts.ToArray());
    }

    /// <summary>
    /// The prize popup: the title, the message (the prizes when there is none) and an OK that
    /// runs the close callback.
    /// </summary>
    public void ShowPrizesView(PrizesInfo info)
    {
        string contents = string.IsNullOrEmpty(info.contents) ? GetPrizesContents(info.prizeItems) : info.contents;
        MonoBehaviorSingleton<PopupsManager>.Instance.ShowMessage("PrizesView", contents, info.title, index =>
        {
            if (info.closeCallback != null)
            {
                info.closeCallback();
            }
        }, new KeyValuePair<ButtonIndex, string>(ButtonIndex.Ok, LocalizeString.LocalizeStringKey("OK")));
    }

    /// <summary>
    /// An event's ranking award in an ActivityEnd JSON: under the event's key, its rank and its
    /// bonus in chips, shown as a prize.
    /// </summary>
    public void ShowRankAward(IDictionary data, string eventKey, string titleKey, string messageKey)
    {
        if (!data.Contains(eventKey))
        {
            return;
        }
        IDictionary award = (IDictionary)data[eventKey];
        int rank = Convert.ToInt32(Convert.ToString(award["rank"]));
        long bonus = Convert.ToInt64(Convert.ToString(award["bonus"]));
        List<PrizeItem> items = new List<PrizeItem> { new PrizeItem(Config.ObjectType.kObjectTypeChip, bonus) };
        string message = string.Format(LocalizeString.LocalizeStringKey(messageKey), rank, NumberFormatter.ValueToStringAddCommaMoney((ulong)bonus, true));
        ShowPrizesView(new PrizesInfo(LocalizeString.LocalizeStringKey(titleKey), items, message, string.Empty));
    }
}
