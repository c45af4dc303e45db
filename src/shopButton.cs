/*
 * Drives one shop item button whose index, 1 to 4, maps to gameManager.hasShopItem[index - 1].
 * Start, OnEnable and Cancel run the same refresh: an owned item disables the button and shows the
 * localized already-bought text, otherwise the price label is shown. OnClick fills the order
 * fields for the item and places an order through CalveRo unless GetCanPay refuses, and
 * PayForSelect reorders with the same fields and a chosen type. Buy applies the item's effect,
 * records ownership and hides the shop window.
 */
using UnityEngine;
using UnityEngine.UI;

public class shopButton : MonoBehaviour {
    /// <summary>
    /// Buy copies these static multipliers into gameManager, so changing them affects later
    /// purchases only.
    /// </summary>
    public static int XpRate = 2;
    public static float recoverLifeSpeed = 2;
    public static float feverSpeedRate = 2;

    public Button button;
    public Text text;
    public Text costText;
    public int index;
    public PaySelect payselect;
    /// <summary>
    /// PayForSelect orders with these field values, which OnClick sets for the item clicked last.
    /// </summary>
    string alreadyBuy = "STR_SHOP_ALREADY_BUY";
    string _goodsid = "goods01";
    string _Price = "6.00";
    string _goodName = "不倒翁";
    string _goodDec = "体力回复速度增加２倍";

    public enum ITEM { 
        DARUMA,
        NEKO,
        KAMI
    }

	// Use this for initialization
	void Start () {
        button.interactable = true;
        // Index 0 skips the ownership check and leaves the button enabled; index 3, for example,
        // reads hasShopItem[2].
        if (index >= 1)
        {
            if (gameManager.hasShopItem[index - 1])
            {
                button.interactable = false;
                text.text = scriptManager.localizeManagerScript.GetString(alreadyBuy);
                costText.text = string.Empty;
            }
            else
            {
                costText.text = "6.00元";
            }
        }
    }
	
	// Update is called once per frame
    void Update()
    {
    }

    //購入
    public void OnClick() {
        // There is no index 0 check here, so OnClick needs index 1 or more; it returns silently
        // for an owned item.
        if (gameManager.hasShopItem[index-1])
        {
            return;
        }
        // The fields reset to goods01 values first, so an index above 4 orders goods01; every item
        // shares the price 6.00.
        _goodsid = "goods01";
        _Price = "6.00";
        _goodName = "不倒翁";
        _goodDec = "体力回复速度增加２倍";
        if (index == 1)
        {
            _goodsid = "goods01";
            _goodName = "不倒翁";
            _goodDec = "体力回复速度增加２倍";
        }
        else if (index == 2)
        {
            _goodsid = "goods02";
            _goodName = "招财猫";
            _goodDec = "制作料理时的经验增加２倍";
        }
        else if (index == 3)
        {
            _goodsid = "goods03";
            _goodName = "七福神";
            _goodDec = "大量发生模式的速度增加２倍";
        }//增加无插屏广告的道具
        else if (index == 4)
        {
            _goodsid = "goods04";
            _goodName = "付费去广告";
            _goodDec = "去除电视视频以外的所有广告";
        }

        string text = string.Empty;
        // When GetCanPay refuses, its out text becomes the tip shown to the player.
        if (CalveRo.Instance.GetCanPay(_goodsid, out text))
        {
            scriptManager.soundManagerScript.PlaySE(SoundManager.SE.BUTTON_OK);
            CalveRo.Instance.MakeOrder(_goodsid, _Price, _goodName, _goodDec, -1);
        }
        else
        {
            scriptManager.gameManagerScript.AddTip(text);
        }
    }
    public void PayForSelect(int type)
    {
        scriptManager.soundManagerScript.PlaySE(SoundManager.SE.BUTTON_OK);
        CalveRo.Instance.MakeOrder(_goodsid, _Price, _goodName, _goodDec,type);
    }
    /// <summary>
    /// Index 4 has no case, so buying it only records ownership and updates the button.
    /// </summary>
    public void Buy() {
        switch (index)
        {
            //不倒翁
            case 1:
                gameManager.recoverLifeSpeed = recoverLifeSpeed;
                break;
            //招財貓
            case 2:
                gameManager.XpRate = XpRate;
                break;
            //七福神
            case 3:
                gameManager.feverSpeedRate = feverSpeedRate;
                break;
        };
        scriptManager.cookPointManagerScript.setText();
        button.interactable = false;
        text.text = scriptManager.localizeManagerScript.GetString(alreadyBuy);
        scriptManager.gameManagerScript.AddShopItem(index-1, true);
        // Find sees active objects only, so the window is hidden only while it is shown.
        if (GameObject.Find("shopWindow"))
        {
            GameObject.Find("shopWindow").SetActive(false);
        }
    }

    //キャンセル
    public void Cancel() {
        button.interactable = true;
        if (index >= 1)
        {
            if (gameManager.hasShopItem[index - 1])
            {
                button.interactable = false;
                text.text = scriptManager.localizeManagerScript.GetString(alreadyBuy);
                costText.text = string.Empty;
            }
            else {
                costText.text = "6.00元";
            }
        }
    }

    void OnEnable()
    {
        button.interactable = true;
        if (index >= 1)
        {
            if (gameManager.hasShopItem[index - 1])
            {
                button.interactable = false;
                text.text = scriptManager.localizeManagerScript.GetString(alreadyBuy);
                costText.text = string.Empty;
            }
            else
            {
                costText.text = "6.00元";
            }
        }
    }
}
