// Stand-in for the RevMob ad plug-in. No ad network is reachable, so a fullscreen ad always fails:
// the listener object gets AdDidFail.
using System.Collections.Generic;
using UnityEngine;

public class RevMob
{
	string listener;

	public static RevMob Start(Dictionary<string, string> appIds, string gameObjectName) { return new RevMob { listener = gameObjectName }; }

	public bool IsDevice() { return false; }

	public void ShowFullscreen() { GameObject.Find(listener).SendMessage("AdDidFail", "Fullscreen"); }
}
