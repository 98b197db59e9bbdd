using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;

public class EventManager : MonoBehaviour {
	//placed once in the scene; keeps the listeners of each event name there
	private Dictionary<string, UnityAction> eventDictionary = new Dictionary<string, UnityAction>();
	private static EventManager eventManager;

	// finds the scene's manager again once the old one is gone
	private static EventManager instance {
		get {
			if (!eventManager)
				eventManager = FindObjectOfType<EventManager>();
			return eventManager;
		}
	}

	public static void StartListening (string eventName, UnityAction listener) {
		UnityAction thisEvent;
		instance.eventDictionary.TryGetValue(eventName, out thisEvent);
		instance.eventDictionary[eventName] = thisEvent + listener;
	}

	public static void StopListening (string eventName, UnityAction listener) {
		UnityAction thisEvent;
		if (instance.eventDictionary.TryGetValue(eventName, out thisEvent))
			instance.eventDictionary[eventName] = thisEvent - listener;
	}

	// runs every listener of the name; a name nobody listens to does nothing
	public static void TriggerEvent (string eventName) {
		UnityAction thisEvent;
		if (instance.eventDictionary.TryGetValue(eventName, out thisEvent) && thisEvent != null)
			thisEvent();
	}
}
