using UnityEngine;

// Only looked up by scriptManager.
public class buildManager : MonoBehaviour {
}
