// Stand-in of MarchingBytes' EasyObjectPool (an object-pool plug-in, not available here): the
// namespace the code imports; nothing calls it.
namespace MarchingBytes
{
    public class EasyObjectPool : UnityEngine.MonoBehaviour { }
}
