using UnityEngine;
using UnityEngine.UI;

public class cookPointManager : MonoBehaviour {

	public static int cookPoint = 0;
	public Text text;

	/// <summary>
	/// Shows the cook points, and the XP rate after them while it is above 1.
	/// </summary>
	public void setText() {
		text.text = cookPoint.ToString ();
		if (gameManager.XpRate > 1) {
			text.text += " x" + gameManager.XpRate;
		}
	}
}
