// Stand-in for the Flurry analytics plugin: events are only written to the log, nothing is sent.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class NerdFlurry
{
	static NerdFlurry instance;

	public static NerdFlurry Instance {
		get {
			if (instance == null) instance = new NerdFlurry();
			return instance;
		}
	}

	public void LogEvent(string eventName, Dictionary<string, string> parameters, bool timed)
	{
		string ps = parameters == null ? "" : string.Join(", ", parameters.Select(p => p.Key + "=" + p.Value));
		Debug.Log("Flurry: event " + eventName + " {" + ps + "}" + (timed ? " (timed)" : ""));
	}

	public void EndTimedEvent(string eventName)
	{
		Debug.Log("Flurry: end timed event " + eventName);
	}
}
