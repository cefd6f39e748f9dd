using UnityEngine;

public class BannerAdv : MonoBehaviour {

	/// <summary>
	/// Raises the enable event.
	/// </summary>
	void OnEnable ()
	{
        ADStrategy.Invoke_ShowBanner();
	}

    /// <summary>
    /// Close is sent on every disable, even when the chance roll showed no banner.
    /// </summary>
    void OnDisable(){
        ADStrategy.closeBannerAdv ();
    }
}
