/*
 * Shows a message that floats upward by offsetY over moveTime, then fades its text and image to
 * transparent at alphaSpeed per second and destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class infomation : MonoBehaviour {

	public Text text;
	public Image image;

	public bool isDisplay;

	private bool isKill;
	private bool isFade;
	public float offsetY = 80f;
	public float moveTime = 1.5f;
	public float alphaSpeed = 1f;

	// Use this for initialization
	void Start () {
		isKill = false;
		isFade = false;
		SetInfomation ();
	}
	
	void Update () {
		if (!isDisplay) {
			return;
		}
		fadeOut ();
	}

	private void OnCOmplete() {
		isFade = true;
	}
	private void fadeOut() {
		if (!isFade) {
			return;
		}
		if (isKill) {
			return;
		}
		Color color = text.color;
		// Alpha drops by alphaSpeed per second, so going from 1 to 0 takes one second at the
		// default.
		color.a -= alphaSpeed * Time.deltaTime;
		if (color.a < 0f) {
			color.a = 0f;
			isKill = true;
		}
		text.color = color;
		// The image takes the text's whole colour, not just its alpha.
		image.color = color;
		if (isKill) {
			Destroy (gameObject);
		}
	}

	private void SetInfomation() {
		isDisplay = true;
		RectTransform rt = GetComponent<RectTransform> ();
		Vector2 pos = rt.anchoredPosition;
		// The fade starts only after this tween completes.
		rt.DOLocalMoveY (pos.y + offsetY, moveTime, false).OnComplete(()=>OnCOmplete());
	}
	public void SetText(string msg) {
		text.text = msg;
	}
}
