using UnityEngine;

/// <summary>
/// Its object is the parent of the tips that gameManager.AddTip shows.
/// </summary>
public class infomationManager : MonoBehaviour {
}
