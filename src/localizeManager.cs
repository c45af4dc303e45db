/*
 * Builds one ID-to-text dictionary per language from the Data/localizeText resource and returns
 * text for currentLanguage by ID. Start fills the dictionaries, so GetString works only after
 * Start has run. Awake keeps the object alive across scene loads, so the loaded data stays
 * available.
 */
using UnityEngine;
using System.Collections.Generic;

public class localizeManager : MonoBehaviour {

    public LANGUAGE currentLanguage;

	public enum LANGUAGE{
        JPN,
        CN,
        /// <summary>
        /// MAX is not a language: it counts the entries before it (2 here) and sizes the dictionary
        /// array and both loops, so a new language goes before it.
        /// </summary>
        MAX
	}

    public Dictionary<string,string>[] dic  = new Dictionary<string, string>[(int)LANGUAGE.MAX/*言語数分の辞書*/];

    void Awake() {
        DontDestroyOnLoad(gameObject);
    }

	// Use this for initialization
	void Start () {
        //データを取得する
        Entity_LocalizeUI entity = Resources.Load("Data/localizeText") as Entity_LocalizeUI;
        
        //=========================================================
        //ローカライズデータを辞書データ化
        for (int i = 0; i < (int)LANGUAGE.MAX/*言語数分辞書を生成*/; i ++) {
             dic[i] = new Dictionary<string,string>();
        }
        // Every sheet feeds the same dictionaries, so an ID must be unique across all sheets; Add
        // throws ArgumentException on a duplicate and stops the loading.
        for (int i = 0; i < entity.sheets.Count; i ++) {

            //デバッグ出力
            if (Debug.isDebugBuild) {
                Debug.Log("----------" + entity.sheets[i].name + "----------");
            }

            List<Entity_LocalizeUI.Param> list = entity.sheets[i].list;
            //辞書に追加
            for (int j = 0; j < list.Count; j ++) {
                
                Entity_LocalizeUI.Param param = list[j];
                
                //デバッグ出力
                if (Debug.isDebugBuild) {
                    Debug.Log("ID : " + param.ID + " JPN : " + param.JPN + " CN : " + param.CN);
                }

                dic[(int)LANGUAGE.JPN].Add(param.ID,param.JPN);
                dic[(int)LANGUAGE.CN].Add(param.ID,param.CN);
            }

            //デバッグ出力
            if (Debug.isDebugBuild) {
                Debug.Log("---------- END ----------");
            }

        }
	}

    public string GetString(string key) {

        //デバッグ出力
        if (Debug.isDebugBuild) {
            if (!dic[(int)currentLanguage].ContainsKey(key)) {
                Debug.Log("ローカライズデータにキーがありません！ : " + key);
            }
        }
        // A missing key is only logged, and only in debug builds; the indexer then throws
        // KeyNotFoundException.
        return dic[(int)currentLanguage][key];
    }

    public float GetFontWidth() {
        
        return 23;
    }

}
