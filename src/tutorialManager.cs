using UnityEngine;

public class tutorialManager : MonoBehaviour {

	public static bool isEatWeight = false;
	public GameObject[] pages;
	private int page = 0;

	/// <summary>
	/// Hides the current page and shows the next, if there is one.
	/// </summary>
	public void TapButton() {
		if (page + 1 >= pages.Length) {
			return;
		}
		pages[page].SetActive (false);
		page++;
		pages[page].SetActive (true);
	}
}
