/*
 * Scene component holding an inspector-editable parameterless UnityEvent that Invoke fires.
 */
using UnityEngine;
using UnityEngine.Events;

public class UnityEventPlayableData : MonoBehaviour {
    [System.Serializable]
    public class FunctionEvent : UnityEvent { }

    public FunctionEvent funEvent = new FunctionEvent ();

    public void Invoke ()
    {
        funEvent.Invoke ();
    }
}
