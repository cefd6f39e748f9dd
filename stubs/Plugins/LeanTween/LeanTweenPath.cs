// Stand-in of LeanTween's path component (the tweening plug-in, not available here): a path through
// node objects under it (pts), or through the points in vec3 when it has no nodes. Nothing is drawn;
// the editor's settings are kept as set.
using System;
using System.Collections.Generic;
using UnityEngine;

public class LeanTweenPath : MonoBehaviour
{
    public enum LeanTweenPathType { bezier, spline }

    public static Color curveColor = Color.green;
    public static Color lineColor = Color.gray;

    public int count;
    public Transform[] pts = new Transform[0];
    public Vector3[] path = new Vector3[0];
    public LeanTweenPathType pathType = LeanTweenPathType.spline;
    public float controlSize = 1f;
    public bool showArrows = true, nodesMaximized = true, creatorMaximized, importMaximized;
    public int lastCount;
    public Vector3[] vec3 = new Vector3[0];

    /// <summary>The points the path goes through: its nodes' positions, else vec3.</summary>
    public Vector3[] splineVectorNoEndCaps()
    {
        if (pts.Length == 0) return (Vector3[])vec3.Clone();
        return Array.ConvertAll(pts, t => t.position);
    }

    /// <summary>The points with the first and the last repeated, as the spline's end control points.</summary>
    public Vector3[] splineVector()
    {
        List<Vector3> points = new List<Vector3>(splineVectorNoEndCaps());
        if (points.Count == 0) return new Vector3[0];
        points.Insert(0, points[0]);
        points.Add(points[points.Count - 1]);
        return points.ToArray();
    }

    /// <summary>A new node object under the path, at that local position.</summary>
    public Transform createChild(int num, Vector3 position)
    {
        Transform node = new GameObject("node" + num).transform;
        node.SetParent(transform, false);
        node.localPosition = position;
        return node;
    }

    /// <summary>A node at the end, where the last one is.</summary>
    public void addNode() { addNodeAfter(pts.Length - 1); }

    /// <summary>A node after the one at index, halfway to the next one.</summary>
    public void addNodeAfter(int index)
    {
        List<Transform> nodes = new List<Transform>(pts);
        Vector3 at = index < 0 ? Vector3.zero : nodes[index].localPosition;
        if (index + 1 < nodes.Count) at = (at + nodes[index + 1].localPosition) * 0.5f;
        nodes.Insert(index + 1, createChild(nodes.Count, at));
        Set(nodes);
    }

    public void deleteNode(int index)
    {
        List<Transform> nodes = new List<Transform>(pts);
        Destroy(nodes[index].gameObject);
        nodes.RemoveAt(index);
        Set(nodes);
    }

    void Set(List<Transform> nodes)
    {
        pts = nodes.ToArray();
        lastCount = count = pts.Length;
    }

    public void OnDrawGizmos() { }
}
