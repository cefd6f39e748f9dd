/*
 * Requests a chance-gated interstitial ad whenever this object is enabled.
 */
using UnityEngine;

public class InterstitialAdv : MonoBehaviour {
    void OnEnable (){
        ADStrategy.Invoke_InterstitialAdv ();
    }
}
