/*
 * On a tap, unless a listed popup exists or gameManager.windowOpen is nonzero, sends Bye to the
 * parent, plays the coin sound and notifies the tutorial.
 */
using UnityEngine;
using System.Timers;


public class pay : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
        tutorialManager.isEatWeight = true;
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
	
	public void OnMouseDown ()
	{
        //広告を閉じるときはスルー
        if (GameObject.Find("SnsWindow(Clone)") != null || GameObject.Find("AdPopWindow") != null
            || GameObject.Find("ReviewWindow(Clone)") != null || GameObject.Find("EventManager(Clone)") != null)
        {
            return;
        }

        //お店が動いている間は、スルー
        if (gameManager.windowOpen != 0)
        {
            return;
        }

        // The parent needs a Bye receiver; otherwise SendMessage logs an error.
        gameObject.transform.parent.gameObject.SendMessage("Bye");
        scriptManager.soundManagerScript.PlaySE(SoundManager.SE.COIN);
		GameObject.Find("tutorialManager").GetComponent<tutorialManager>().TapButton();
	}
}
