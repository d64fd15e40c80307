/*
 * Calls a static Java method on Android to show an interstitial when the component starts, logging
 * any exception, and draws msg over the full screen while DebugMode is on.
 */
using UnityEngine;

public class FullScreenBanner : MonoBehaviour 
{
	
	public bool DebugMode = false;
	void Start ()
	{
        Show();
	    Debug.Log("aaa");
	}

	string msg = string.Empty;

        /// <summary>
    /// Use this for custom placement
    /// </summary>
    public void Show()
    {
        try
        {
            // Any exception thrown while creating the Java object or calling its static method is
            // caught and logged rather than stopping Start.
            AndroidJavaObject fullScreenAd = new AndroidJavaObject("com.am.events.Event");
            fullScreenAd.CallStatic("showInterstitial");
        }
        catch (System.Exception ex)
        {
            Debug.Log("showInterstitial Error! " + ex.ToString());    
        }	
    }

    void OnGUI()
    {
        if (DebugMode)
        {
            GUI.Label(new Rect(0, 0, Screen.width, Screen.height), msg);
        }
    }
}
