// One short test a job of the game, through the example's scene and commands, then the rules,
// branches and error paths that the jobs rest on. The engine stand-in is shared: no parallel runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    /// <summary>
    /// Gathers everything the game prints through Console. Run empties it first, so Run returns
    /// only that call's output. Direct reads of output.ToString() see everything printed since the
    /// last Run, or since the constructor if Run was never called.
    /// </summary>
    readonly StringWriter output = new StringWriter();

    public JobTests()
    {
        // xUnit builds a new instance for each test, so every test sends Console to its own
        // writer. The redirect stays in place until the next test's constructor replaces it.
        Console.SetOut(output);
    }

    /// <summary>Sets the statics that outlive a scene as a new game has them, then loads the scene.</summary>
    void Load(localizeManager.LANGUAGE language = localizeManager.LANGUAGE.CN)
    {
        // These statics survive from one scene to the next, so a test that changes them would leak
        // into later tests unless each load resets them. A windowOpen of 0 means no window is
        // open, and empty paidGoods and permissions mean nothing is paid for and no permission is
        // granted.
        gameManager.windowOpen = 0;
        gameManager.hasShopItem = new bool[4];
        gameManager.recoverLifeSpeed = 1;
        gameManager.XpRate = 1;
        gameManager.feverSpeedRate = 1;
        cookPointManager.cookPoint = 0;
        CalveRo.isNeedADMove = true;
        CalveRo.isNeedRestore = true;
        CalveRo.CDOfBuDan = 120;
        DJPay.Instance.ChannelID = "1";
        DJPay.Instance.paidGoods.Clear();
        AndroidDevice.permissions.Clear();
        // The scene loads last, so its objects start up with the reset values already in place.
        GameScene.Load(language);
    }

    /// <summary>Runs the commands and returns what they printed.</summary>
    string Run(params string[] commands)
    {
        output.GetStringBuilder().Clear();
        foreach (string command in commands)
        {
            GameScene.Command(command);
        }
        return output.ToString();
    }

    /// <summary>
    /// GameObject.Find matches only active objects. An inactive or missing name gives null, so
    /// GetComponent then throws instead of returning null.
    /// </summary>
    static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();

    [Fact]
    public void Localization_LabelsAndPermissionStringsInTheChosenLanguage_MissingKeyLoggedThenThrown()
    {
        Load(localizeManager.LANGUAGE.JPN);
        Assert.Equal("いらっしゃいませ", Get<Text>("title").text);
        Assert.Equal("許可する", Get<permissionChecker>("camera").allow);
        var manager = Get<localizeManager>("localizeManager");
        // The language is switched after loading, so GetString must turn the Japanese label into
        // its Chinese text. The same call also accepts an STR_ key.
        manager.currentLanguage = localizeManager.LANGUAGE.CN;
        Assert.Equal("允许", manager.GetString("許可する"));
        Assert.Equal("已购买", manager.GetString("STR_SHOP_ALREADY_BUY"));

        // A Run with no commands only empties the output. The Contains below then sees just the
        // missing-key log that GetString prints before it throws.
        Run();
        Assert.Throws<KeyNotFoundException>(() => manager.GetString("STR_NONE"));
        Assert.Contains("ローカライズデータにキーがありません！ : STR_NONE", output.ToString());
    }

    [Fact]
    public void Tip_ShowsTheText_RisesThenFadesThenIsDestroyed()
    {
        Load();
        Run("send gameManager AddTip 你好", "wait 1");
        GameObject tip = GameObject.Find("infomation(Clone)");
        Assert.Equal("infomationManager", tip.transform.parent.gameObject.name);
        Assert.Equal("你好", tip.GetComponent<infomation>().text.text);
        // One second in, the tip is still rising: it sits somewhere between 40 and 79 and is fully
        // opaque.
        Assert.InRange(tip.transform.localPosition.y, 40f, 79f);
        Assert.Equal(1f, tip.GetComponent<infomation>().text.color.a);

        Run("wait 1");
        // By two seconds the tip has stopped at 80 and its background is half faded. One second
        // later the whole object is gone.
        Assert.Equal(80f, tip.transform.localPosition.y);
        Assert.InRange(tip.GetComponent<infomation>().image.color.a, 0.3f, 0.7f);
        Run("wait 1");
        Assert.Null(GameObject.Find("infomation(Clone)"));
    }

    [Fact]
    public void Fonts_SetFontAppliesFontAndColour_NochangeKeepsTheColour_NoTextLogsAndStops()
    {
        Load();
        // The title's font and colour are asserted only after a frame has run.
        Engine.RunFrame();
        Text title = Get<Text>("title");
        Assert.Equal("font_bold", title.font.name);
        Assert.Equal(0f, title.color.r);

        var keep = new GameObject("keep").AddComponent<Text>();
        keep.color = new Color(1f, 0f, 0f);
        // NOCHANGE must set the font but leave the red colour set just above.
        keep.gameObject.AddComponent<setFont>().color = fontManager.FONTCOLOR.NOCHANGE;
        // This object has a setFont but no Text component. It must log its name and change
        // nothing.
        new GameObject("bare").AddComponent<setFont>();
        string printed = Run("show");
        Assert.Equal("font_normal", keep.font.name);
        Assert.Equal(new Color(1f, 0f, 0f), keep.color);
        Assert.Contains("テキストコンポーネントが貼り付けられていません。 : bare", printed);
    }

    [Fact]
    public void PageTabs_AClickTurnsOneOnAndTheOtherOff()
    {
        Load();
        Run("show");
        Assert.Equal("tab_on", Get<Image>("pageButtonA").sprite.name);
        Assert.Equal("tab_default", Get<Image>("pageButtonB").sprite.name);
        Run("click pageButtonB");
        Assert.Equal("tab_off", Get<Image>("pageButtonA").sprite.name);
        Assert.Equal("tab_on", Get<Image>("pageButtonB").sprite.name);
        Assert.True(Get<pageButton>("pageButtonB").isOn);
    }

    [Fact]
    public void HideRestoreButton_NeverStaysVisible()
    {
        Load();
        Assert.Null(GameObject.Find("titleRestoreButton"));
        // Find cannot see the inactive button, so the test takes it from the engine's full object
        // list.
        GameObject button = Engine.Objects.First(g => g.name == "titleRestoreButton");
        button.SetActive(true);
        // Activating the button is undone at once, so it reads as inactive straight after
        // SetActive(true).
        Assert.False(button.activeSelf);
    }

    [Fact]
    public void NextDayText_SetTextByMessage()
    {
        Load();
        Run("send nextDayText SetText 第2天");
        Assert.Equal("第2天", Get<Text>("nextDayText").text);
    }

    [Fact]
    public void CoinTap_CustomerLeaves_CoinSound_TutorialMovesOn()
    {
        Load();
        // One tap on the coin plays the sound, removes the first customer for the second, and
        // moves the tutorial from page 1 to page 2.
        string printed = Run("tap coin1");
        Assert.Contains("PlayOneShot se_coin", printed);
        Assert.Null(GameObject.Find("customer1"));
        Assert.NotNull(GameObject.Find("customer2"));
        Assert.Null(GameObject.Find("page1"));
        Assert.NotNull(GameObject.Find("page2"));
    }

    [Fact]
    public void CoinTap_IgnoredWhileAWindowIsOpen()
    {
        Load();
        // Two things each block the tap: a nonzero windowOpen counter, and an open share window
        // while the counter is back at 0.
        gameManager.windowOpen = 1;
        Assert.DoesNotContain("PlayOneShot", Run("tap coin1"));
        gameManager.windowOpen = 0;
        Run("send camera ShowShareWindow");
        Assert.DoesNotContain("PlayOneShot", Run("tap coin1"));
        Assert.NotNull(GameObject.Find("customer1"));
        Assert.NotNull(GameObject.Find("page1"));
    }

    [Theory]
    [InlineData(true, "1", true, false, "shop_bg_admove", true, true, true)]
    [InlineData(true, "8", true, true, "shop_bg_channel8", true, false, false)]
    [InlineData(false, "1", false, false, "shop_bg", false, false, false)]
    public void ShopWindow_BackgroundAndItemsByChannel_RestoreWhileNeededAndAnItemIsUnowned(bool adMove, string channel, bool needRestore, bool ownAll, string background, bool qfs, bool adMoveShown, bool restore)
    {
        Load();
        CalveRo.isNeedADMove = adMove;
        CalveRo.isNeedRestore = needRestore;
        DJPay.Instance.ChannelID = channel;
        gameManager.hasShopItem = new[] { true, true, true, ownAll };
        Run("click shopOpenButton");
        Assert.Equal(background, Get<Image>("shopWindow").sprite.name);
        Assert.Equal(qfs, GameObject.Find("QFS") != null);
        Assert.Equal(adMoveShown, GameObject.Find("shopButton4") != null);
        Assert.Equal(restore, GameObject.Find("Restore") != null);
    }

    [Fact]
    public void Restore_RefusedWithTheSecondsLeft_ElseRestoredGoodsAreBought()
    {
        Load();
        DJPay.Instance.paidGoods.Add("goods02");
        Run("click shopOpenButton");
        // With the counter at 45.7 the restore is refused, and the tip must read 75 seconds. At
        // 120 the same click restores goods02.
        CalveRo.CDOfBuDan = 45.7f;
        Run("click Restore");
        Assert.Equal("请求频繁，请75秒后重试", Get<infomation>("infomation(Clone)").text.text);
        Assert.False(gameManager.hasShopItem[1]);

        CalveRo.CDOfBuDan = 120;
        // Restoring goods02 has the same effect as buying it: item 1 becomes owned, XpRate becomes
        // 2 and the shop window closes.
        Run("click Restore", "show");
        Assert.True(gameManager.hasShopItem[1]);
        Assert.Equal(2, gameManager.XpRate);
        Assert.Null(GameObject.Find("shopWindow"));
    }

    [Fact]
    public void TermsAndSctLinks_SoundThenTheUrl()
    {
        Load();
        Run("click shopOpenButton");
        string printed = Run("click TOS");
        Assert.Contains("PlayOneShot se_button_ok", printed);
        Assert.Contains("OpenURL https://www.example.com/tos", printed);
        Assert.Contains("OpenURL https://www.example.com/sct", Run("click SCT"));
    }

    [Fact]
    public void ShopItem_OwnedShowsAsBought_UnpaidClickTipsAndCancels()
    {
        Load();
        gameManager.hasShopItem[0] = true;
        Run("click shopOpenButton");
        Assert.False(Get<Button>("shopButton1").interactable);
        Assert.Equal("已购买", Get<shopButton>("shopButton1").text.text);
        // An owned item gets the bought label, an empty price and a disabled button.
        Assert.Equal(string.Empty, Get<shopButton>("shopButton1").costText.text);

        string printed = Run("click shopButton2");
        // A plain click orders with type -1. The order line carries the goods id, item name and
        // price. The payment is unpaid, so a tip appears, the button is enabled again and the item
        // stays unowned.
        Assert.Contains("DJPay order goods02 招财猫 6.00 type -1", printed);
        Assert.Equal("订单未支付", Get<infomation>("infomation(Clone)").text.text);
        Assert.True(Get<Button>("shopButton2").interactable);
        Assert.False(gameManager.hasShopItem[1]);
    }

    [Fact]
    public void ShopItem_RefusedWhileAnOrderWaits()
    {
        Load();
        Run("click shopOpenButton");
        // OnClick is called twice with no frame in between, so the first order is still pending
        // when the second click comes.
        Get<shopButton>("shopButton1").OnClick();
        Get<shopButton>("shopButton2").OnClick();
        Assert.Equal("上一个订单处理中，请稍后再试", Get<infomation>("infomation(Clone)").text.text);
        // output was never cleared in this test, so this checks that no order for goods02 was
        // printed at any point.
        Assert.DoesNotContain("goods02", output.ToString());
    }

    [Fact]
    public void ShopItem_PaidIsBought_EffectOwnershipCookPointsAndShopClosed()
    {
        Load();
        DJPay.Instance.paidGoods.Add("goods02");
        Run("click shopOpenButton", "click shopButton2");
        Assert.Equal(2, gameManager.XpRate);
        Assert.True(gameManager.hasShopItem[1]);
        // The cook point label shows the new x2 rate after a purchase.
        Assert.Equal("0 x2", Get<Text>("cookPointManager").text);
        Assert.Null(GameObject.Find("shopWindow"));
        Run("click shopOpenButton");
        Assert.False(Get<Button>("shopButton2").interactable);
    }

    [Fact]
    public void ShopItem_PayForSelectOrdersTheItemClickedLast()
    {
        Load();
        Run("click shopOpenButton", "click shopButton3");
        // PayForSelect orders the last clicked item, goods03, and passes its argument on as the
        // order type.
        Assert.Contains("DJPay order goods03 七福神 6.00 type 2", Run("send shopButton3 PayForSelect 2"));
    }

    [Fact]
    public void WritePermission_NotGranted_ExplainsAndAsks_DenyShowsTheError_AllowOpensTheShareWindow()
    {
        Load();
        // Without the write permission, the camera first explains why the permission is needed.
        // Denying shows the error and removes the dialog without opening the share window.
        Assert.Contains("MessageBox : 拍摄游戏画面并分享到SNS等需要设置权限。请允许权限设置以使用此功能。 [确定]", Run("click camera"));
        Assert.Contains("由于未获得权限，无法使用此功能。", Run("send PermissionDialog Deny"));
        Assert.Null(GameObject.Find("PermissionDialog"));
        Assert.Null(GameObject.Find("SnsWindow(Clone)"));

        Run("click camera", "send PermissionDialog Allow");
        Assert.NotNull(GameObject.Find("SnsWindow(Clone)"));
        // Once the permission is granted, a later click skips the dialog and opens a second share
        // window.
        Assert.DoesNotContain("MessageBox", Run("click camera"));
        Assert.Equal(2, Engine.Objects.Count(g => g.name == "SnsWindow(Clone)"));
    }

    [Fact]
    public void ScriptManager_FindsEachObject_RefillsTheCacheAfterADestroy_MissingObject()
    {
        Load();
        Assert.Same(Get<fontManager>("fontManager"), scriptManager.fontManagerScript);
        GameObject old = GameObject.Find("gameManager");
        Assert.Same(old.GetComponent<gameManager>(), scriptManager.gameManagerScript);
        UnityEngine.Object.Destroy(old);
        Engine.RunFrame();
        // Unity's overloaded == treats a destroyed component as null, which Assert.Null would not.
        // The refreshed lookup logs the missing object.
        Assert.True(scriptManager.gameManagerScript == null);
        Assert.Contains("gameManagerが見つかりません。", output.ToString());
        var replacement = new GameObject("gameManager").AddComponent<gameManager>();
        // The cache picks up the new gameManager without any extra step.
        Assert.Same(replacement, scriptManager.gameManagerScript);
        // The scene has no buildManager, so reading its property throws.
        Assert.Throws<NullReferenceException>(() => scriptManager.buildManagerScript);
    }
}
