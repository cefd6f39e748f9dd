// Stand-in of Behavior Designer (the behaviour-tree plug-in, not available here): tasks, their
// status and the attributes that tasks carry.
using System;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Tasks
{
    public enum TaskStatus { Inactive = 0, Failure = 1, Success = 2, Running = 3 }

    /// <summary>A node of a behaviour: OnStart when it begins, OnUpdate each frame while Running, OnEnd.</summary>
    public abstract class Task
    {
        public Behavior Owner { get; set; }
        public string FriendlyName { get; set; }

        protected Task() { FriendlyName = GetType().Name; }

        public virtual void OnStart() { }
        public virtual TaskStatus OnUpdate() { return TaskStatus.Success; }
        public virtual void OnEnd() { }

        // The owner's messages, passed to the task while it runs.
        public virtual void OnCollisionEnter(Collision collision) { }
        public virtual void OnCollisionExit(Collision collision) { }
        public virtual void OnTriggerEnter(Collider other) { }
        public virtual void OnTriggerExit(Collider other) { }
        public virtual void OnCollisionEnter2D(Collision2D collision) { }
        public virtual void OnCollisionExit2D(Collision2D collision) { }
        public virtual void OnTriggerEnter2D(Collider2D other) { }
        public virtual void OnTriggerExit2D(Collider2D other) { }
        public virtual void OnControllerColliderHit(ControllerColliderHit hit) { }
        public virtual void OnAnimatorIK() { }
    }

    /// <summary>A leaf task that does something.</summary>
    public abstract class Action : Task { }

    [AttributeUsage(AttributeTargets.Class)]
    public class TaskCategoryAttribute : Attribute
    {
        public string Category { get; private set; }
        public TaskCategoryAttribute(string category) { Category = category; }
    }
}

namespace BehaviorDesigner.Runtime.ObjectDrawers
{
    /// <summary>Marks an int field that holds a layer (an editor drawer; nothing is drawn here).</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class IntLayerAttribute : Attribute { }
}
