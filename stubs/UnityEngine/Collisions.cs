// Stand-in of the Unity engine (no Unity here): rigid bodies and collision data. No physics runs;
// a body keeps the state the code sets, and collisions are delivered by whoever causes them.
namespace UnityEngine
{
    public enum RigidbodyType2D { Dynamic = 0, Kinematic = 1, Static = 2 }

    public sealed class Rigidbody2D : Component
    {
        public RigidbodyType2D bodyType { get; set; }
    }

    public class Collision { }
    public class Collision2D { }
    public class ControllerColliderHit { }
}
