using UnityEngine;

/// <summary>
/// One reel: its cells and how it moves.
/// </summary>
public class SlotController
{
    public GameObject[] slotObjs;
    public float speed;
    public float calcuteTime;
    public bool isPlay;
    public bool isStop;
}
