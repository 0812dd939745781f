/*
 * Sends a purchase receipt from the native side to the receipt server and reports the outcome back
 * to the plugin. VerityHttpReceipt starts the Verify coroutine, which posts the JSON fields as a
 * form and passes any non-empty reply to VerifyReceiptResult. That method parses the XML reply and
 * calls VerifyReceiptFinish through FinishVerify.
 */
using UnityEngine;
using System.Xml.Linq;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using LitJson;

public class AndroidVerifyReceipt : MonoBehaviour {
	public void VerityHttpReceipt(string content) {
		// Set before the empty check, so any receipt arrival makes the next three launches start
		// the billing service again.
		PlayerPrefs.SetInt (AndroidIAP.androidInitService, 3);
		if (string.IsNullOrEmpty (content)) {
			Singleton<AndroidIAP>.Instance.LogPurchaseData(string.Empty, "VerityHttpReceipt", "VerityHttpReceipt content is null");
			return;
		}
		StartCoroutine(Verify(content));
	}

	IEnumerator Verify(string content) {
		string orderid = string.Empty;
		string url = string.Format(ServerAddressManager.IAPReceiptUrl());
		Log.PrintLog("Verify url:" + url + ",content:" + content, LogChannel.IAP);
		WWWForm form = new WWWForm();
		
		IDictionary dict = JsonMapper.ToObject(content);
		
		// orderid is kept out of the form and used only for logging and for the outcome reports.
		// Every other key is sent as a form field, with its value as text.
		foreach (string key in dict.Keys) {
			string value = dict[key].ToString();
			if (key == "orderid") {
				orderid = value;
				continue;
			}
			form.AddField(key, value);
		}
		WWW www = new WWW(url, form);
		yield return www;
		// A network error is logged together with the original content. An empty reply without an
		// error is dropped with no report.
		if (!string.IsNullOrEmpty(www.error)) {
			Singleton<AndroidIAP>.Instance.LogPurchaseData(orderid, www.error, content);
		} else if (!string.IsNullOrEmpty(www.text)){
			VerifyReceiptResult(orderid, www.text, content);
		}
	}

	public void VerifyReceiptResult(string preOrderid, string resultXml, string content) {
		Log.PrintLog("VerifyReceiptParseXml result:" + resultXml, LogChannel.IAP);
		if (resultXml.Length < 1) return;
		
		string returnNo = null;
		string returnMsg = null;
		string orderid = null;
		string duplicate = null;
		int chips = 0;
		int coins = 0;
		
		XElement elements = XElement.Parse(resultXml);
		IEnumerable<XElement> els = from el
			in elements.Elements()
				select el;
		// Relies on element order: data is read only if returnNo appeared before it and equals 0.
		// A nonzero code finishes with the pre-order id and duplicate set to "1".
		foreach (XElement el in els) {
			if (el.Name == "returnNo") {
				returnNo = el.Value;
				if (returnNo != "0") {
					FinishVerify(preOrderid, "1");
					Singleton<AndroidIAP>.Instance.LogPurchaseData(preOrderid, "returnNoIs" + returnNo, resultXml + "-" + content);
				}
					
			} else if (el.Name == "returnMsg") {
				returnMsg = el.Value;
			} else if (el.Name == "data" && returnNo == "0") {
				IEnumerable<XElement> subEls = from subEl
					in el.Elements()
						select subEl;
				foreach (XElement subEl in subEls) {
					if (subEl.Name == "gamemoney") {
						// int.Parse throws on non-numeric text, which ends the parse before
						// FinishVerify runs. chips and coins are only logged.
						chips = int.Parse(subEl.Value);
						Log.PrintLog("iap chips:" +  chips, LogChannel.IAP);
					} else if (subEl.Name == "gamegold") {
						coins = int.Parse(subEl.Value);
						Log.PrintLog("iap coins:" +  coins, LogChannel.IAP);
					} else if (subEl.Name == "orderid") {
						orderid = subEl.Value;
						Log.PrintLog("iap orderid:" +  orderid, LogChannel.IAP);
					} else if (subEl.Name == "duplicate") {
						duplicate = subEl.Value;
						Log.PrintLog("iap duplicate:" +  duplicate, LogChannel.IAP);
					}
				}
				// orderid and duplicate stay null if the data element lacks them.
				FinishVerify(orderid, duplicate);
			}
		}
	}

	void FinishVerify(string orderid, string duplicate) {
		Singleton<AndroidIAP>.Instance.VerifyReceiptFinish(orderid, duplicate);
	}
}
