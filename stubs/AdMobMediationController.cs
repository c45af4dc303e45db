// Stand-in for the ad service's controller: not rebuilt, nothing of it is called; it exists so
// that scriptManager's getter compiles.
using UnityEngine;

public class AdMobMediationController : MonoBehaviour
{
}
