// Stand-in of Behavior Designer (the behaviour-tree plug-in, not available here): shared variables,
// the values that a behaviour holds by name and that its tasks' fields share.
using System;
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
    public abstract class SharedVariable
    {
        public string Name { get; set; }
        /// <summary>A task's field that is shared takes the behaviour's variable of the same name.</summary>
        public bool IsShared { get; set; }
        public abstract object GetValue();
        public abstract void SetValue(object value);
    }

    public abstract class SharedVariable<T> : SharedVariable
    {
        [SerializeField] protected T mValue;
        public T Value { get { return mValue; } set { mValue = value; } }

        /// <summary>No variable is bound to a component's property here: each holds its own value.</summary>
        public void InitializePropertyMapping(BehaviorSource behaviorSource) { }

        public override object GetValue() { return Value; }
        /// <summary>A number from Lua is converted to the variable's type.</summary>
        public override void SetValue(object value)
        {
            Value = value is IConvertible && !(value is T) ? (T)Convert.ChangeType(value, typeof(T)) : (T)value;
        }
        public override string ToString() { return Value == null ? "(null)" : Value.ToString(); }
    }

    public class SharedInt : SharedVariable<int>
    {
        public static implicit operator SharedInt(int value) { return new SharedInt { mValue = value }; }
    }

    public class SharedBool : SharedVariable<bool>
    {
        public static implicit operator SharedBool(bool value) { return new SharedBool { mValue = value }; }
    }

    public class SharedString : SharedVariable<string>
    {
        public static implicit operator SharedString(string value) { return new SharedString { mValue = value }; }
    }

    public class SharedTransform : SharedVariable<Transform>
    {
        public static implicit operator SharedTransform(Transform value) { return new SharedTransform { mValue = value }; }
    }

    public class SharedGameObject : SharedVariable<GameObject>
    {
        public static implicit operator SharedGameObject(GameObject value) { return new SharedGameObject { mValue = value }; }
    }
}
