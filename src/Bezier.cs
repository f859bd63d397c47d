/*
 * Holds the four control points of a cubic Bézier curve and evaluates points on it.
 */
using UnityEngine;

/// <summary>
/// 三次贝塞尔曲线
/// </summary>
public class Bezier
{
    public Vector3 p0;
    public Vector3 p1;
    public Vector3 p2;
    public Vector3 p3;

    public Bezier(Vector3 _p0, Vector3 _p1, Vector3 _p2, Vector3 _p3)
    {
        p0 = _p0;
        p1 = _p1;
        p2 = _p2;
        p3 = _p3;
    }

    //t 取 0-1
    public Vector3 GetPointAtTime(float t)
    {
        float u = 1 - t;
        // These are the Bernstein weights: at t = 0.5 they are 1/8, 3/8, 3/8 and 1/8.
        return p0 * (u * u * u) + p1 * (3 * u * u * t) + p2 * (3 * u * t * t) + p3 * (t * t * t);
    }
}
