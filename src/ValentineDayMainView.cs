/*
 * Main Valentine's Day screen showing the progress bar, arrow count, activity time, VIP-only badge
 * and heart effects, driven by ValentineDayManager events that Awake subscribes to. Awake also
 * preloads the VIP and heart burst effects, hidden under their nodes, and the matching Boom events
 * reveal them later. Start waits one frame, then starts the refresh effect and tells the manager
 * the view is open. The refresh effect's FreshEvent requests activity info, and the resulting VIP
 * update ends the refresh.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using Spine.Unity;

public class ValentineDayMainView : MonoBehaviour
{
	[SerializeField]
	private Image slider;
	[SerializeField]
	private Text sliderTxt;
	[SerializeField]
	private Text arrowNumTxt;
	[SerializeField]
	private Text activityTxt;
	[SerializeField]
	private Image titleImg;
	[SerializeField]
	private GameObject heartObj;
	[SerializeField]
	private GameObject vipOnlyObj;
	[SerializeField]
	private Button processBtn;
	[SerializeField]
	private HandClickEffect handEffect;
	[SerializeField]
	private GameObject balloonsObj;

	[SerializeField]
	private FixTipMessage tip;

	private GameObject fxProcess;

	private GameObject vipBoomEffect;

	[SerializeField] private EasterBoxFreshControl effect;

	private string titleImgAssetsName = "ValentineDayTitle";
	private string imgBundleName = "valentinedaytitle";
	private string effectAsset = "fx_jindutiao";

	private GameObject heartBoomEffect;

	void Awake()
	{
		effect.FreshEvent += RequireInfo;
		GameObjectUtility.LoadImgTextures(titleImg, titleImgAssetsName, imgBundleName, this, true);
		Singleton<ValentineDayManager>.Instance.vipOnlyBoomEvent += VipOnlyBoom;
		Singleton<ValentineDayManager>.Instance.heartBoomEvent += HeartBoom;
		Singleton<ValentineDayManager>.Instance.FreshVipOnlyEvent += ShowVipOnly;
		Singleton<ValentineDayManager>.Instance.FreshArrowNumEvent += ShowArrow;
		Singleton<ValentineDayManager>.Instance.FreshActivityTimeEvent += ShowActivityTime;
		Singleton<ValentineDayManager>.Instance.FreshProcessEvent += FreshProcess;
		processBtn.onClick.AddListener(OpenArrow);

		MonoBehaviorSingleton<AssetManager>.Instance.LoadAssetBundleInParentNode("fx_viponly", "fx_viponly", vipOnlyObj.transform, false, FinishLoadVipEffect);
		MonoBehaviorSingleton<AssetManager>.Instance.LoadAssetBundleInParentNode("fx_xinbao", "fx_xinbao", heartObj.transform, false, FinishLoadHeartEffect);
	}

	void Start()
	{
		StartCoroutine(DelayOpen());
	}

	IEnumerator DelayOpen()
	{
		yield return null;
		// Destroyed Unity objects compare false, so nothing starts if the view was closed during
		// the waited frame.
		if (gameObject)
		{
			effect.ExcuteLoad();
			Singleton<ValentineDayManager>.Instance.OpenMainView();
		}
	}
	void RequireInfo()
	{
		Singleton<ValentineDayManager>.Instance.SendRequestActivityInfo();
	}

	void ShowVipOnly(bool isShow)
	{
		if (effect != null)
		{
			effect.FinishFresh();
		}

		FreshActivityTime();
		vipOnlyObj.GetComponent<SkeletonGraphic>().enabled = isShow;
		vipOnlyObj.GetComponentInChildren<Image>().enabled = isShow;
	}

	void OpenArrow()
	{
		// fillAmount reaches 1 only after FreshProcess receives 100 or more, because Image clamps
		// fillAmount to 0..1.
		if (slider.fillAmount == 1)
		{
			handEffect.Show(false);
			Singleton<ValentineDayManager>.Instance.OpenChooseArrow();
		}
		else
		{
			// On full-display screens the hint sits 100 units higher (y -216 instead of -316).
			if (AdapterBase.IsIPhoneX||AdapterBase.IsAndroidFullDisplay)
			{
				tip.Fresh(LocalizeString.LocalizeStringKey("valentineDay_howToGetArrow"), new Vector3(-304f, -216, 0f));
			}
			else
			{
				tip.Fresh(LocalizeString.LocalizeStringKey("valentineDay_howToGetArrow"), new Vector3(-304f, -316, 0f));
			}
			
		}
	}

	void ShowArrow(int num)
	{
		arrowNumTxt.text = num.ToString();
	}

	void ShowActivityTime(string src)
	{
		activityTxt.text = src;
	}

	void OnDestroy()
	{
		Singleton<ValentineDayManager>.Instance.vipOnlyBoomEvent -= VipOnlyBoom;
		Singleton<ValentineDayManager>.Instance.heartBoomEvent -= HeartBoom;
		Singleton<ValentineDayManager>.Instance.FreshVipOnlyEvent -= ShowVipOnly;
		Singleton<ValentineDayManager>.Instance.FreshArrowNumEvent -= ShowArrow;
		Singleton<ValentineDayManager>.Instance.FreshActivityTimeEvent -= ShowActivityTime;
		Singleton<ValentineDayManager>.Instance.FreshProcessEvent -= FreshProcess;
		// Tells the manager the view is gone after its handlers have been removed.
		Singleton<ValentineDayManager>.Instance.CloseMainView();
	}

	/// <summary>
	/// Waits a frame before loading and passes no completion callback, so the copy loaded here is
	/// not cached in the effect fields.
	/// </summary>
	private IEnumerator OnBoom(string assetName,string bundleName,Transform node)
	{
		yield return null;
		MonoBehaviorSingleton<AssetManager>.Instance.LoadAssetBundleInParentNode(assetName, bundleName, node, false, null);
	}

	void VipOnlyBoom()
	{
		// Reuses the preloaded effect. If that load has not finished yet, a separate copy is
		// loaded instead.
		if (vipBoomEffect != null)
		{
			vipBoomEffect.SetActive(true);
		}
		else
		{
			StartCoroutine(OnBoom("fx_viponly", "fx_viponly", vipOnlyObj.transform));
		}
	}

	void FinishLoadVipEffect(GameObject obj)
	{
		// The first load is kept hidden until VipOnlyBoom. A later load arriving here only
		// re-shows the cached one.
		if (vipBoomEffect == null)
		{
			vipBoomEffect = obj;
			vipBoomEffect.SetActive(false);
		}
		else
		{
			vipBoomEffect.SetActive(true);
		}
	}

	void FinishLoadHeartEffect(GameObject obj)
	{
		// Same caching rule as the VIP effect: the first load is stored hidden, and later arrivals
		// re-show it.
		if (heartBoomEffect == null)
		{
			heartBoomEffect=obj;
			heartBoomEffect.SetActive(false);
		}
		else
		{
			heartBoomEffect.SetActive(true);
		}
	}

	void HeartBoom()
	{
		if (heartBoomEffect != null)
		{
			heartBoomEffect.SetActive(true);
		}
		else
		{
			StartCoroutine(OnBoom("fx_xinbao", "fx_xinbao", heartObj.transform));
		}
	}

	public void FreshActivityTime()
	{
		activityTxt.text = Singleton<ValentineDayManager>.Instance.ShowActivityTime();
	}

	public void FreshProcess(float value)
	{
		// Takes a percentage: 75 gives fillAmount 0.75 and its percent text, and 120 still shows a
		// full bar.
		float val = value / 100;
		slider.fillAmount = val;
		sliderTxt.text = NumberFormatter.ValueToStringWithPercent(val);
		if (value >= 100)
		{
			handEffect.Show(true);

			// Shows the cached glow, or loads it under the slider the first time progress reaches
			// 100.
			if (fxProcess)
			{
				ShowEffect(true);
			}
			else
			{
				MonoBehaviorSingleton<AssetManager>.Instance.LoadAssetBundleInParentNode(effectAsset, effectAsset, slider.transform, false, FinishLoadEffect);
			}
		}
		else
		{
			// Below 100, both the hand hint and the glow are hidden.
			handEffect.Show(false);
			ShowEffect(false);
		}
	}

	void FinishLoadEffect(GameObject obj)
	{
		// A load that another refresh started before this one finished is not kept twice.
		if (fxProcess)
			Destroy(obj);
		else
			fxProcess = obj;
	}

	void ShowEffect(bool isShow)
	{
		if (fxProcess)
		{
			fxProcess.SetActive(isShow);
		}
	}

	/// <summary>
	/// Same display as ShowArrow, but takes an unsigned count passed in directly.
	/// </summary>
	public void FreshArrow(uint num)
	{
		arrowNumTxt.text = num.ToString();
	}
}
