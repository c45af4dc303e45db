/*
 * Returns the font or color set for an enum value. BOLD is 1, so GetFont(BOLD) gives fonts[1], and
 * any value at or past an array's length throws.
 */
using UnityEngine;

public class fontManager : MonoBehaviour {

	public enum FONTSIZE {
		NORMAL
	}

	public enum FONTTYPE {
		NORMAL,
		BOLD
	}

	public enum FONTCOLOR {
		WHITE,
		BLACK,
		NOCHANGE
	}

	/// <summary>
	/// Indexed by (int)FONTTYPE and (int)FONTCOLOR.
	/// </summary>
	public Font[] fonts;
	public Color[] colors;

	public Font GetFont(FONTTYPE type) {
		return fonts[(int)type];
	}

	public Color GetColor(FONTCOLOR color) {
		return colors[(int)color];
	}
}
