/*
 * A ticket-choice entry that tints its two texts while pressed and reports its number through
 * ClickCallback.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System;
using UnityEngine.UI;

public class WhackAMoleSelectCell : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{

    Color32 normalColor = new Color32(254, 253, 218, 255);
    Color32 clickColor = new Color32(195, 187, 53, 255);

    [SerializeField]
    Text ticketNumText;

    [SerializeField]
    Text ticketText;

	void Start ()
    {
        
	}

    public Action<int> ClickCallback;
    /// <summary>
    /// Forwards num to ClickCallback, and does nothing when no callback is assigned.
    /// </summary>
    public void SelectTicket(int num)
    {
        if(ClickCallback != null)
        {
            ClickCallback(num);
        }
    }

    /// <summary>
    /// Both texts take clickColor while pressed and return to normalColor on release.
    /// </summary>
    public void OnPointerDown(PointerEventData eventData)
    {
        ticketNumText.color = clickColor;
        ticketText.color = clickColor;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        ticketNumText.color = normalColor;
        ticketText.color = normalColor;
    }
}
