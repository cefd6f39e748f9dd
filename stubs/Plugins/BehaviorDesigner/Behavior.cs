// Stand-in of Behavior Designer (the behaviour-tree plug-in, not available here): the Behavior
// component.
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
    public abstract class Behavior : MonoBehaviour
    {
        public delegate void BehaviorHandler(Behavior behavior);
    }
}
