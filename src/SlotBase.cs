using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public delegate void StopSlotCallBack();

/// <summary>
/// The reels of a slot machine: reel cells built from slotCellPrefab under each node, one
/// SlotController a reel. Each frame a playing reel's cells move down at its speed and wrap to the
/// top; a stopped reel shows its rewardResult symbols on the rows. Once every reel of a spin has
/// stopped, FinishSlotHandle is called.
/// </summary>
public class SlotBase : MonoBehaviour
{
    public SlotController[] slots;
    public GameObject[,] objs;
    public GameObject slotCellPrefab;
    public Vector3[] coordinates;
    public int slotTypeNumber;
    public int slotListNumber;
    public float slotSpeed;
    public int autoTimes;
    public int current_autoTimes;
    public float rotationTime;
    public float showAwardTime;
    public float delayTime;
    public int current_showAwardControler;
    public int animationFinishTimes;
    public byte[,] rewardResult;
    public bool isRun;
    public bool isStartPlay;
    public PlaySlotResult delayData;
    public float[] startTimes;
    public float[] durationTimes;
    public float[] endTimes;
    public StopSlotCallBack FinishSlotHandle;

    /// <summary>
    /// How far a reel moves each second for a speed of 1.
    /// </summary>
    public const float distancePerSpeed = 10f;
    private Sprite[] cellSprites;
    private bool spinning;

    void Start()
    {
        Init();
    }

    protected virtual void Init()
    {
    }

    protected virtual IEnumerator PlaySlot()
    {
        yield break;
    }

    /// <summary>
    /// Gives the cells their sprites, cell j of each reel the sprite j.
    /// </summary>
    protected virtual void SetSprite(Sprite[] sprites)
    {
        for (int i = 0; i < slots.Length; i++)
        {
            for (int j = 0; j < slots[i].slotObjs.Length; j++)
            {
                slots[i].slotObjs[j].GetComponent<Image>().sprite = sprites[j % sprites.Length];
            }
        }
    }

    /// <summary>
    /// What a subclass adds to each frame's motion.
    /// </summary>
    protected virtual void OnUpDate()
    {
    }

    /// <summary>
    /// count positions from (x, y) up, one cell height and the space between apart.
    /// </summary>
    protected Vector3[] SetPos(float x, float y, int count, float cellWidth, float cellHeight, float space)
    {
        Vector3[] positions = new Vector3[count];
        for (int i = 0; i < count; i++)
        {
            positions[i] = new Vector3(x, y + i * (cellHeight + space), 0);
        }
        return positions;
    }

    protected Vector3[] SetPos(float x, int count, float cellWidth, float cellHeight)
    {
        return SetPos(x, 0, count, cellWidth, cellHeight, 0);
    }

    /// <summary>
    /// One controller a reel; a cell that passes bottom goes back up to top.
    /// </summary>
    protected void SetSlotController(int count, float speed, float top, float bottom)
    {
        slots = new SlotController[count];
        for (int i = 0; i < count; i++)
        {
            slots[i] = new SlotController();
            slots[i].speed = speed;
            slots[i].top = top;
            slots[i].bottom = bottom;
            slots[i].isStop = true;
        }
    }

    /// <summary>
    /// The wrap spans the cells' own positions, one step below the first.
    /// </summary>
    protected void SetSlotController(int count, float speed)
    {
        float step = coordinates.Length > 1 ? coordinates[1].y - coordinates[0].y : 1f;
        float bottom = coordinates[0].y - step;
        SetSlotController(count, speed, bottom + coordinates.Length * step, bottom);
    }

    protected void InitSlot(int listNumber, int typeNumber, Transform[] nodes, Sprite[] sprites, GameObject[,] objs, Vector3[] coordinates, SlotController[] slots)
    {
        cellSprites = sprites;
        for (int i = 0; i < listNumber; i++)
        {
            slots[i].slotObjs = new GameObject[typeNumber];
            for (int j = 0; j < typeNumber; j++)
            {
                GameObject cell = (GameObject)Instantiate(slotCellPrefab);
                cell.name = "SlotCell" + j;
                cell.transform.SetParent(nodes[i], false);
                cell.GetComponent<RectTransform>().anchoredPosition3D = coordinates[j];
                cell.GetComponent<Image>().sprite = sprites[j % sprites.Length];
                objs[i, j] = cell;
                slots[i].slotObjs[j] = cell;
            }
        }
    }

    /// <summary>
    /// Sets a reel going; the first reel of a spin starts the spin.
    /// </summary>
    protected void BeginSlot(SlotController slot, float speed)
    {
        if (!spinning)
        {
            spinning = true;
            foreach (SlotController s in slots)
            {
                s.isStop = false;
            }
        }
        slot.speed = speed;
        slot.calcuteTime = 0;
        slot.isStop = false;
        slot.isPlay = true;
    }

    void Update()
    {
        if (slots == null)
        {
            return;
        }
        foreach (SlotController slot in slots)
        {
            if (!slot.isPlay || slot.slotObjs == null)
            {
                continue;
            }
            foreach (GameObject cell in slot.slotObjs)
            {
                RectTransform rect = cell.GetComponent<RectTransform>();
                Vector3 pos = rect.anchoredPosition3D;
                pos.y -= slot.speed * distancePerSpeed * Time.deltaTime;
                if (pos.y < slot.bottom)
                {
                    pos.y += slot.top - slot.bottom;
                }
                rect.anchoredPosition3D = pos;
            }
        }
        OnUpDate();
        if (spinning && Array.TrueForAll(slots, slot => slot.isStop))
        {
            spinning = false;
            if (FinishSlotHandle != null)
            {
                FinishSlotHandle();
            }
        }
    }

    /// <summary>
    /// A stopped reel: the cells rewardResult names for it stand on the rows, the others follow.
    /// </summary>
    protected void CalcutePos(GameObject[] slotObjs, int index)
    {
        int rows = rewardResult.GetLength(1);
        int next = rows;
        bool[] placed = new bool[slotObjs.Length];
        for (int r = 0; r < rows; r++)
        {
            int cell = rewardResult[index, r];
            if (cell < slotObjs.Length && !placed[cell])
            {
                placed[cell] = true;
                slotObjs[cell].GetComponent<RectTransform>().anchoredPosition3D = coordinates[r];
            }
        }
        for (int j = 0; j < slotObjs.Length; j++)
        {
            if (!placed[j])
            {
                slotObjs[j].GetComponent<RectTransform>().anchoredPosition3D = coordinates[Math.Min(next++, coordinates.Length - 1)];
            }
        }
    }

    /// <summary>
    /// The blur of a spinning reel on or off.
    /// </summary>
    protected void MaterialManage(bool isBlur, Material material)
    {
        foreach (SlotController slot in slots)
        {
            foreach (GameObject cell in slot.slotObjs)
            {
                cell.GetComponent<Image>().material = isBlur ? material : null;
            }
        }
    }

    /// <summary>
    /// The server's symbols as cells: for each reel and row, a cell of its own that shows the
    /// symbol, else a free cell made to show it (a symbol no cell shows, or one twice on a reel).
    /// </summary>
    protected byte[,] GetNewList()
    {
        byte[,] cells = new byte[rewardResult.GetLength(0), rewardResult.GetLength(1)];
        for (int i = 0; i < cells.GetLength(0); i++)
        {
            GameObject[] reel = slots[i].slotObjs;
            bool[] taken = new bool[reel.Length];
            for (int r = 0; r < cells.GetLength(1); r++)
            {
                Sprite symbol = cellSprites[rewardResult[i, r] % cellSprites.Length];
                int cell = -1;
                for (int j = 0; j < reel.Length && cell < 0; j++)
                {
                    if (!taken[j] && reel[j].GetComponent<Image>().sprite == symbol)
                    {
                        cell = j;
                    }
                }
                if (cell < 0)
                {
                    cell = Array.IndexOf(taken, false);
                    reel[cell].GetComponent<Image>().sprite = symbol;
                }
                taken[cell] = true;
                cells[i, r] = (byte)cell;
            }
        }
        return cells;
    }
}
