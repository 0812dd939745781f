/*
 * Defines the serializable local account store: a tourist player plus a list of Facebook users.
 * Each user holds the Facebook app ids tied to it and a country for each id.
 * FBPlayers.RecvFBAcountsCheckResult finds or creates the user for an fbid and merges a server
 * check result into it through FBPlayer.AddCheckResult. Only app ids not already recorded are
 * added.
 */
using UnityEngine;
using LitJson;
using System;
using System.Security.Cryptography;
using System.Collections.Generic;

[System.Serializable]
public class FBItem {
	public string fbAppId;	
	public Country country;

	public FBItem(){}
		
	/// <summary>
	/// An empty appid leaves both fields at their defaults. Otherwise the country is looked up from
	/// the config by app id.
	/// </summary>
	public FBItem(string appid)
	{
		if(string.IsNullOrEmpty(appid)){
			Log.PrintLog("appid is null", LogChannel.IOSUUIDManager);
			return;
		}		
			
		fbAppId = appid;
		country = MonoBehaviorSingleton<Configs>.Instance.GetCountryFromFBAppId (appid);
	}
}

[System.Serializable]
public class FBPlayer{
	
	public string fbid;

	public bool isChecked;

	public List<FBItem> fbIDs = new List<FBItem>();

	public FBItem lastFBLoginData = new FBItem();

	public FBPlayer(){}

	public FBPlayer(string fbid){		
		this.fbid = fbid;
	}

	/// <summary>
	/// A WORLD-country app is added only when it is the only app in the result. It takes the
	/// confirmed country, or the IP country if the confirmed country is still 0. Apps from other
	/// countries are added only when their country version is active. Example: two new apps with
	/// one of them WORLD give at most one new item.
	/// </summary>
	public void AddCheckResult(FBAcountsCheckResult result){
		foreach (FBOtherAppAccountData fbOtherAppAccountData in result.data.apps) {
			var fb = Find (fbOtherAppAccountData.fb_app_id);
			if (fb == null) {
				var svrCountry = MonoBehaviorSingleton<Configs>.Instance.GetCountryFromFBAppId (fbOtherAppAccountData.fb_app_id);
				if (svrCountry == Country.WORLD) {
					if (result.data.apps.Count == 1) {
						var newFBItem = new FBItem (fbOtherAppAccountData.fb_app_id);
						if (MonoBehaviorSingleton<IOSAcountsManager>.Instance.accountsData.confirmedCountry == 0) {
							newFBItem.country = MonoBehaviorSingleton<ServerRouteManager>.Instance.ipCountry;
						} else {
							newFBItem.country = MonoBehaviorSingleton<IOSAcountsManager>.Instance.accountsData.confirmedCountry;
						}
						fbIDs.Add (newFBItem);
					}
				} else if (CountryVersionUtility.CountryVersionIsActive(svrCountry)) {
						var newFBItem = new FBItem (fbOtherAppAccountData.fb_app_id);
						fbIDs.Add (newFBItem);
				}
			}
		}
	}

	/// <summary>
	/// Returns the first item with that app id, or null.
	/// </summary>
	FBItem Find(string appId){
		FBItem ret = null;
		foreach(var fbID in fbIDs){
			if(fbID.fbAppId == appId){
				ret = fbID;
				break;
			}
		}

		return ret;
	}
}

[System.Serializable]
public class FBPlayers{

	public List<FBPlayer> fbPlayers = new List<FBPlayer>();

	public FBPlayers(){}

	/// <summary>
	/// Only a newly created player is marked as checked; an existing player keeps its flag.
	/// </summary>
	public void RecvFBAcountsCheckResult(string fbid, FBAcountsCheckResult result){
		var player = Find (fbid);
		if (player == null) {
			player = new FBPlayer (fbid);
			player.isChecked = true;
			fbPlayers.Add (player);
		}
		player.AddCheckResult (result);
	}

	public FBPlayer Find(string fbid){
		FBPlayer ret = null;
		foreach(var player in fbPlayers){
			if(player.fbid == fbid){
				ret = player;
				break;
			}
		}

		return ret;
	}
}

//本地存储的帐号信息
[System.Serializable]
public class IOSAccountsData{
	/// <summary>
	/// 手机登录产生的帐号信息
	/// </summary>
	public TouristPlayer tPlayer;

	/// <summary>
	/// 与手机绑过的facebook帐号列表
	/// </summary>
	public FBPlayers fbPlayers;

	/// <summary>
	/// 已经确认当前国家版本的国家代码
	/// </summary>
	public Country confirmedCountry;

	/// <summary>
	/// confirmedCountry stays at its default of 0, which AddCheckResult reads as not yet confirmed.
	/// </summary>
	public IOSAccountsData ()
	{
		tPlayer = new TouristPlayer();
		fbPlayers = new FBPlayers ();
	}
}
