// Stand-in of the Unity engine (no Unity here): colliders. No physics runs; triggers are delivered
// by whoever causes them.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }
    }
}
