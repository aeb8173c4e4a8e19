// Stand-in for the analytics service: LogDesignEvent records the event and logs it; nothing is sent.
using System.Collections.Generic;
using UnityEngine;

public class GAManager : MonoBehaviour
{
	public readonly List<string> loggedEvents = new List<string>();

	public void LogDesignEvent(string eventName)
	{
		loggedEvents.Add(eventName);
		Debug.Log("Design event: " + eventName);
	}
}
