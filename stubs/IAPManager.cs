// Stand-in for the in-app purchase manager (billing): not rebuilt, nothing of it is called; it
// exists so that scriptManager's getter compiles.
using UnityEngine;

public class IAPManager : MonoBehaviour
{
}
