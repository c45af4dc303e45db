/*
 * Gives static, lazily cached access to manager components found by GameObject name. Each property
 * searches for its object on first use, stores the component in a static field and returns that
 * field afterwards. Because Unity's == treats a destroyed component as null, a reference cached
 * before its object was destroyed, for example by a scene change, fails the null check, and the
 * next access searches again. When the lookup fails, the property logs, calls Debug.Break, which
 * pauses only in the editor, and returns null; the cache stays null, so the search repeats on
 * every later access.
 */
using UnityEngine;

public class scriptManager : MonoBehaviour
{
	/// <summary>
	/// Static fields belong to the class, not to an instance, so every caller shares this cache and
	/// no scriptManager instance has to exist in the scene.
	/// </summary>
	static gameManager gameManagerScriptChache = null;
	public static gameManager gameManagerScript {
		get {
			if (gameManagerScriptChache == null) {
                // Unlike most properties here, gameManager and cookPointManager check Find's
                // result first, so a missing object is logged instead of throwing.
                if (GameObject.Find("gameManager") != null)
                {
                    // Find searches active objects only, so an inactive gameManager is reported as
                    // missing.
                    gameManagerScriptChache = GameObject.Find("gameManager").GetComponent<gameManager>();

                    if (gameManagerScriptChache == null)
                    {
                        Debug.Log("gameManagerが見つかりません。");
                        Debug.Break();
                    }
                }
                else {
                    Debug.Log("gameManagerが見つかりません。");
                    Debug.Break();
                }
			}
			return gameManagerScriptChache;
		}
	}
	
	static buildManager buildManagerScriptChache = null;
	public static buildManager buildManagerScript {
		get {
			if (buildManagerScriptChache == null) {
				// If no active object named buildManager exists, Find returns null and
				// GetComponent throws NullReferenceException; the log below is reached only when
				// the object exists but lacks the component.
				buildManagerScriptChache = GameObject.Find ("buildManager").GetComponent<buildManager> ();
				
				if (buildManagerScriptChache == null) {
					Debug.Log ("buildManagerが見つかりません。");
					Debug.Break ();
				}
			}
			return buildManagerScriptChache;
		}
	}

	static foodManager foodManagerScriptChache = null;
	public static foodManager foodManagerScript {
		get {
			if (foodManagerScriptChache == null) {
				// Same pattern as buildManagerScript: the log covers only an object named
				// foodManager that lacks the component.
				foodManagerScriptChache = GameObject.Find ("foodManager").GetComponent<foodManager> ();

                if (foodManagerScriptChache == null)
                {
					Debug.Log ("foodManagerが見つかりません。");
					Debug.Break ();
				}
			}
			return foodManagerScriptChache;
		}
	}

    static foodStockManager foodStockManagerScriptChache = null;
    public static foodStockManager foodStockManagerScript
    {
        get
        {
            if (foodStockManagerScriptChache == null)
            {
                // Until such an object exists, each read repeats the Find because the cache stays
                // null.
                foodStockManagerScriptChache = GameObject.Find("foodStockManager").GetComponent<foodStockManager>();

                if (foodStockManagerScriptChache == null)
                {
                    Debug.Log("foodStockManagerが見つかりません。");
                    Debug.Break();
                }
            }
            return foodStockManagerScriptChache;
        }
    }

	/// <summary>
	/// This field is spelled Chace, unlike the others, and only this getter reads or writes it.
	/// </summary>
	static cookPointManager cookPointManagerScriptChace = null;
	public static cookPointManager cookPointManagerScript {
		get {
			if (cookPointManagerScriptChace == null) {
                if (GameObject.Find("cookPointManager") != null)
                {
                    cookPointManagerScriptChace = GameObject.Find("cookPointManager").GetComponent<cookPointManager>();

                    if (cookPointManagerScriptChace == null)
                    {
                        Debug.Log("cookPointManagerが見つかりません。");
                        Debug.Break();
                    }
                }
                else {
                    Debug.Log("cookPointManagerが見つかりません。");
                    Debug.Break();
                }
			}
			return cookPointManagerScriptChace;
		}
	}

	static customerManager customerManagerScriptChache = null;
	public static customerManager customerManagerScript {
		get {
			if (customerManagerScriptChache == null) {
				// Like the other direct lookups, a missing customerManager object throws here
				// before Debug.Break can run.
				customerManagerScriptChache = GameObject.Find ("customerManager").GetComponent<customerManager> ();

                if (customerManagerScriptChache == null)
                {
					Debug.Log ("customerManagerが見つかりません。");
					Debug.Break ();
				}
			}
			return customerManagerScriptChache;
		}
	}

    static eventDataManager eventDataManagerScriptChache = null;
    public static eventDataManager eventDataManagerScript
    {
        get
        {
            if (eventDataManagerScriptChache == null)
            {
                eventDataManagerScriptChache = GameObject.Find("eventDataManager").GetComponent<eventDataManager>();

                if (eventDataManagerScriptChache == null)
                {
                    Debug.Log("eventDataManagerが見つかりません。");
                    Debug.Break();
                }
            }
            return eventDataManagerScriptChache;
        }
    }

	static shopLvManager shopLvManagerChache = null;
	public static shopLvManager shopLvManagerScript {
		get {
			if (shopLvManagerChache == null) {
				shopLvManagerChache = GameObject.Find ("shopLvManager").GetComponent<shopLvManager> ();

                if (shopLvManagerChache == null)
                {
					Debug.Log ("shopLvManagerが見つかりません。");
					Debug.Break ();
				}
			}
			return shopLvManagerChache;
		}
	}

	static Swipe SwipeScriptChache = null;
	public static Swipe swipeScript {
		get {
			if (SwipeScriptChache == null) {
				// The Swipe component is taken from the object named InputManager, not from an
				// object named after the type.
				SwipeScriptChache = GameObject.Find ("InputManager").GetComponent<Swipe> ();

                if (SwipeScriptChache == null)
                {
					Debug.Log ("InputManagerが見つかりません。");
					Debug.Break ();
				}
			}
			return SwipeScriptChache;
		}
	}

	static fontManager fontScriptChache = null;
	public static fontManager fontManagerScript {
		get {
			if (fontScriptChache == null) {
				// setFont reads fonts and colors through this property in Start, so a fontManager
				// object must be active by then.
				fontScriptChache = GameObject.Find ("fontManager").GetComponent<fontManager> ();

                if (fontScriptChache == null)
                {
					Debug.Log ("fontManagerが見つかりません。");
					Debug.Break ();
				}                
			}
			return fontScriptChache;
		}
	}

	static SoundManager soundScriptChache = null;
	public static SoundManager soundManagerScript {
		get {
			if (soundScriptChache == null) {
				// The object name SoundManager is capitalized like the type, unlike the lower-case
				// manager names.
				soundScriptChache = GameObject.Find ("SoundManager").GetComponent<SoundManager> ();

                if (soundScriptChache == null)
                {
					Debug.Log ("SoundManagerが見つかりません。");
					Debug.Break ();
				}
			}
			return soundScriptChache;
		}
	}

    static effectManager effectScriptChache = null;
    public static effectManager effectManagerScript
    {
        get
        {
            if (effectScriptChache == null)
            {
                // The lookup happens on first use, not at scene start, so the first caller pays
                // for Find's scene-wide search.
                effectScriptChache = GameObject.Find("effectManager").GetComponent<effectManager>();

                if (effectScriptChache == null)
                {
                    Debug.Log("effectManagerが見つかりません。");
                    Debug.Break();
                }
            }
            return effectScriptChache;
        }
    }

	static infomationManager infomationManagerChache = null;
	public static infomationManager infomationManagerScript {
		get {
			if (infomationManagerChache == null) {
				// Find needs the object name to match this spelling exactly, including case.
				infomationManagerChache = GameObject.Find("infomationManager").GetComponent<infomationManager>();

                if (infomationManagerChache == null)
                {
					Debug.Log ("infomationManagerが見つかりません。");
					Debug.Break ();
				}
			}
			return infomationManagerChache;
		}
	}

	static tutorialManager tutorialManagerChache = null;
	public static tutorialManager tutorialManagerScript {
		get {
			if (tutorialManagerChache == null) {
				// pay finds tutorialManager by name directly rather than through this cache.
				tutorialManagerChache = GameObject.Find("tutorialManager").GetComponent<tutorialManager>();

                if (tutorialManagerChache == null)
                {
					Debug.Log ("tutorialManagerが見つかりません。");
					Debug.Break ();
				}
			}
			return tutorialManagerChache;
		}
	}

    static weekManager weekManagerChache = null;
    public static weekManager weekManagerScript
    {
        get
        {
            if (weekManagerChache == null)
            {
                weekManagerChache = GameObject.Find("weekManager").GetComponent<weekManager>();

                if (weekManagerChache == null)
                {
                    Debug.Log("weekManagerが見つかりません。");
                    Debug.Break();
                }
            }
            return weekManagerChache;
        }
    }

    static ExecManager weekExecManagerChache = null;
    public static ExecManager weekExecManagerScript
    {
        get
        {
            if (weekExecManagerChache == null)
            {
                // Two properties return ExecManager; they differ only in the object searched,
                // weekExecManager here and hpExecManager below, so each keeps its own cache field.
                weekExecManagerChache = GameObject.Find("weekExecManager").GetComponent<ExecManager>();

                if (weekExecManagerChache == null)
                {
                    Debug.Log("weekExecManagerが見つかりません。");
                    Debug.Break();
                }
            }
            return weekExecManagerChache;
        }
    }

    static TimeManager timeManagerChache = null;
    public static TimeManager timeManagerScript
    {
        get
        {
            if (timeManagerChache == null)
            {
                // The object is searched as TimeManager, while the log text spells timeManager.
                timeManagerChache = GameObject.Find("TimeManager").GetComponent<TimeManager>();

                if (timeManagerChache == null)
                {
                    Debug.Log("timeManagerが見つかりません。");
                    Debug.Break();
                }
            }
            return timeManagerChache;
        }
    }

    static ExecManager hpExecManagerChache = null;
    public static ExecManager hpExecManagerScript
    {
        get
        {
            if (hpExecManagerChache == null)
            {
                hpExecManagerChache = GameObject.Find("hpExecManager").GetComponent<ExecManager>();

                if (hpExecManagerChache == null)
                {
                    Debug.Log("hpExecManagerが見つかりません。");
                    Debug.Break();
                }
            }
            return hpExecManagerChache;
        }
    }

    static IAPManager IAPManagerChache = null;
    public static IAPManager IAPManagerScript
    {
        get
        {
            if (IAPManagerChache == null)
            {
                // IAPManager must be an active object carrying the IAPManager component when first
                // read.
                IAPManagerChache = GameObject.Find("IAPManager").GetComponent<IAPManager>();

                if (IAPManagerChache == null)
                {
                    Debug.Log("IAPManagerが見つかりません。");
                    Debug.Break();
                }
            }
            return IAPManagerChache;
        }
    }

    static AdMobMediationController AdMobMediationControllerChache = null;
    public static AdMobMediationController AdMobMediationControllerScript
    {
        get
        {
            if (AdMobMediationControllerChache == null)
            {
                // The object name must match the type name exactly for the lookup to succeed.
                AdMobMediationControllerChache = GameObject.Find("AdMobMediationController").GetComponent<AdMobMediationController>();

                if (AdMobMediationControllerChache == null)
                {
                    Debug.Log("AdMobMediationControllerが見つかりません。");
                    Debug.Break();
                }
            }
            return AdMobMediationControllerChache;
        }
    }

    static localizeManager localizeManagerChache = null;
    public static localizeManager localizeManagerScript
    {
        get
        {
            if (localizeManagerChache == null)
            {
                // localizeText, permissionChecker and shopButton read this in Awake, Start or
                // OnEnable, so the localizeManager object must already be active then; its Awake
                // calls DontDestroyOnLoad, so a reference cached here is not destroyed by scene
                // loads.
                localizeManagerChache = GameObject.Find("localizeManager").GetComponent<localizeManager>();

                if (localizeManagerChache == null)
                {
                    Debug.Log("localizeManagerが見つかりません。");
                    Debug.Break();
                }
            }
            return localizeManagerChache;
        }
    }

}
