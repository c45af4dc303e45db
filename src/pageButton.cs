/*
 * Switches a button Image between OnOff[0] for on and OnOff[1] for off, keeping isOn in step.
 */
using UnityEngine;
using UnityEngine.UI;

public class pageButton : MonoBehaviour
{

    public bool isOn;
    public Sprite[] OnOff = new Sprite[2];

	// Use this for initialization
	void Start ()
	{
        Image image = GetComponent<Image>();
        // At Start only the on state sets a sprite; off leaves the Image's current sprite.
        if (isOn){
            image.sprite = OnOff[0];
        }
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

    public void OnClick(){
        Image image = GetComponent<Image>();
        image.sprite = OnOff[0];
        isOn = true;
    }

    public void OffClick()
    {
        Image image = GetComponent<Image>();
        image.sprite = OnOff[1];
        isOn = false;
    }
}
