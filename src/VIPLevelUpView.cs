/*
 * Popup shown on a VIP level-up. It picks its text from validTime and type: permanent, days left,
 * or the message in context.
 */
using UnityEngine;
using UnityEngine.UI;
using Model;

public class VIPLevelUpView : PopupViewBasic
{
    [SerializeField]
    Image vipIcon;
    [SerializeField]
    Button okBtn;
    [SerializeField]
    Button closeBtn;
    [SerializeField]
    Text descTxt;

    public void Fresh(VipLevelUpInfo info)
    { 
        if (info != null)
        {
            ushort level = info.vipLevel;
            GameObjectUtility.LoadImgTextures(vipIcon, "vip" + level, "vipicon", gameObject);
            // A validTime of -1 takes priority over type.
            if (info.validTime == -1)    //永久激活
                descTxt.text = string.Format(LocalizeString.LocalizeStringKey("upgrade_vip_forever_notice"), level);
            else if (info.type == 1)
            {
                // The time difference is divided by 86400 and rounded up; 90000 gives 1.04, shown
                // as 2 days.
                int day = Mathf.CeilToInt((info.validTime - info.systemTime) / (float)(3600 * 24)); //天数
                descTxt.text = string.Format(LocalizeString.LocalizeStringKey("upgrade_vip_notice02"), day);
            }
            else if (info.type == 2)
            {
                descTxt.text = info.context;
            }
           
            
            // Listeners are added on each Fresh call, not cleared beforehand.
            okBtn.onClick.AddListener(Close);
            closeBtn.onClick.AddListener(Close);
        }
        else
            Close();
    }

    protected override void Close()
    {
        base.Close();
    }

}
