using System;
using UnityEngine;
using UnityEngine.UI;

namespace PokerSlot
{
    /// <summary>
    /// The free-spin summary on its placeholder: the spins played and the bonus won; a tap closes it.
    /// </summary>
    public class BigSlotSummary : MonoBehaviour
    {
        public void SetValue(string times, ulong bonus, Action closeCallback)
        {
            GetComponentInChildren<Text>().text = times + "\n" + NumberFormatter.ValueToStringAddCommaMoney(bonus);
            Button button = GetComponent<Button>() ?? gameObject.AddComponent<Button>();
            button.onClick.AddListener(() => closeCallback());
        }
    }
}
