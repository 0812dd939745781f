using UnityEngine;

/// <summary>
/// One reel: its cells, how fast it moves, and where its cells wrap from bottom to top.
/// </summary>
public class SlotController
{
    public GameObject[] slotObjs;
    public float speed;
    public float calcuteTime;
    public bool isPlay;
    public bool isStop;
    public float top;
    public float bottom;
}
