// Stand-in for OneSignal (push notifications): a plain stand-in that takes the set-up and sends
// nothing.
using System.Collections.Generic;
using UnityEngine;

public class OneSignal
{
	public delegate void NotificationReceived (string message, Dictionary<string, object> additionalData, bool isActive);

	public static void Init (string appId, string googleProjectNumber, NotificationReceived handler)
	{
		Engine.Log ("push init " + appId);
	}

	public static void EnableInAppAlertNotification (bool enable) {}
}
