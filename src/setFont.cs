/*
 * At Start, sets this object's Text font from fontManager by type and, unless color is NOCHANGE,
 * its color too.
 */
using UnityEngine;
using UnityEngine.UI;

public class setFont : MonoBehaviour
{
	public fontManager.FONTSIZE size;
	public fontManager.FONTTYPE type;
    public fontManager.FONTCOLOR color;

	// Use this for initialization
	void Start ()
	{
		Text text_ = GetComponent<Text> ();
		if(text_ == null)
		{
			Debug.Log ("テキストコンポーネントが貼り付けられていません。 : " + this.gameObject.name);
			// Without a Text component it logs the object name and changes nothing.
			return;
		}
		text_.font = scriptManager.fontManagerScript.GetFont (type);

        //色が変更されていなければ、色の変更をしない
        if (color != fontManager.FONTCOLOR.NOCHANGE)
        {
            text_.color = scriptManager.fontManagerScript.GetColor(color);
        }
	}
}
