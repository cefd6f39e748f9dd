/*
 * Turns 3D physics trigger enter and exit messages into two serialized UnityEvents carrying the
 * other Collider. OnTriggerEnter and OnTriggerExit route through Execute, which picks enterEvent
 * or exitEvent by type. AddListener, RemoveListener and the clear-all RemoveListener pick the same
 * event by type, so listeners added in code and in the inspector fire together.
 */
using System;
using UnityEngine.Events;
using UnityEngine;
[DisallowMultipleComponent]
public class MyPhysicsTrigger : MonoBehaviour 
{
	/// <summary>
	/// Serializable makes the concrete UnityEvent editable in the inspector.
	/// </summary>
	[Serializable]
	public class TriggerEvent:UnityEvent<Collider>{};

	public enum PhysicsTriggerType
	{
		TriggerEnter,
		TriggerExit
	}

	public TriggerEvent enterEvent = new TriggerEvent();
	public TriggerEvent exitEvent = new TriggerEvent();


	protected MyPhysicsTrigger()
	{ }


	/// <summary>
	/// Invoke runs inspector and code listeners of the chosen event; the null checks skip an event
	/// set to null.
	/// </summary>
	private void Execute(PhysicsTriggerType id, Collider eventData)
	{
		if (id == PhysicsTriggerType.TriggerEnter)
		{
			if (enterEvent != null)
				enterEvent.Invoke (eventData);
		}
		else if( id == PhysicsTriggerType.TriggerExit )
		{
			if(exitEvent!=null)
				exitEvent.Invoke (eventData);
		}
	}
	/// <summary>
	/// Sent by Unity when another collider enters this trigger; it needs a Collider set as trigger
	/// and a Rigidbody on one of the two objects.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		Execute(PhysicsTriggerType.TriggerEnter,other);
	}


	void OnTriggerExit(Collider other)
	{
		Execute(PhysicsTriggerType.TriggerExit,other);
	}

	public void AddListener(PhysicsTriggerType eventType, UnityAction<Collider> action) 
	{
		// Removing the same action first keeps repeated AddListener calls from registering it
		// twice.
		RemoveListener (eventType, action);
		TriggerEvent trigEvent = null;
		if (eventType == PhysicsTriggerType.TriggerEnter) {
			trigEvent=enterEvent;
		} else if (eventType == PhysicsTriggerType.TriggerExit) {
			trigEvent=exitEvent;
		}
		trigEvent.AddListener (action);
	}

	public void RemoveListener(PhysicsTriggerType eventType, UnityAction<Collider> action) 
	{
		TriggerEvent trigEvent = null;
		if (eventType == PhysicsTriggerType.TriggerEnter) {
			trigEvent=enterEvent;
		} else if (eventType == PhysicsTriggerType.TriggerExit) {
			trigEvent=exitEvent;
		}
		trigEvent.RemoveListener (action);
	}

	public void RemoveListener(PhysicsTriggerType eventType) 
	{
		TriggerEvent trigEvent = null;
		if (eventType == PhysicsTriggerType.TriggerEnter) {
			trigEvent=enterEvent;
		} else if (eventType == PhysicsTriggerType.TriggerExit) {
			trigEvent=exitEvent;
		}
		// RemoveAllListeners leaves inspector-wired listeners in place and clears only those added
		// from code.
		trigEvent.RemoveAllListeners ();
	}

	void OnEnable()
	{}
	void OnDisable()
	{}
}
