/*
 * Behavior Designer action that stays Running until the object in clickTran is clicked, then
 * returns Success. OnStart moves the object to the chosen layer, adds that layer to the main
 * camera's PhysicsRaycaster event mask, enables its Collider and hooks a PointerClick listener on
 * a MyEventTrigger. OnEnd undoes each of these steps and resets the status, so the task can run
 * again. If clickTran is empty, neither method does anything and the task stays Running.
 */
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine.EventSystems;

[TaskCategory("MyActions")]
public class Touch2DAction : Action
{
    public SharedTransform clickTran;

    [BehaviorDesigner.Runtime.ObjectDrawers.IntLayer]
    public SharedInt layer =0;

    private int _layer;
    private MyEventTrigger _eventTrigger;
    private int _eventMask;
    private PhysicsRaycaster _raycaster;
    private Collider _collider;
    private TaskStatus _status = TaskStatus.Running;

    public override void OnStart()
    {
        if(clickTran.Value)
        {
            // The previous layer is kept so OnEnd can put it back.
            _layer = clickTran.Value.gameObject.layer;
            clickTran.Value.gameObject.layer = layer.Value;
            _raycaster = Camera.main.GetComponent<PhysicsRaycaster>();
            // The mask is looked up by name. Layer 8 named "Click" gives 1<<8 = 256, while an
            // unnamed layer gives 0 and leaves the raycaster mask as it was.
            int mask = LayerMask.GetMask(LayerMask.LayerToName(layer.Value));
            if (_raycaster)
            {
                // The mask from before the OR is saved for OnEnd to restore.
                _eventMask = (int)_raycaster.eventMask;
                _raycaster.eventMask = (int)_raycaster.eventMask | mask;
            }

            _collider = clickTran.Value.GetComponent<Collider>();
            // The object must have a Collider; OnEnd disables it again, whatever its state was
            // before OnStart.
            _collider.enabled = true;

            _eventTrigger = clickTran.Value.GetComponent<MyEventTrigger>();
            if(_eventTrigger == null)
            {
                _eventTrigger = clickTran.Value.gameObject.AddComponent<MyEventTrigger>();
            }
            _eventTrigger.enabled = true;
            // The click only flips _status; the next OnUpdate is what reports Success to the tree.
            _eventTrigger.AddListener(EventTriggerType.PointerClick, (eventData) => {
                OnPointerClick((PointerEventData)eventData);
            });
        }
    }

    public override void OnEnd()
    {
        if(clickTran.Value)
        {
            clickTran.Value.gameObject.layer = _layer;
            if (_raycaster)
            {
                _raycaster.eventMask = _eventMask;
                _raycaster = null;
            }
            _eventTrigger.RemoveListener(UnityEngine.EventSystems.EventTriggerType.PointerClick);
            _eventTrigger.enabled = false;
            _eventTrigger = null;
            _collider.enabled = false;
            _collider = null;
            _status = TaskStatus.Running;
        }
    }

    public override TaskStatus OnUpdate()
    {
        return _status;
    }
    private void OnPointerClick(PointerEventData eventData)
    {
        _status = TaskStatus.Success;
    }
}
