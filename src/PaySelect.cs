using UnityEngine;

/// <summary>
/// The pay-type panel. Its buttons call shopButton.PayForSelect with the chosen type.
/// </summary>
public class PaySelect : MonoBehaviour {
}
