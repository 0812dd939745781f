using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One line of the room slot's pay rules: up to three symbols and what they pay.
/// </summary>
public class SlotRuleCell : MonoBehaviour
{
    public Image image01;
    public Image image02;
    public Image image03;
    public Text payTxt;

    public void Set(Sprite sprite1, Sprite sprite2, Sprite sprite3, string pay)
    {
        image01.sprite = sprite1;
        image02.sprite = sprite2;
        image03.sprite = sprite3;
        payTxt.text = pay;
    }

    /// <summary>
    /// A line where the missing symbols (the empty texts) can be any.
    /// </summary>
    public void Set(Sprite sprite1, Sprite sprite2, Sprite sprite3, string pay, string text2, string text3)
    {
        Set(sprite1, sprite2, sprite3, pay);
    }

    public void Set(string pay)
    {
        payTxt.text = pay;
    }
}
