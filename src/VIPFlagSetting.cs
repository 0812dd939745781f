/*
 * Toggle button for the VIP flag. A local bool mirrors the manager's value through its change
 * event, and a click sends the flipped value to the manager.
 */
using UnityEngine;
using UnityEngine.UI;
using Model;

/// <summary>
/// VIP头像转动设置界面
/// </summary>
public class VIPFlagSetting : MonoBehaviour
{
    [SerializeField]
    Button flagBtn;
    [SerializeField]
    Sprite openSprite;
    [SerializeField]
    Sprite closeSprite;


    bool flag;
    void Start()
    {
        Singleton<VIPMenberShipManager>.Instance.vipFlagChangedHandler += FreshVIPFlag;
        FreshVIPFlag(Singleton<VIPMenberShipManager>.Instance.VipFlag.flag);
        flagBtn.onClick.AddListener(OnChanged);
    }

    private void FreshVIPFlag(byte bFlag)
    {
        // Values other than 0 or 1 change neither the sprite nor the local flag.
        if (bFlag == 0)
        {
            flagBtn.image.sprite = openSprite;
            flag = false;
        }
        else if (bFlag == 1)
        {
            flagBtn.image.sprite = closeSprite;
            flag = true;
        }
    }

    void OnDestroy()
    {
        Singleton<VIPMenberShipManager>.Instance.vipFlagChangedHandler -= FreshVIPFlag;
    }

    private void OnChanged()
    {
        // Only the local bool flips here; the sprite changes once the manager raises its change
        // event with the new value.
        flag = !flag;

        if (flag)
        {
            //开启
            Singleton<VIPMenberShipManager>.Instance.SetVIPFlagInfo(1);
        }
        else
        {
            //关闭
            Singleton<VIPMenberShipManager>.Instance.SetVIPFlagInfo(0);
        }
    }
}
