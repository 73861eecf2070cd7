/*
 * Builds a ribbon mesh along a quadratic Bezier curve in Awake and plays a reveal on the material
 * each time the object is enabled. The curve runs from start to end, with middle as its control
 * point, so the curve does not pass through middle. The mesh is a strip of vertex pairs offset
 * sideways from sampled curve points in the XY plane. U coordinates keep the texture's head and
 * tail sections at a fixed scale while the middle section stretches. On enable, delta is zeroed,
 * and after detilTime seconds it rises to 1 with growing speed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ChapterArrow : MonoBehaviour
{
    public Transform start;
    public Transform end;
    public Transform middle;
    public float detilTime;

    void Awake()
    {
        // Here uv9 (0.4, 0.6) marks where the texture's middle section starts and ends, 30 is the
        // strip width, 0.25 is the head/tail scale, and 50 segments give 51 points, 102 vertices
        // and 100 triangles.
        GetComponent<MeshFilter>().mesh = CreateMesh(start.localPosition, end.localPosition, middle.localPosition, new Vector2(0.4f, 0.6f), 30f, 0.25f, 50);
    }

    void OnEnable()
    {
        MeshRenderer mr = GetComponent<MeshRenderer>();
        mr.material.SetFloat(ShaderNameIDCache.delta, 0);
        StartCoroutine(ArrowAnimation(mr.material));
    }

    //开始结束点 中间点 纹理长度[0, 1]  宽度  插值点数
    public Mesh CreateMesh(Vector3 start, Vector3 end, Vector3 crossPoint, Vector2 uv9, float pointWidth, float hws, int count)
    {
        Mesh mesh = new Mesh();
        List<Vector3> vertexes = new List<Vector3>();
        List<int> triangles = new List<int>();
        List<Vector2> uvs = new List<Vector2>();
        //贝塞尔曲线分割后的点
        Vector3[] bps = null;

        float u = 0;
        //获取分割后的贝塞尔曲线及曲线长度
        float totalLength = GetBeziers(start, crossPoint, end, count, out bps);

        //缩放后的纹理总长度
        float length3 = 0;
        // This is the factor that turns a fraction of the curve into U for the head and tail: a
        // curve 600 long with hws 0.25 and width 30 gives 5.
        float len2 = hws * totalLength / pointWidth;
        //uv9.x * pointWidth / hws 为压缩后的纹理起始长度
        float len1 = uv9.x * pointWidth / hws;
        //压缩后的纹理结束长度
        float len3 = totalLength - (1 - uv9.y) * pointWidth / hws;
        for (int i = 0; i < bps.Length; i++)
        {
            float v = i * 1f / count;
            Vector3 cur = bps[i];
            Vector3 prev = new Vector3();
            Vector3 next = new Vector3();
            //计算每个点的两个垂直方向的相交点 对应三角形两个顶点
            if (i > 0)
            {
                // For later points, the side vector comes from the segment back to the previous
                // point. The first point has no previous point, so it uses the next point with the
                // offsets' signs swapped, which keeps each pair's sides in the same order.
                prev = GetOffSetPoint(cur, bps[i - 1], pointWidth / 2);
                next = GetOffSetPoint(cur, bps[i - 1], -pointWidth / 2);
            }
            else
            {
                prev = GetOffSetPoint(cur, bps[i + 1], -pointWidth / 2);
                next = GetOffSetPoint(cur, bps[i + 1], pointWidth / 2);
            }
            vertexes.Add(prev);
            vertexes.Add(next);

            //uv纹理的坐标的X轴坐标
            float tt = length3 / totalLength;
            if (length3 < len1)
            {
                // Head: this reduces to length3 * hws / pointWidth. At 48 units it gives 0.4,
                // which meets the middle section without a jump.
                u = tt * len2;
            }
            else if (length3 < len3)
            {
                // Middle: U is spread linearly from uv9.x to uv9.y over whatever curve length lies
                // between the head and the tail.
                u = Mathf.Lerp(uv9.x, uv9.y, (length3 - len1) / (len3 - len1));
            }
            else
            {
                // Tail: at 552 units this gives 1 - 48 * 0.25 / 30 = 0.6, equal to uv9.y. At the
                // end of the curve it gives 1.
                u = 1 - (1 - tt) * len2;
            }
            // The distance is added after U is computed, so each U uses the arc length up to the
            // current point.
            if (i < bps.Length - 1)
            {
                length3 += Vector3.Distance(bps[i], bps[i + 1]);
            }
            uvs.Add(new Vector2(u, 0));
            uvs.Add(new Vector2(u, 1));
            //渲染三角形
            if (i != 0)
            {
                // otherPoint is the first vertex of the previous pair. The two triangles join the
                // previous pair with the current one.
                int otherPoint = vertexes.Count - 4;
                triangles.AddRange(new int[] { otherPoint + 2, otherPoint + 0, otherPoint + 3, otherPoint + 0, otherPoint + 1, otherPoint + 3 });
            }
        }
        mesh.vertices = vertexes.ToArray();
        mesh.triangles = triangles.ToArray();
        mesh.uv = uvs.ToArray();
        return mesh;
    }
    IEnumerator ArrowAnimation(Material mat)
    {
        yield return new WaitForSeconds(detilTime);

        ShaderRefresh.RefeshMat(mat);
        float delta = 0f;
        float a = 2f;
        float speed = 4f;
        while (true)
        {
            // Speed starts at 4 and grows by 2 per second, so delta = 4t + t² reaches 1 after
            // about 0.24 seconds.
            speed += a * Time.deltaTime;
            delta += Time.deltaTime * speed;
            if (delta >= 1)
            {
                // Overshoot is clamped, so the last value written is exactly 1.
                mat.SetFloat(ShaderNameIDCache.delta, 1);
                break;
            }
            else
            {
                mat.SetFloat(ShaderNameIDCache.delta, delta);
                yield return new WaitForEndOfFrame();
            }
        }
    }

    Vector3 GetOffSetPoint(Vector3 cur, Vector3 prev, float offset)
    {
        Vector3 direct = (cur - prev).normalized;
        // For a direction (x, y, 0) the cross product is (y, -x, 0), a unit perpendicular in the
        // XY plane.
        Vector3 dir = Vector3.Cross(direct, Vector3.forward);
        return cur + dir * offset;
    }

    Vector3 GetBezierPoint(Vector3 p1, Vector3 p2, Vector3 p3, float t)
    {
        return Mathf.Pow(1 - t, 2) * p1 + 2 * t * (1 - t) * p2 + Mathf.Pow(t, 2) * p3;
    }

    float GetBeziers(Vector3 p1, Vector3 p2, Vector3 p3, int count, out Vector3[] bps)
    {
        // Holds count + 1 samples for t from 0 to 1 inclusive. The returned length is the sum of
        // the straight chords between the samples.
        bps = new Vector3[count + 1];
        float length = 0f;
        Vector3 lastPoint = new Vector3();
        for (int i = 0; i <= count; i++)
        {
            float t = i * 1f / count;
            Vector3 point = GetBezierPoint(p1, p2, p3, t);
            bps[i] = point;
            if (i > 0)
            {
                length += Vector3.Distance(point, lastPoint);
            }
            lastPoint = point;
        }
        return length;
    }
}
