// The host's part, as the engine and the scene files would do it: the title scene, the game
// scene with every object that the scripts find by name and its fields set as an inspector would,
// and the player's typed commands. The tests build the same scene and send the same commands.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Load fills Engine's object list and must run before Command, which finds its targets there by
/// name.
/// </summary>
public static class GameScene
{
    /// <summary>Clears every object, then loads the title scene and the game scene.</summary>
    public static void Load(localizeManager.LANGUAGE language)
    {
        // Reset empties the objects, coroutines and pending destroys, but the scripts' static
        // fields keep their values from one Load to the next.
        Engine.Reset();
        // The title scene: localizeManager's Start loads the table before any script asks for text.
        new GameObject("localizeManager").AddComponent<localizeManager>().currentLanguage = language;
        Engine.RunFrame();

        // Make leaves each root inactive, so fields can be set before any Awake, and the loop at
        // the end wakes them.
        var gm = Make<gameManager>("gameManager");
        gm.tosUrl = "https://www.example.com/tos";
        gm.sctUrl = "https://www.example.com/sct";
        Make<infomationManager>("infomationManager");
        var sound = Make<SoundManager>("SoundManager");
        sound.gameObject.AddComponent<AudioSource>();
        // The order follows SoundManager.SE: BUTTON_OK is 0 and COIN is 1.
        sound.seClips = new[] { new AudioClip("se_button_ok"), new AudioClip("se_coin") };
        var fonts = Make<fontManager>("fontManager");
        fonts.fonts = new[] { new Font("font_normal"), new Font("font_bold") };
        fonts.colors = new[] { new Color(1f, 1f, 1f), new Color(0f, 0f, 0f) };
        var cookPoint = Make<cookPointManager>("cookPointManager");
        cookPoint.text = Label(cookPoint.gameObject, "0");
        var tutorial = Make<tutorialManager>("tutorialManager");
        // Each page is a child with a Text holding its own name. Only page1 stays active, since
        // tutorialManager starts at page 0.
        tutorial.pages = new[] { "page1", "page2", "page3" }.Select(p => Label(Child(tutorial.gameObject, p), p).gameObject).ToArray();
        tutorial.pages[1].SetActive(false);
        tutorial.pages[2].SetActive(false);

        var camera = Make<shareCamera>("camera");
        camera.gameObject.AddComponent<permissionChecker>();
        AddButton(camera.gameObject).onClick.AddListener(camera.TapShareButton);
        for (int i = 1; i <= 2; i++)
        {
            Child(Make<customer>("customer" + i).gameObject, "coin" + i).AddComponent<pay>();
        }

        var title = Make<setFont>("title");
        title.type = fontManager.FONTTYPE.BOLD;
        title.color = fontManager.FONTCOLOR.BLACK;
        Label(title.gameObject, "STR_WELCOME").gameObject.AddComponent<localizeText>();
        // Both components are added while the root is inactive, so the Text exists by the time
        // nextDayText wakes.
        Make<nextDayText>("nextDayText").gameObject.AddComponent<Text>();
        AddButton(Make<hideRestoreButton>("titleRestoreButton").gameObject);

        // The shop window, hidden until its button opens it.
        var shop = Make<shop>("shopWindow");
        // The shop is left out of the final activation, so it and its children wake only when
        // shopOpenButton's listener shows it.
        shop.gameObject.SetActive(false);
        shop.ShopBGSP = shop.gameObject.AddComponent<Image>();
        shop.newsp = new[] { new Sprite("shop_bg"), new Sprite("shop_bg_admove"), new Sprite("shop_bg_channel8") };
        shop.ShopQFS = Child(shop.gameObject, "QFS");
        shop.ShopADMove = Child(shop.gameObject, "ADMove");
        shop.Restore = Child(shop.gameObject, "Restore");
        AddButton(shop.Restore).onClick.AddListener(shop.RestoreClick);
        AddButton(Child(shop.gameObject, "TOS")).onClick.AddListener(shop.TapTOSButton);
        AddButton(Child(shop.gameObject, "SCT")).onClick.AddListener(shop.TapSctButton);
        var paySelect = Child(shop.gameObject, "PaySelect").AddComponent<PaySelect>();
        // PaySelect is inactive on its own, so it stays hidden even after the shop opens.
        paySelect.gameObject.SetActive(false);
        string[] names = { "不倒翁", "招财猫", "七福神", "付费去广告" };
        var items = new shopButton[4];
        for (int i = 0; i < 4; i++)
        {
            // The fourth item goes under ADMove, and the others go straight under the shop.
            GameObject go = Child(i == 3 ? shop.ShopADMove : shop.gameObject, "shopButton" + (i + 1));
            items[i] = go.AddComponent<shopButton>();
            items[i].button = AddButton(go);
            items[i].button.onClick.AddListener(items[i].OnClick);
            items[i].text = Label(Child(go, "name"), names[i]);
            items[i].costText = Label(Child(go, "cost"), string.Empty);
            // The index is one-based to match goods numbers: CalveRo turns goods04 into 4 and uses
            // shopButtons[3], whose index is 4.
            items[i].index = i + 1;
            items[i].payselect = paySelect;
        }
        Make<CalveRo>("CalveRo").shopButtons = items;
        var open = Make<Button>("shopOpenButton");
        open.onClick.AddListener(() => shop.gameObject.SetActive(true));
        Label(Child(open.gameObject, "label"), "STR_SHOP").gameObject.AddComponent<localizeText>();

        // Two tabs: a click turns one on and the other off.
        var tabs = new[] { Make<pageButton>("pageButtonA"), Make<pageButton>("pageButtonB") };
        for (int i = 0; i < 2; i++)
        {
            // tab and other are declared inside the loop so that each listener keeps its own pair;
            // capturing i would see 2 once the loop ends.
            pageButton tab = tabs[i], other = tabs[1 - i];
            tab.gameObject.AddComponent<Image>().sprite = new Sprite("tab_default");
            tab.OnOff = new[] { new Sprite("tab_on"), new Sprite("tab_off") };
            AddButton(tab.gameObject).onClick.AddListener(() => { tab.OnClick(); other.OffClick(); });
        }
        tabs[0].isOn = true;

        // Prefabs, kept under an inactive holder.
        var prefabs = new GameObject("prefabs");
        // The holder is inactive, so the infomation under it never wakes. Instantiate copies the
        // child's own active flag, so clones placed under an active parent do wake.
        prefabs.SetActive(false);
        var tip = Child(prefabs, "infomation").AddComponent<infomation>();
        tip.image = Child(tip.gameObject, "Image").AddComponent<Image>();
        tip.text = Label(Child(tip.gameObject, "Text"), string.Empty);
        gm.infomationPrefab = tip.gameObject;
        // Instantiate with no parent makes each share window a new active root.
        camera.snsWindowPrefab = Child(prefabs, "SnsWindow");
        Label(camera.snsWindowPrefab, "SNS");

        // ToArray is needed because waking scripts may create objects while the list is walked.
        // Roots wake in the order they were made.
        foreach (GameObject root in Engine.Objects.Where(g => g.transform.parent == null && g != prefabs && g != shop.gameObject).ToArray())
        {
            root.SetActive(true);
        }
    }

    /// <summary>
    /// Runs one typed command, then one frame. false on quit. An unknown command or name prints
    /// one line and changes nothing.
    /// </summary>
    public static bool Command(string line)
    {
        // The line splits into at most four parts: "send title Foo a b" keeps "a b" as one
        // argument.
        string[] w = line.Split(' ', 4, StringSplitOptions.RemoveEmptyEntries);
        string verb = w.Length > 0 ? w[0] : string.Empty;
        // Find sees only objects active in the hierarchy, so the shop's buttons are not targets
        // until the shop opens.
        GameObject target = w.Length > 1 ? GameObject.Find(w[1]) : null;
        if (verb == "quit")
        {
            return false;
        }
        else if (verb == "wait" && w.Length > 1 && float.TryParse(w[1], out float seconds))
        {
            // One more frame runs after each command, so "wait 1" gives round(30), which is 29
            // frames here and 1 after, for 30 frames of 1/30 s. Zero or negative seconds still run
            // one frame.
            for (int i = 1; i < Math.Round(seconds / Engine.deltaTime); i++)
            {
                Engine.RunFrame();
            }
        }
        else if (verb == "show")
        {
            // This skips hidden roots such as the DOTween runner.
            foreach (GameObject root in Engine.Objects.Where(g => g.transform.parent == null && g.hideFlags == HideFlags.None))
            {
                Show(root, string.Empty);
            }
        }
        else if (target == null && (verb == "click" || verb == "tap" || verb == "send" && w.Length > 2))
        {
            Console.WriteLine("No active object named " + (w.Length > 1 ? w[1] : string.Empty));
            return true;
        }
        else if (verb == "click" && target.GetComponent<Button>() is Button button)
        {
            // A button that is not interactable ignores the click, but the frame still runs.
            if (button.interactable)
            {
                button.onClick.Invoke();
            }
        }
        else if (verb == "tap")
        {
            // Every MonoBehaviour with an OnMouseDown gets the call; if none has one, an error is
            // logged.
            target.SendMessage("OnMouseDown");
        }
        else if (verb == "send" && w.Length > 2)
        {
            // With no fourth word null is sent, a number is sent as an int, and anything else is
            // sent as the text; Convert.ChangeType turns it into the receiver's parameter type.
            target.SendMessage(w[2], w.Length < 4 ? null : int.TryParse(w[3], out int n) ? n : w[3]);
        }
        else
        {
            Console.WriteLine("Unknown command: " + line + " (click, tap, send, wait, show, quit)");
            return true;
        }
        Engine.RunFrame();
        return true;
    }

    static void Show(GameObject go, string indent)
    {
        // An inactive object hides its whole subtree, even its active children.
        if (!go.activeSelf)
        {
            return;
        }
        string line = indent + go.name;
        if (go.GetComponent<Text>() is Text text)
        {
            line += " text=\"" + text.text + "\" font=" + text.font;
        }
        if (go.GetComponent<Image>() is Image image)
        {
            line += " sprite=" + image.sprite;
        }
        if (go.GetComponent<Button>() is Button button)
        {
            line += " interactable=" + button.interactable;
        }
        Console.WriteLine(line);
        foreach (Transform child in go.transform)
        {
            Show(child.gameObject, indent + "  ");
        }
    }

    // A root object, inactive until the scene is built, with its component.
    static T Make<T>(string name) where T : Component, new()
    {
        var go = new GameObject(name);
        // The object is deactivated before AddComponent so that the component does not wake yet.
        go.SetActive(false);
        return go.AddComponent<T>();
    }

    static GameObject Child(GameObject parent, string name)
    {
        var go = new GameObject(name);
        // The child keeps activeSelf true, so it follows its parent's state.
        go.transform.SetParent(parent.transform);
        return go;
    }

    static Button AddButton(GameObject go) => go.AddComponent<Button>();

    static Text Label(GameObject go, string text)
    {
        Text label = go.AddComponent<Text>();
        label.text = text;
        return label;
    }
}
