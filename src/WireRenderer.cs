/*
 * Draws a wire as a cubic Bezier curve on a LineRenderer between the two ends stored by Setup. The
 * curve is recomputed every frame, in edit mode as well. GetPositions returns the drawn points so
 * Wire can shape its collider to match.
 */
using System.Collections.Generic;
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(LineRenderer))]
public class WireRenderer : MonoBehaviour
{
    [Header("Settings")]
    [SerializeField]
    private int _segmentCount = 50;
    private Vector3 _startPosition;
    private Vector3 _endPosition;

    private LineRenderer _lineRenderer;

    private void Awake()
    {
        _lineRenderer = GetComponent<LineRenderer>();
        // There are two more points than segments. With 50 segments there are 52 points: index 0
        // is the start, 51 is the end, and 1 to 50 take t = 0.02 to 1.
        _lineRenderer.positionCount = _segmentCount + 2;
        _lineRenderer.useWorldSpace = true;
    }

    private void Update()
    {
        DrawBezierCurve();
    }

    private void DrawBezierCurve()
    {
        //Calculating control points for the curve
        Vector2 direction = _endPosition - _startPosition;
        // Only the vertical gap bends the curve, since x is zeroed. A gap under 0.2 gives a
        // straight line, because normalizing a zero vector leaves it zero.
        direction.x = 0;
        if (Mathf.Abs(direction.y) < 0.2f)
        {
            direction = Vector2.zero;
        }
        direction.Normalize();
        // With start (0,0) and end (4,2), direction is (0,1). So control1 = (0.8,0.4) + (0,1) =
        // (0.8,1.4), and control2 = (3.2,1.6) - (0,1) = (3.2,0.6), which gives an S-shaped bend.
        Vector2 control1 = Vector2.Lerp(_startPosition, _endPosition, 0.2f) + direction;
        Vector2 control2 = Vector2.Lerp(_startPosition, _endPosition, 0.8f) - direction;

        for (int i = 0; i < _lineRenderer.positionCount; ++i)
        {
            if (i == 0)
            {
                _lineRenderer.SetPosition(i, _startPosition);
            }
            else if (i == _lineRenderer.positionCount - 1)
            {
                _lineRenderer.SetPosition(i, _endPosition);
            }
            else
            {
                float t = i / (float)_segmentCount;
                Vector3 point = CalculateBezierPoint(t, _startPosition, control1, control2, _endPosition);
                _lineRenderer.SetPosition(i, point);
            }
        }
    }

    /// <summary>
    /// Cubic Bernstein form. At t = 0.5, the weights of p0 to p3 are 0.125, 0.375, 0.375 and 0.125,
    /// which sum to 1.
    /// </summary>
    private Vector3 CalculateBezierPoint(float t, Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3)
    {
        float u = 1 - t;
        float tt = t * t;
        float uu = u * u;
        float uuu = uu * u;
        float ttt = tt * t;

        return uuu * p0 +
               3 * uu * t * p1 +
               3 * u * tt * p2 +
               ttt * p3;
    }

    public void Setup(Vector3 startPosition, Vector3 endPosition)
    {
        _startPosition = startPosition;
        _endPosition = endPosition;
    }

    /// <summary>
    /// Copies each point into a new list as a Vector2, dropping z, because EdgeCollider2D.SetPoints
    /// takes 2D points.
    /// </summary>
    public List<Vector2> GetPositions()
    {
        List<Vector2> result = new List<Vector2>();

        for (int i = 0; i < _lineRenderer.positionCount; ++i)
        {
            result.Add(_lineRenderer.GetPosition(i));
        }

        return result;
    }
}
