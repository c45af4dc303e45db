/*
 * Holds inspector-assigned object arrays of illusts, dishes and stocks; no logic.
 */
using UnityEngine;
using UnityEngine.UI;

public class slotInfo : MonoBehaviour {
    public GameObject[] illusts;
    public GameObject[] dishes;
    public GameObject[] stocks;
}
