using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The localization table, loaded from Resources/Data/localizeText. One row gives an ID its text
/// in each language.
/// </summary>
public class Entity_LocalizeUI : ScriptableObject
{
	public List<Sheet> sheets = new List<Sheet> ();

	[System.SerializableAttribute]
	public class Sheet
	{
		public string name = string.Empty;
		public List<Param> list = new List<Param>();
	}

	[System.SerializableAttribute]
	public class Param
	{
		public string ID;
		public string JPN;
		public string CN;
	}
}
