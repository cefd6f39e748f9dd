/*
 * Behavior Designer action that lets the player drag a 2D sprite and succeeds once it enters the
 * target's Collider2D. OnStart puts dragTran on the chosen layer, widens the main camera's
 * PhysicsRaycaster mask, makes its collider a trigger on a kinematic Rigidbody2D and enables the
 * target's collider. A MyPhysics2DTrigger listener sets Success when the target is entered.
 * MyEventTrigger listeners move the pressed sprite with the pointer on the "Drag" sorting layer
 * and put it back where it started when the drag ends. OnEnd removes the listeners, restores the
 * layer and mask, disables both colliders and resets the status to Running.
 */
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine.EventSystems;

[TaskCategory("MyActions")]
public class TouchDrag2DAction : Action
{
    public SharedTransform dragTran;
    public SharedTransform targetTran;
    [BehaviorDesigner.Runtime.ObjectDrawers.IntLayer]
    public SharedInt layer =0;

    public AudioClip drawUpClip;
    public AudioClip layDown;
    public AudioClip wrong;

    /// <summary>
    /// Set true by each Drag event and false at BeginDrag and EndDrag, so it is true only while the
    /// sprite has actually moved in the current drag.
    /// </summary>
    public SharedBool isDrag = false;

    /// <summary>
    /// Position at BeginDrag, restored by EndDrag.
    /// </summary>
    private Vector3 _originalPos = Vector3.zero;
    private int _layer;
    private MyEventTrigger _eventTrigger;
    private int _eventMask;
    private PhysicsRaycaster _raycaster;
    private Collider2D _collider;
    private Rigidbody2D _rigidbody;
    private MyPhysics2DTrigger _physicsTrigger;
    /// <summary>
    /// The object that took the press at BeginDrag; Drag and EndDrag do nothing while it is null.
    /// </summary>
    private Transform _curTran;
    /// <summary>
    /// Sorting layer the sprite had before BeginDrag switched it to "Drag"; EndDrag writes it back.
    /// </summary>
    private string layerName = string.Empty;
    
    private TaskStatus _status = TaskStatus.Running;

    public override void OnStart()
    {
        if(dragTran.Value)
        {
            _layer = dragTran.Value.gameObject.layer;
            dragTran.Value.gameObject.layer = layer.Value;
            _raycaster = Camera.main.GetComponent<PhysicsRaycaster>();
            int mask = LayerMask.GetMask(LayerMask.LayerToName(layer.Value));
            if (_raycaster)
            {
                _eventMask = (int)_raycaster.eventMask;
                _raycaster.eventMask = (int)_raycaster.eventMask | mask;
            }

            // The target must carry a Collider2D; it is enabled here and disabled again in OnEnd.
            Collider2D target = targetTran.Value.GetComponent<Collider2D>();
            target.enabled = true;

            _collider = dragTran.Value.GetComponent<Collider2D>();
            // As a trigger, the dragged collider reports overlap through MyPhysics2DTrigger
            // instead of pushing against the target.
            _collider.isTrigger = true;
            _collider.enabled = true;

            _rigidbody = dragTran.Value.GetComponent<Rigidbody2D>();
            if(_rigidbody == null)
            {
                _rigidbody = dragTran.Value.gameObject.AddComponent<Rigidbody2D>();
            }
            // Kinematic, so the body follows the positions set by the drag code rather than
            // gravity or collisions.
            _rigidbody.bodyType = RigidbodyType2D.Kinematic;

            _physicsTrigger = dragTran.Value.GetComponent<MyPhysics2DTrigger>();
            if(_physicsTrigger == null)
            {
                _physicsTrigger = dragTran.Value.gameObject.AddComponent<MyPhysics2DTrigger>();
            }
            _physicsTrigger.AddListener(MyPhysics2DTrigger.Physics2DTriggerType.TriggerEnter, (collider) => {
                // Only the target itself counts; entering any other collider leaves the task
                // Running.
                if (collider.transform == targetTran.Value.transform)
                {
                    if (layDown != null)
                    {
                        MySoundManager.PlaySound(layDown);
                    }
                    _status = TaskStatus.Success;
                }
            });
            _eventTrigger = dragTran.Value.GetComponent<MyEventTrigger>();
            if(_eventTrigger == null)
            {
                _eventTrigger = dragTran.Value.gameObject.AddComponent<MyEventTrigger>();
            }
            _eventTrigger.enabled = true;
            _eventTrigger.AddListener(EventTriggerType.BeginDrag, (eventData) => {
                PointerEventData pointerEventData = (PointerEventData)eventData;
                // With no pressed object the drag is not picked up, and no sorting layer or start
                // position is saved.
                if (pointerEventData.pointerPress == null)
                {
                    return;
                }
                // The pressed object must have a SpriteRenderer. Its current sorting layer is
                // saved before it is moved to "Drag".
                layerName = pointerEventData.pointerPress.GetComponent<SpriteRenderer>().sortingLayerName;
                pointerEventData.pointerPress.GetComponent<SpriteRenderer>().sortingLayerName = "Drag";
                _curTran = pointerEventData.pointerPress.transform;
                _originalPos = _curTran.position;
                isDrag.Value = false;
                if (drawUpClip != null)
                {
                    MySoundManager.PlaySound(drawUpClip);
                }
            });
            _eventTrigger.AddListener(EventTriggerType.Drag, (eventData) => {
                if (_curTran == null)
                {
                    return;
                }
                isDrag.Value = true;
                PointerEventData pointerEventData =(PointerEventData)eventData;
                // Converts the position to screen space, adds the pointer delta in pixels and
                // converts back, which keeps the object's screen depth. Example: at screen (100,
                // 200, z), a delta of (5, -3) moves it to the world point under (105, 197, z).
                Vector3 pos = Camera.main.WorldToScreenPoint(_curTran.position);
                pos += (Vector3)pointerEventData.delta;
                _curTran.position = Camera.main.ScreenToWorldPoint(pos);
            });
            _eventTrigger.AddListener(EventTriggerType.EndDrag, (eventData) => {
                if (_curTran == null)
                {
                    return;
                }
                isDrag.Value = false;
                _curTran.GetComponent<SpriteRenderer>().sortingLayerName = layerName;
                // Every drag end puts the object back and plays the wrong sound; reaching the
                // target is reported only through the trigger listener.
                _curTran.position = _originalPos;
                if (wrong != null)
                {
                    MySoundManager.PlaySound(wrong);
                }
            });
        }
    }

    public override void OnEnd()
    {
        if(dragTran.Value)
        {
            dragTran.Value.gameObject.layer = _layer;
            if (_raycaster)
            {
                _raycaster.eventMask = _eventMask;
            }
            _raycaster = null;

            // All three drag listeners and the trigger listener are removed, so a later run of the
            // task starts with fresh handlers.
            _physicsTrigger.RemoveListener(MyPhysics2DTrigger.Physics2DTriggerType.TriggerEnter);
            _physicsTrigger.enabled = false;
            _physicsTrigger = null;

            _eventTrigger.RemoveListener(UnityEngine.EventSystems.EventTriggerType.BeginDrag);
            _eventTrigger.RemoveListener(UnityEngine.EventSystems.EventTriggerType.Drag);
            _eventTrigger.RemoveListener(UnityEngine.EventSystems.EventTriggerType.EndDrag);
            _eventTrigger.enabled = false;
            _eventTrigger = null;

            Collider2D target = targetTran.Value.GetComponent<Collider2D>();
            target.enabled = false;
            // The collider leaves trigger mode and is disabled, so the object no longer reacts to
            // touches or overlaps after the task.
            _collider.isTrigger = false;
            _collider.enabled = false;
            _collider = null;
            _status = TaskStatus.Running;
        }
    }

    public override TaskStatus OnUpdate()
    {
        return _status;
    }
}
