// Stand-in of Es.InkPainter (the painting plug-in, not available here).
using UnityEngine;

namespace Es.InkPainter
{
    public class InkCanvas : MonoBehaviour
    {
        public class PaintSet { }
    }

    public class Brush { }
}
