/*
 * A ticket-count picker: a button toggles a list of select cells, and choosing a cell closes the
 * list and shows the chosen count, which is kept in ticketNum. Start shows 1 and points every
 * cell's ClickCallback at SelectTicket.
 */
using UnityEngine;
using UnityEngine.UI;

public class WhackAMoleSelectTicket : MonoBehaviour
{

    [SerializeField]
    GameObject selectView;

    [SerializeField]
    Text ticketNumText;

    [SerializeField]
    Button ticketSeletcBtn;


    [SerializeField]
    WhackAMoleSelectCell[] selectCells;

    public int ticketNum = 1;

	// Use this for initialization
	void Start ()
    {
        UpdateTick(1);

        foreach(var it in selectCells)
        {
            // Without this wiring, a cell's SelectTicket call would do nothing.
            it.ClickCallback = SelectTicket;
        }
	}
	
	public void ClickSelect()
    {
        if (selectView.activeSelf==true)
        {
            selectView.SetActive(false);
        }
        else
        {
            selectView.SetActive(true);
        }
    }

    public void SetSelectViewNotActive()
    {
        selectView.SetActive(false);
    }

    public void UpdateTick(int num)
    {
        this.ticketNum = num;
        // ticketNum and the label are always updated together.
        ticketNumText.text = num + string.Empty;
    }

    public void SelectTicket(int num)
    {
        selectView.SetActive(false);
        UpdateTick(num);
    }

    public void SetSelectBtnInteractable(bool b)
    {
        ticketSeletcBtn.interactable = b;
    }
}
