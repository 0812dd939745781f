/*
 * Sets the wait before each of the first three retries by the retry count: 0 before the first, 2
 * before the second and 4 before the third.
 */
using UnityEngine;

public class PHPLoginReconnect : Reconnect
{
    // 重写ResetReconnectInterval方法，用来设置三次重连时间
    protected override void ResetReconnectInterval()
    {
        switch (currentTime)
        {
            case 1:
                reconnectInterval = 0f;
            break;
            case 2:
                reconnectInterval = 2f;
                break;
            case 3:
                reconnectInterval = 4f;
                break;
        }
    }
}
