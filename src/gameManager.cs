/*
 * Holds game-wide static settings and the scene's addresses and tip prefab. AddTip clones the tip
 * prefab under infomationManager's object and hands the clone the message.
 */
using UnityEngine;

public class gameManager : MonoBehaviour {

	/// <summary>
	/// Open game windows. pay ignores taps while it is not 0.
	/// </summary>
	public static int windowOpen = 0;
	public static bool[] hasShopItem = new bool[4];
	public static float recoverLifeSpeed = 1;
	public static int XpRate = 1;
	public static float feverSpeedRate = 1;

	public string tosUrl;
	public string sctUrl;
	public GameObject infomationPrefab;

	//お知らせを表示
	public void AddTip(string msg) {
		GameObject info = Instantiate (infomationPrefab, scriptManager.infomationManagerScript.transform);
		info.GetComponent<infomation> ().SetText (msg);
	}

	public string GetTosUrl() {
		return tosUrl;
	}

	public string GetSctUrl() {
		return sctUrl;
	}

	/// <summary>
	/// The index is zero-based over four slots, so 4 or more throws IndexOutOfRangeException.
	/// </summary>
	public void AddShopItem(int index, bool hasItem) {
		hasShopItem[index] = hasItem;
	}
}
