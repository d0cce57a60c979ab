// Stand-in for the share plugin, which opens the device's share sheet: it records what would be
// shared.
using UnityEngine;

public static class SocialNetworks {

	public static void ShareURL (string text, string url) {
		Engine.Events.Add ("shared " + text + url);
	}
}
