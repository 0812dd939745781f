using System.Collections;
using UnityEngine;

/// <summary>
/// The start of the game, as the first scene has it: reads the configs, then the strings, then
/// logs in the way the player did last.
/// </summary>
public class GameStart : MonoBehaviour
{
    public float configsTimeout = 10f;

    IEnumerator Start()
    {
        DispatcherBehavior dispatcher = DispatcherBehavior.Instance;
        // The objects the phone's plugin sends its answers to by name.
        new GameObject("PurchaseCallback", typeof(PurchaseCallback));
        new GameObject("AndroidVerifyReceipt", typeof(AndroidVerifyReceipt));
        new GameObject("AndroidPermissionGranter", typeof(AndroidPermissionGranter));
        Log.PrintLog("reading configs", LogChannel.Normal);
        Configs.Instance.Read();
        float deadline = Time.time + configsTimeout;
        yield return new WaitUntil(() => Configs.Instance.isFinished || Time.time > deadline);
        if (!Configs.Instance.isFinished || !Configs.Instance.HasData)
        {
            Log.PrintLogError("the configs could not be read; the start stops here");
            yield break;
        }
        Log.PrintLog("configs read", LogChannel.Normal);
        LocalizeString.Instance.StartLocalization();
        yield return new WaitUntil(() => LocalizeString.Instance.isFinished);
        Log.PrintLog("strings read", LogChannel.Localization);
        Singleton<ActivityManager>.Instance.Init();
        Singleton<DailyTaskManager>.Instance.Init();
        VIPManager vip = VIPManager.Instance;
        VIPMenberShipManager membership = Singleton<VIPMenberShipManager>.Instance;
        SlotManager slots = Singleton<SlotManager>.Instance;
        LoginManager.Instance.StartLogin();
    }
}
