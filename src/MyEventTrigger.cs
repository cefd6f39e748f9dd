/*
 * EventTrigger subclass that lets code attach and detach UnityActions by event type at runtime.
 * AddListener reuses the trigger entry for that type if one exists, or adds a new one.
 */
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine;
using LuaInterface;

[DisallowMultipleComponent]
public class MyEventTrigger : EventTrigger 
{
	protected void OnEnable()
	{}
	protected void OnDisable()
	{}

	public void AddListener(EventTriggerType eventType, UnityAction<BaseEventData> action) 
	{
		// Removing the action first means calling AddListener twice with the same action leaves it
		// registered once.
		RemoveListener (eventType, action);
		TriggerEvent trigEvent = null;
		// If several entries share the type, the loop keeps the last match, so the action joins
		// that entry; with no match a new Entry is appended.
		for (int i = 0; i < triggers.Count; i++) {
			Entry entry = triggers[i];
			if (entry.eventID == eventType) {
				trigEvent = entry.callback;
			}
		}
		if (trigEvent != null) {
			trigEvent.AddListener (action);
		} else {
			Entry newEntry = new Entry();
			newEntry.eventID = eventType;
			newEntry.callback.AddListener (action);
			triggers.Add (newEntry);
		}
	}

	public void RemoveListener(EventTriggerType eventType, UnityAction<BaseEventData> action) 
	{
		// Removes the action from every entry of that type, not just the first.
		for (int i = 0; i < triggers.Count; i++) {
			Entry entry = triggers[i];
			if (entry.eventID == eventType) {
				entry.callback.RemoveListener (action);
			}
		}
	}

	public void RemoveListener(EventTriggerType eventType) 
	{
		for (int i = 0; i < triggers.Count; i++) {
			Entry entry = triggers[i];
			if (entry.eventID == eventType) {
				// RemoveAllListeners clears only listeners added from code; those set up in the
				// inspector stay.
				entry.callback.RemoveAllListeners ();
			}
		}
	}
}
