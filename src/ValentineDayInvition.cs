/*
 * A popup that fills its description with four localized lines in Awake and, when destroyed, runs
 * the callback handed to Execute, so the caller learns that it has closed.
 */
using UnityEngine;
using UnityEngine.UI;

using System;

public class ValentineDayInvition : MonoBehaviour, IPopup
{

	[SerializeField]
	private Text descTxt;

	private Button closeBtn;

	private Action callback;

	void Awake()
	{
		descTxt.text += LocalizeString.LocalizeStringKey("valentineDay_IsCome") + "\n";
		descTxt.text += LocalizeString.LocalizeStringKey("valentineDay_invitation") + "\n";
		descTxt.text += LocalizeString.LocalizeStringKey("valentineDay_receivedOneArrow") + "\n";
		descTxt.text += LocalizeString.LocalizeStringKey("valentineDay_shot");
	}

	public void Execute(Action callback)
	{
		this.callback = callback;
	}

	void OnDestroy()
	{
		if (callback != null)
		{
			callback();
		}
	}
}
