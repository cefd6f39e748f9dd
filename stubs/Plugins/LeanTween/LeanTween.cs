// Stand-in of LeanTween (the tweening plug-in, not available here): delayed calls and tweens of an
// object's position (to a point or to a moving Transform) and scale, advanced each frame by the
// Update of a hidden LeanTween object in the engine's (scaled) time; a tween ends on its exact end
// value, then its setOnComplete action runs. Paths (LeanTweenPath) and splines (LTSpline) hold points.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType
{
    notUsed, linear, easeOutQuad, easeInQuad, easeInOutQuad, easeInCubic, easeOutCubic, easeInOutCubic,
    easeInQuart, easeOutQuart, easeInOutQuart, easeInQuint, easeOutQuint, easeInOutQuint, easeInSine,
    easeOutSine, easeInOutSine, easeInExpo, easeOutExpo, easeInOutExpo, easeInCirc, easeOutCirc,
    easeInOutCirc, easeInBounce, easeOutBounce, easeInOutBounce, easeInBack, easeOutBack, easeInOutBack,
    easeInElastic, easeOutElastic, easeInOutElastic, easeSpring, easeShake, punch, once, clamp, pingPong,
    animationCurve
}

public class LeanTween : MonoBehaviour
{
    static LeanTween s_Driver;
    readonly List<LTDescr> m_Tweens = new List<LTDescr>();

    /// <summary>Calls the action once the seconds have passed.</summary>
    public static LTDescr delayedCall(float delayTime, Action callback)
    {
        return Add(new LTDescr(null, delayTime, null, v => { }).setOnComplete(callback));
    }

    /// <summary>Moves the object's position to the point.</summary>
    public static LTDescr move(GameObject gameObject, Vector3 to, float time)
    {
        Transform t = gameObject.transform;
        Vector3 from = t.position;
        return Add(new LTDescr(gameObject, time, null, e => t.position = Vector3.LerpUnclamped(from, to, e)));
    }

    /// <summary>Moves the object's position to where the target is on each frame.</summary>
    public static LTDescr move(GameObject gameObject, Transform to, float time)
    {
        Transform t = gameObject.transform;
        Vector3 from = t.position;
        return Add(new LTDescr(gameObject, time, to, e => t.position = Vector3.LerpUnclamped(from, to.position, e)));
    }

    /// <summary>Scales the object (its localScale) to the size.</summary>
    public static LTDescr scale(GameObject gameObject, Vector3 to, float time)
    {
        Transform t = gameObject.transform;
        Vector3 from = t.localScale;
        return Add(new LTDescr(gameObject, time, null, e => t.localScale = Vector3.LerpUnclamped(from, to, e)));
    }

    static LTDescr Add(LTDescr tween)
    {
        if (!s_Driver)
        {
            GameObject go = new GameObject("~LeanTween") { hideFlags = HideFlags.HideAndDontSave };
            DontDestroyOnLoad(go);
            s_Driver = go.AddComponent<LeanTween>();
        }
        s_Driver.m_Tweens.Add(tween);
        return tween;
    }

    void Update()
    {
        foreach (LTDescr tween in m_Tweens.ToArray())
        {
            if (!tween.Advance()) continue;
            m_Tweens.Remove(tween);
            if (tween.m_Reached && tween.m_OnComplete != null) tween.m_OnComplete();
        }
    }
}

/// <summary>A running tween: its options are set by chaining, from the frame it is made.</summary>
public class LTDescr
{
    public delegate Vector3 EaseTypeDelegate();
    public delegate void ActionMethodDelegate();

    readonly GameObject m_Object;
    readonly Transform m_Target;
    readonly float m_Start = Time.time, m_Time;
    readonly Action<float> m_Apply;
    Func<float, float> m_Ease = t => t;
    internal Action m_OnComplete;
    internal bool m_Reached;

    internal LTDescr(GameObject obj, float time, Transform target, Action<float> apply)
    {
        m_Object = obj; m_Time = time; m_Target = target; m_Apply = apply;
    }

    public LTDescr setOnComplete(Action onComplete) { m_OnComplete = onComplete; return this; }

    /// <summary>Eases out with bounces: it reaches the end value and falls back three times, less each time.</summary>
    public LTDescr setEaseOutBounce()
    {
        m_Ease = t =>
        {
            const float k = 7.5625f, d = 2.75f;
            if (t < 1f / d) return k * t * t;
            if (t < 2f / d) { t -= 1.5f / d; return k * t * t + 0.75f; }
            if (t < 2.5f / d) { t -= 2.25f / d; return k * t * t + 0.9375f; }
            t -= 2.625f / d; return k * t * t + 0.984375f;
        };
        return this;
    }

    /// <summary>Applies this frame's value; true when the tween is over (or its object or target is gone).</summary>
    internal bool Advance()
    {
        if ((object)m_Object != null && !m_Object || (object)m_Target != null && !m_Target) return true;
        float t = m_Time <= 0f ? 1f : (Time.time - m_Start) / m_Time;
        m_Reached = t >= 1f - 1e-4f;
        m_Apply(m_Reached ? 1f : m_Ease(t));
        return m_Reached;
    }
}

public class LTEvent
{
    public int id;
    public object data;
    public LTEvent(int id, object data) { this.id = id; this.data = data; }
}

/// <summary>A spline through the points (the first and last are control points).</summary>
public class LTSpline
{
    public Vector3[] pts;
    public LTSpline(params Vector3[] pts) { this.pts = pts; }
}
