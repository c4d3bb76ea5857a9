/*
 * Logs a MoreGames_Click analytics event and opens url followed by account, whose spaces Awake
 * turns into plus signs.
 */
using UnityEngine;
using System;

public class MoreGames : MonoBehaviour {
	[Header("ACCOUNT NAME")]
	public string account;
	[Header("MARKET URL")]
	public string url = "https://play.google.com/store/apps/developer?id=";

	// Use this for initialization
	void Awake () {
		account = account.Replace(" ", "+");
	}

	public void MoreGames_Show() {
		UnityEngine.Analytics.Analytics.CustomEvent("MoreGames_Click", null);

		Application.OpenURL(url + account);
	}
}
