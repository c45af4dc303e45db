using UnityEngine;

/// <summary>
/// The channel's purchase glue: orders go to DJPay, and paid goods are bought on their shopButton.
/// </summary>
public class CalveRo : MonoBehaviour {

	public static CalveRo Instance;
	public static bool isNeedADMove = true;
	public static bool isNeedRestore = true;
	/// <summary>
	/// Seconds since the last restore request.
	/// </summary>
	public static float CDOfBuDan = 120;

	/// <summary>
	/// goods01 is shopButtons[0].
	/// </summary>
	public shopButton[] shopButtons;
	private bool isOrdering = false;

	void Awake() {
		Instance = this;
	}

	void Update() {
		CDOfBuDan += Time.deltaTime;
	}

	//注文待ちの間は支払えない
	public bool GetCanPay(string goodsid, out string text) {
		text = string.Empty;
		if (isOrdering) {
			text = "上一个订单处理中，请稍后再试";
			return false;
		}
		return true;
	}

	public void MakeOrder(string goodsid, string price, string goodName, string goodDec, int type) {
		isOrdering = true;
		StartCoroutine (DJPay.Instance._Pay (goodsid, price, goodName, goodDec, type, () => {
			isOrdering = false;
			Buy (goodsid);
		}, (msg) => {
			isOrdering = false;
			scriptManager.gameManagerScript.AddTip (msg);
			shopButtons[GoodsNumber (goodsid) - 1].Cancel ();
		}));
	}

	public void Buy(string goods_id) {
		shopButtons[GoodsNumber (goods_id) - 1].Buy ();
	}

	//goods01 -> 1
	private int GoodsNumber(string goods_id) {
		return int.Parse (goods_id.Substring ("goods".Length));
	}
}
