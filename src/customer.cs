using UnityEngine;

public class customer : MonoBehaviour {

	/// <summary>
	/// The customer leaves. pay's coin is a child, so it goes too.
	/// </summary>
	public void Bye() {
		Destroy (gameObject);
	}
}
