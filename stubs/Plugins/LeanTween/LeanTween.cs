// Stand-in of LeanTween (the tweening plug-in, not available here).
using UnityEngine;

public class LTEvent
{
    public int id;
    public object data;
    public LTEvent(int id, object data) { this.id = id; this.data = data; }
}

public class LTDescr
{
    public delegate Vector3 EaseTypeDelegate();
    public delegate void ActionMethodDelegate();
}

/// <summary>A spline through the points (the first and last are control points).</summary>
public class LTSpline
{
    public Vector3[] pts;
    public LTSpline(params Vector3[] pts) { this.pts = pts; }
}

/// <summary>A path of points laid out in the scene.</summary>
public class LeanTweenPath : MonoBehaviour
{
    public Vector3[] vec3 = new Vector3[0];
    public Vector3[] splineVector() { return vec3; }
}
