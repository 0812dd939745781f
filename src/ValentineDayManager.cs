/*
 * Runs the cupid event's client side over the socket. Every reply to StateCommand replaces state,
 * but the main view is refreshed only while isMainViewOpen is set. OpenMainView sets that flag
 * before it asks for the state, so the first reply fills the view. A shot sends ShootCommand, and
 * its reply first raises the hit events and then asks for the state again.
 */
using System;
using System.Collections.Generic;
using Model;
using UnityEngine;

/// <summary>
/// The Valentine's Day (cupid) event over the socket: the event's state (16800) fills the open
/// main view through its events; choosing where to shoot an arrow (16801) is answered with what
/// was hit, then the state again.
/// </summary>
public class ValentineDayManager : Singleton<ValentineDayManager>
{
    public const ushort StateCommand = 16800;
    public const ushort ShootCommand = 16801;

    /// <summary>
    /// Static, so it is shared by every user of the type and not tied to the singleton instance.
    /// </summary>
    public static bool isActivityValid;

    public event Action<bool> FreshVipOnlyEvent;
    public event Action<int> FreshArrowNumEvent;
    public event Action<string> FreshActivityTimeEvent;
    public event Action<float> FreshProcessEvent;
    public event Action vipOnlyBoomEvent;
    public event Action heartBoomEvent;
    public event Action<ValentineHeartState> FreshHeartEvent;
    public event Action<List<byte>> FreshBalloonEvent;
    public event Action<CupidChooseType> ClickEvent;

    /// <summary>
    /// Set by OpenMainView and cleared by CloseMainView. The state still updates while the view is
    /// closed.
    /// </summary>
    public bool isMainViewOpen;
    public ValentineDayState state;

    public ValentineDayManager()
    {
        Singleton<PacketDataManager>.Instance.SocketDataDecodeCompleteMethod += SocketDataDecodeCompleted;
    }

    public void SocketDataDecodeCompleted(ushort cmd, object objectStruct)
    {
        if (cmd == StateCommand)
        {
            ValentineDayState old = state;
            state = (ValentineDayState)objectStruct;
            // Fires only when vipOnly turns from false to true between two states. The first state
            // received never fires it, because old is null then.
            if (old != null && !old.vipOnly && state.vipOnly && vipOnlyBoomEvent != null)
            {
                vipOnlyBoomEvent();
            }
            if (!isMainViewOpen)
            {
                return;
            }
            // The Fresh events run in this fixed order, arrows first and vip-only last.
            Raise(FreshArrowNumEvent, state.arrows);
            Raise(FreshActivityTimeEvent, ShowActivityTime());
            Raise(FreshProcessEvent, (float)state.progress);
            Raise(FreshBalloonEvent, state.disappearBalloons);
            Raise(FreshHeartEvent, (ValentineHeartState)state.heartState);
            Raise(FreshVipOnlyEvent, state.vipOnly);
        }
        else if (cmd == ShootCommand)
        {
            // The shot reply is read as a ValentineDayState, and its heartState byte gives what
            // was hit.
            CupidChooseType hit = (CupidChooseType)((ValentineDayState)objectStruct).heartState;
            Raise(ClickEvent, hit);
            if (hit == CupidChooseType.Heart && heartBoomEvent != null)
            {
                heartBoomEvent();
            }
            // Asking again brings a new state. That reply refreshes the view only if it is still
            // open.
            SendRequestActivityInfo();
        }
    }

    private static void Raise<T>(Action<T> handler, T value)
    {
        if (handler != null)
        {
            handler(value);
        }
    }

    public void OpenMainView()
    {
        isMainViewOpen = true;
        SendRequestActivityInfo();
    }

    public void CloseMainView()
    {
        isMainViewOpen = false;
    }

    public void SendRequestActivityInfo()
    {
        // The state request has an empty body.
        MonoBehaviorSingleton<SocketManager>.Instance.SendPacket(SocketCode.BuildPacket(StateCommand, new ByteBuffer()));
    }

    /// <summary>
    /// Asks where to shoot the arrow: the heart or a balloon.
    /// </summary>
    public void OpenChooseArrow()
    {
        MonoBehaviorSingleton<PopupsManager>.Instance.ShowMessage("ChooseArrow", LocalizeString.LocalizeStringKey("valentineDay_shot"), null, index =>
        {
            ByteBuffer body = new ByteBuffer();
            // Only the Left button sends Heart. Any other index the popup passes back sends
            // Balloon.
            body.WriteByte(index == ButtonIndex.Left ? (byte)CupidChooseType.Heart : (byte)CupidChooseType.Balloon);
            MonoBehaviorSingleton<SocketManager>.Instance.SendPacket(SocketCode.BuildPacket(ShootCommand, body));
        }, new KeyValuePair<ButtonIndex, string>(ButtonIndex.Left, CupidChooseType.Heart.ToString()),
           new KeyValuePair<ButtonIndex, string>(ButtonIndex.Right, CupidChooseType.Balloon.ToString()));
    }

    /// <summary>
    /// The event's start and end in the region's format.
    /// </summary>
    public string ShowActivityTime()
    {
        if (state == null)
        {
            // Empty until the first state has arrived.
            return string.Empty;
        }
        return LocalizeTime.TimeFormatYMDHM(state.startTime) + " - " + LocalizeTime.TimeFormatYMDHM(state.endTime);
    }
}
