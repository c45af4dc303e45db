/*
 * Sets up the shop window on Awake from CalveRo flags: the background sprite, the ShopADMove and
 * ShopQFS panels, and a restore button shown while any of the first four items is unowned.
 * RestoreClick allows a request only after CalveRo.CDOfBuDan reaches 120, then starts DJPay's
 * restore coroutine and passes each returned goods ID to CalveRo.Instance.Buy.
 */
using UnityEngine;

public class shop : MonoBehaviour
{
    public UnityEngine.UI.Image ShopBGSP;
    public GameObject ShopQFS;
    public GameObject ShopADMove;
    public Sprite[] newsp;
    public GameObject Restore;
    void Awake()
    {
        if (CalveRo.isNeedADMove)
        {
            // Channel "8" gets sprite 2 and no ShopADMove panel; other channels get sprite 1 with
            // both panels shown.
            if (DJPay.Instance.ChannelID.Equals("8"))
            {
                ShopBGSP.sprite = newsp[2];
                ShopQFS.SetActive(true);
                ShopADMove.SetActive(false);
            }
            else
            {
                ShopBGSP.sprite = newsp[1];
                ShopADMove.SetActive(true);
                ShopQFS.SetActive(true);
            }
        }
        else
        {
            ShopBGSP.sprite = newsp[0];
            ShopADMove.SetActive(false);
            ShopQFS.SetActive(false);
        }
        if (CalveRo.isNeedRestore)
        {
            if (!gameManager.hasShopItem[0] || !gameManager.hasShopItem[1] || !gameManager.hasShopItem[2] || !gameManager.hasShopItem[3])
            {
                Restore.SetActive(true);
            }
            else
            {
                Restore.SetActive(false);
            }
        }
        else
        {
            Restore.SetActive(false);
        }
    }

    //リストア
    public void RestoreClick()
    {
        if (CalveRo.CDOfBuDan < 120)
        {
            // Example: CDOfBuDan 45.7 truncates to 45, so the tip reports 75 seconds left.
            int leftTime = 120 - (int)CalveRo.CDOfBuDan;
            scriptManager.gameManagerScript.AddTip("请求频繁，请" + leftTime + "秒后重试");
            return;
        }
        // The cooldown restarts before the request, so taps during a slow restore are also
        // refused.
        CalveRo.CDOfBuDan = 0;
        StartCoroutine(DJPay.Instance._Restore((data) =>
        {
            int count = data.Length;
            // An empty result buys nothing and shows no message; only the error callback adds a
            // tip.
            if (count > 0)
            {
                foreach (CalveRoRestorData d in data)
                {
                    CalveRo.Instance.Buy(d.goods_id);
                }

            }

        }, (msg) =>
            {
                scriptManager.gameManagerScript.AddTip(msg);
            }));
    }


    public void TapTOSButton()
    {
        scriptManager.soundManagerScript.PlaySE(SoundManager.SE.BUTTON_OK);
        Application.OpenURL(scriptManager.gameManagerScript.GetTosUrl());
    }

    public void TapSctButton()
    {
        scriptManager.soundManagerScript.PlaySE(SoundManager.SE.BUTTON_OK);
        Application.OpenURL(scriptManager.gameManagerScript.GetSctUrl());
    }
}
