using UnityEngine;

public class hideRestoreButton : MonoBehaviour
{


    // Start is called before the first frame update
    void Start()
    {
        this.gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
    void OnEnable()
    {
        // Runs on every re-activation, so the object immediately switches itself off.
        this.gameObject.SetActive(false);
    }
}
