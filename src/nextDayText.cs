using UnityEngine;
using UnityEngine.UI;

public class nextDayText : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

    /// <summary>
    /// Needs a Text on the same object. GetComponent runs on every call.
    /// </summary>
    private void SetText(string txt){
        GetComponent<Text>().text = txt;
    }
}
