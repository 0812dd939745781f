using System;
using Model;

/// <summary>
/// The player's VIP level and the VIP head animation flag.
/// </summary>
public class VIPMenberShipManager : Singleton<VIPMenberShipManager>
{
    public Action<byte> vipFlagChangedHandler;
    public VipFlagInfo VipFlag = new VipFlagInfo();

    public static string ShowLevel(ushort level)
    {
        throw new NotImplementedException("VIP: privileges, VIP cards, level, flag and the VIP screens");
    }

    public void SetVIPFlagInfo(byte flag)
    {
        throw new NotImplementedException("VIP: privileges, VIP cards, level, flag and the VIP screens");
    }

    public void OpenVIP()
    {
        throw new NotImplementedException("VIP: privileges, VIP cards, level, flag and the VIP screens");
    }
}
