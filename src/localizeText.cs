/*
 * Treats a Text's initial content as a localization key and replaces it once with the localized
 * string.
 */
using UnityEngine;
using UnityEngine.UI;

public class localizeText : MonoBehaviour {
    public Text text;
    private bool hasChange = false;

	// Use this for initialization
	void Awake () {
        TranslateText();
	}

    void OnEnable() {
        TranslateText();
    }

    void TranslateText() {
        
        //変更したかどうか
        if (hasChange == false) {
            //Textコンポーネントが設定されていなければ、設定する
            if (text == null) {
                text = GetComponent<Text>();
            }

            text.text = scriptManager.localizeManagerScript.GetString(text.text);

            hasChange = true;
        }

    }
}
