using System;
using System.Collections;
using UnityEngine;

public delegate void StopSlotCallBack();

/// <summary>
/// The reels of a slot machine: reel cells built from slotCellPrefab under each node, one
/// SlotController a reel, moved each frame at their speed.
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

    protected virtual void Init()
    {
        throw new NotImplementedException("The room slot machine");
    }

    protected virtual IEnumerator PlaySlot()
    {
        throw new NotImplementedException("The room slot machine");
    }

    protected virtual void SetSprite(Sprite[] sprites)
    {
        throw new NotImplementedException("The room slot machine");
    }

    protected virtual void OnUpDate()
    {
        throw new NotImplementedException("The room slot machine");
    }

    protected Vector3[] SetPos(float x, float y, int count, float cellWidth, float cellHeight, float space)
    {
        throw new NotImplementedException("The room slot machine");
    }

    protected Vector3[] SetPos(float x, int count, float cellWidth, float cellHeight)
    {
        throw new NotImplementedException("The room slot machine");
    }

    protected void SetSlotController(int count, float speed, float top, float bottom)
    {
        throw new NotImplementedException("The room slot machine");
    }

    protected void SetSlotController(int count, float speed)
    {
        throw new NotImplementedException("The room slot machine");
    }

    protected void InitSlot(int listNumber, int typeNumber, Transform[] nodes, Sprite[] sprites, GameObject[,] objs, Vector3[] coordinates, SlotController[] slots)
    {
        throw new NotImplementedException("The room slot machine");
    }

    protected void BeginSlot(SlotController slot, float speed)
    {
        throw new NotImplementedException("The room slot machine");
    }

    protected void CalcutePos(GameObject[] slotObjs, int index)
    {
        throw new NotImplementedException("The room slot machine");
    }

    protected void MaterialManage(bool isBlur, Material material)
    {
        throw new NotImplementedException("The room slot machine");
    }

    protected byte[,] GetNewList()
    {
        throw new NotImplementedException("The room slot machine");
    }
}
