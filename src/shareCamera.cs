using UnityEngine;

/// <summary>
/// On the object named camera, beside the permissionChecker that asks for the write permission.
/// </summary>
public class shareCamera : MonoBehaviour {

	public GameObject snsWindowPrefab;

	public void TapShareButton() {
		permissionChecker checker = GetComponent<permissionChecker> ();
		if (checker.getPermission ("android.permission.WRITE_EXTERNAL_STORAGE")) {
			ShowShareWindow ();
		} else {
			checker.showWritePersissionError ();
		}
	}

	public void ShowShareWindow() {
		Instantiate (snsWindowPrefab);
	}
}
