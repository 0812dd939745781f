using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One line of the room slot's pay rules: up to three symbols and the pay.
/// </summary>
public class SlotRuleCell : MonoBehaviour
{
    public Image image01;
    public Image image02;
    public Image image03;
    public Text payTxt;

    public void Set(Sprite sprite1, Sprite sprite2, Sprite sprite3, string pay)
    {
        throw new NotImplementedException("The room slot machine");
    }

    public void Set(Sprite sprite1, Sprite sprite2, Sprite sprite3, string pay, string text2, string text3)
    {
        throw new NotImplementedException("The room slot machine");
    }

    public void Set(string pay)
    {
        throw new NotImplementedException("The room slot machine");
    }
}
