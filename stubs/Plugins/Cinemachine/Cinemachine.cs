// Stand-in of Cinemachine (the camera plug-in, not available here): the types the bindings name. No
// camera is driven.
using UnityEngine;

namespace Cinemachine
{
    public abstract class CinemachineComponentBase : MonoBehaviour { }

    public abstract class CinemachineVirtualCameraBase : MonoBehaviour
    {
        public delegate void OnPostPipelineStageDelegate(CinemachineVirtualCameraBase vcam, float deltaTime);
    }

    public class CinemachineVirtualCamera : CinemachineVirtualCameraBase
    {
        public delegate Transform CreatePipelineDelegate(CinemachineVirtualCamera vcam, string name, CinemachineComponentBase[] copyFrom);
        public delegate void DestroyPipelineDelegate(GameObject pipeline);
    }

    public class CinemachineBrain : MonoBehaviour
    {
        public enum UpdateMethod { FixedUpdate = 0, LateUpdate = 1, SmartUpdate = 2 }
    }
}
