/*
 * Starts a RevMob session in Awake with a map from platform to app id, and fullscreen shows a
 * fullscreen ad through that session. The five ad event methods only write a log line each.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[Serializable]
public class RevMobSampleAppJavaScript : MonoBehaviour
{
    private Dictionary<string, string> APP_IDS;
	private RevMob revmob;
	
	public RevMobSampleAppJavaScript() 
	{
		APP_IDS = new Dictionary<string, string>();
    }
		
    public virtual void Awake()
    {
		// The keys "Android" and "IOS" map each platform to its app id, and the map is filled here
		// because RevMob.Start receives it on the next lines.
		this.APP_IDS["Android"] = "YOUR_REVMOB_ANDROID_APP_ID";
        this.APP_IDS["IOS"] = "YOUR_REVMOB_IOS_APP_ID";
        
        Debug.Log("[RevMob Sample App - JavaScript] Starting Session");
		this.revmob = RevMob.Start(this.APP_IDS, "logo");
    }
	
	public virtual void Start() 
	{
		if (this.revmob.IsDevice())
		{
		}	
	}
	
	public virtual void fullscreen() 
	{	
		// Relies on Awake having run first, since revmob holds nothing until RevMob.Start returns.
		this.revmob.ShowFullscreen();
	}

	public virtual void release()
	{
	}

	public virtual void AdDidReceive(object adUnitType)
	{
	    Debug.Log("[RevMob Sample App - JavaScript] Ad did received");
	}

	public virtual void AdDidFail(object adUnitType)
	{
	    Debug.Log("[RevMob Sample App - JavaScript] Ad did fail");
	}
	
	public virtual void AdDisplayed(object adUnitType)
	{
	    Debug.Log("[RevMob Sample App - JavaScript] Ad displayed");
	}
	
	public virtual void UserClickedInTheAd(object adUnitType)
	{
	    Debug.Log("[RevMob Sample App - JavaScript] Ad clicked");
	}
	
	public virtual void UserClosedTheAd(object adUnitType)
	{
	    Debug.Log("[RevMob Sample App - JavaScript] Ad closed");
	} 
}
