using UnityEngine;

// Only looked up by scriptManager.
public class effectManager : MonoBehaviour {
}
