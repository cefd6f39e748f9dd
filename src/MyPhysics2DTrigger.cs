/*
 * Turns 2D physics trigger enter and exit messages into two serialized UnityEvents carrying the
 * other Collider2D. OnTriggerEnter2D and OnTriggerExit2D both route through Execute, which picks
 * enterEvent or exitEvent by type. AddListener, RemoveListener and the clear-all RemoveListener
 * pick the same event by type, so code and inspector listeners share one event per type.
 */
using System;
using UnityEngine.Events;
using UnityEngine;
using LuaInterface;

[DisallowMultipleComponent]
public class MyPhysics2DTrigger : MonoBehaviour 
{
	/// <summary>
	/// Serializable lets the concrete UnityEvent type show in the inspector, where listeners can be
	/// wired without code.
	/// </summary>
	[Serializable]
	[NoToLuaAttribute]
	public class TriggerEvent:UnityEvent<Collider2D>{};

	public enum Physics2DTriggerType
	{
		TriggerEnter,
		TriggerExit
	}

	public TriggerEvent enterEvent = new TriggerEvent();
	public TriggerEvent exitEvent = new TriggerEvent();


	protected MyPhysics2DTrigger()
	{ }


	/// <summary>
	/// The null checks cover events cleared to null after construction; Invoke calls inspector and
	/// code listeners alike.
	/// </summary>
	private void Execute(Physics2DTriggerType id, Collider2D eventData)
	{
		if (id == Physics2DTriggerType.TriggerEnter)
		{
			if (enterEvent != null)
				enterEvent.Invoke (eventData);
		}
		else if( id == Physics2DTriggerType.TriggerExit )
		{
			if (exitEvent != null)
				exitEvent.Invoke (eventData);
		}
	}
	/// <summary>
	/// Unity sends this when another 2D collider enters this object's trigger; it needs a
	/// Collider2D marked as trigger and, on one of the two objects, a Rigidbody2D.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{
		Execute (Physics2DTriggerType.TriggerEnter, other);
	}


	void OnTriggerExit2D(Collider2D other)
	{
		Execute (Physics2DTriggerType.TriggerExit, other);
	}

	public void AddListener(Physics2DTriggerType eventType, UnityAction<Collider2D> action) 
	{
		// Removing before adding means repeated AddListener calls with the same action do not
		// stack.
		RemoveListener (eventType, action);
		TriggerEvent trigEvent = null;
		if (eventType == Physics2DTriggerType.TriggerEnter) {
			trigEvent=enterEvent;
		} else if (eventType == Physics2DTriggerType.TriggerExit) {
			trigEvent=exitEvent;
		}
		trigEvent.AddListener (action);
	}

	public void RemoveListener(Physics2DTriggerType eventType, UnityAction<Collider2D> action) 
	{
		TriggerEvent trigEvent = null;
		if (eventType == Physics2DTriggerType.TriggerEnter) {
			trigEvent=enterEvent;
		} else if (eventType == Physics2DTriggerType.TriggerExit) {
			trigEvent=exitEvent;
		}
		trigEvent.RemoveListener (action);
	}

	/// <summary>
	/// Clears only listeners added from code; listeners set in the inspector stay on the event.
	/// </summary>
	public void RemoveListener(Physics2DTriggerType eventType) 
	{
		TriggerEvent trigEvent = null;
		if (eventType == Physics2DTriggerType.TriggerEnter) {
			trigEvent=enterEvent;
		} else if (eventType == Physics2DTriggerType.TriggerExit) {
			trigEvent=exitEvent;
		}
		trigEvent.RemoveAllListeners ();
	}

	void OnEnable()
	{}
	void OnDisable()
	{}
}
