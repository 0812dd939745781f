/*
 * Moves a heart between sixteen numbered balloon positions and reacts to state and balloon updates
 * pushed by the ValentineDayManager singleton. Show picks the state: Normal starts a Move cycle
 * every four seconds, Stay tweens back to the start spot and then shows the hand hint, and Hide
 * turns the visuals off. Fresh stores the list of vanished balloons, and Move uses its size to
 * choose between random targets and the few balloons still left.
 */
using System.Collections.Generic;
using UnityEngine;
using Spine.Unity;
using UnityEngine.UI;

public class ValentineDayHeart : MonoBehaviour
{
	[SerializeField]
	private HandClickEffect handEffect;
	[SerializeField]
	private ValentineDayPos posArr;


	/// <summary>
	/// Setting a value above 2 wraps it to 0, so increments from the initial -1 yield 0, 1, 2, 0, 1
	/// and stay within the three entries leftThirdBalloons holds.
	/// </summary>
	public int SpecalIndex
	{
		get { return specalIndex; }
		private set
		{
			if (value > 2)
			{
				specalIndex = 0;
			}
			else
			{
				specalIndex = value;
			}
		}
	}
	/// <summary>
	/// Number (1..16) of the position the heart last headed to; it is 0 before the first move.
	/// </summary>
	private int index;
	private int specalIndex = -1;
	public List<int> leftThirdBalloons;

	private Vector3 originPos;

	[SerializeField]
	private ValentineHeartState state;
	[SerializeField]
	private float para = 1f;
	private float scalePara = 0.8f;
	[SerializeField]
	private iTween.EaseType itweenType;

	public List<byte> disappearBalloons;

	private void Awake()
	{
		Singleton<ValentineDayManager>.Instance.FreshHeartEvent += Show;
		Singleton<ValentineDayManager>.Instance.FreshBalloonEvent += Fresh;
		Singleton<ValentineDayManager>.Instance.ClickEvent += OnClick;
	}

	void Start()
	{
		// Captured here so the Stay state can tween back to where the heart started.
		originPos = gameObject.transform.position;
	}

	void OnClick(CupidChooseType type)
	{
		if (type == CupidChooseType.Heart)
		{
			handEffect.Show(false);
		}
	}
	void OnDestroy()
	{
		CancelInvoke();
		Singleton<ValentineDayManager>.Instance.FreshHeartEvent -= Show;
		Singleton<ValentineDayManager>.Instance.FreshBalloonEvent -= Fresh;
		Singleton<ValentineDayManager>.Instance.ClickEvent -= OnClick;
	}

	public void Fresh(List<byte> disappearBalloons)
	{
		if (disappearBalloons != null)
		{
			this.disappearBalloons = disappearBalloons;
			if (disappearBalloons.Count == 13)
			{
				leftThirdBalloons = new List<int>();
				// Collects positions 1..16 that have not vanished; with 13 distinct vanished
				// numbers in that range, three are left.
				for (int i = 1; i < 17; i++)
				{
					if (!disappearBalloons.Contains((byte) i))
					{
						leftThirdBalloons.Add(i);
					}
				}
			}
		}
	}

	public void Show(ValentineHeartState state)
	{
		// Stops the repeating Move and any running tween so the previous state's motion does not
		// carry into the new one.
		CancelInvoke();
		iTween.Stop(gameObject);
		handEffect.Show(false);
		this.state = state;
		switch (state)
		{
			case ValentineHeartState.Hide:
				GetComponent<SkeletonGraphic>().enabled = false;
				GetComponentInChildren<Image>().enabled = false;
				gameObject.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
				break;
			case ValentineHeartState.Normal:
				GetComponentInChildren<Image>().enabled = true;
				GetComponent<SkeletonGraphic>().enabled = true;
				// The first Move runs immediately, then again every 4 seconds.
				InvokeRepeating("Move", 0f, 4f);
				break;
			case ValentineHeartState.Stay:
				GetComponentInChildren<Image>().enabled = true;
				GetComponent<SkeletonGraphic>().enabled = true;
				StayCenten();
				break;

		}
	}

	private void ShowHand()
	{
		// Runs as the tween's oncomplete and checks the state again, since it may have changed
		// while the heart was moving.
		if (state == ValentineHeartState.Stay)
		{
			handEffect.Show(true);
		}
	}

	private void Move()
	{
		if (disappearBalloons != null)
		{
			if (disappearBalloons.Count < 13)
			{
				RandomMove();
			}
			else if (disappearBalloons.Count == 13)
			{
				// With 13 balloons gone, the heart cycles through the three remaining ones in
				// order.
				SpecalIndex++;
				int i = leftThirdBalloons[SpecalIndex];
				Move(i);
			}
			else if (disappearBalloons.Count == 14)
			{
				// Heads to the first remaining balloon other than the current one, so with two
				// left the heart alternates between them.
				for (int i = 1; i < 17; i++)
				{
					if (!disappearBalloons.Contains((byte) i) && index != i)
					{
						Move(i);
						break;
					}
				}
			}
			else if (disappearBalloons.Count == 15)
			{
				for (int i = 1; i < 17; i++)
				{
					if (!disappearBalloons.Contains((byte) i))
					{
						Move(i);
						break;
					}
				}
			}
		}
		else
		{
			RandomMove();
		}
	}

	private void RandomMove()
	{
		// The upper bound is exclusive, giving 1..16. The method retries recursively until it
		// draws a position that differs from the current one and has not vanished.
		int randomIndex = Random.Range(1, 17);
		if (index != randomIndex && !disappearBalloons.Contains((byte)randomIndex))
		{
			index = randomIndex;
			// Duration scales with distance, so speed stays constant: distance 2 with para 1.5
			// gives a 3-second move. The targets are zero-based, hence index - 1.
			float time = Vector3.Distance(gameObject.transform.position, posArr.clickTargetArr[index - 1].transform.position) * para;
			iTween.MoveTo(gameObject, iTween.Hash("position", posArr.clickTargetArr[index - 1].transform.position, "time", time, "islocal", false, "easetype", itweenType));
		}
		else
			RandomMove();
	}

	private void Move(int value)
	{
		index = value;
		float time = Vector3.Distance(gameObject.transform.position, posArr.clickTargetArr[index - 1].transform.position) * para;
		iTween.MoveTo(gameObject, iTween.Hash("position", posArr.clickTargetArr[index - 1].transform.position, "time", time, "islocal", false, "easetype", itweenType));
	}

	public void StayCenten()
	{
		float time = Vector3.Distance(gameObject.transform.position, originPos) * para;
		iTween.MoveTo(gameObject, iTween.Hash("position", originPos, "time", time, "islocal", false, "easetype", itweenType, "oncomplete", "ShowHand"));
	}
}
