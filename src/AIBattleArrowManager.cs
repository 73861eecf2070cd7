/*
 * Builds a curved ribbon mesh along a quadratic Bézier curve from start to end, with crossPoint as
 * the control point, and shows it on a new instance of prefab. The mesh is sampled at parameter
 * steps of delta/distance, and each sample adds two vertices spread pointWidth apart along a
 * horizontal side vector. U coordinates are mapped so the texture's head and tail caps keep their
 * proportions while the middle stretches. Once the mesh is assigned, a coroutine drives the
 * material's delta property from 0 to 1 with accelerating speed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AIBattleArrowManager : MonoBehaviour
{
    public GameObject prefab;

    public GameObject CreateMesh(Vector3 start, Vector3 end, Vector3 crossPoint, Vector2 uv9, float pointWidth, float hws,float delta,bool doubleFace = false)
    {
        Mesh mesh = new Mesh();
        List<Vector3> verts = new List<Vector3>();
        List<int> indexs = new List<int>();
        List<Vector2> uvs = new List<Vector2>();

        Vector3 direction = (end - start).normalized;

        // Perpendicular to the chord in the horizontal plane; it becomes zero when start and end
        // differ only in y.
        Vector3 side = Vector3.Cross(direction, Vector3.down);
        float distance = Vector3.Distance(end, start);
        float along = 0;
        float uvDelta = 0;

        // The uv9.x and uv9.y cap regions keep their proportions. headEnd is where the head cap
        // ends, tailStart is where the tail cap starts, and the middle stretches between them.
        float capScale = hws * distance / pointWidth;
        float headEnd = uv9.x * pointWidth / hws;
        float tailStart = distance - (1 - uv9.y) * pointWidth / hws;
        // along advances by delta and is clamped to distance on the final pass, so the last sample
        // lies exactly on end; delta must be positive for the loop to finish.
        while (true)
        {
            bool isLast = false;
            if (along >= distance)
            {
                along = distance;
                isLast = true;
            }
            // t is along/distance, so samples are evenly spaced in the curve parameter rather than
            // in arc length.
            float t = along / distance;
            // The mesh's child object sits at local zero under this transform, so points are
            // offset by this object's position to become local.
            Vector3 p = GetBezierPoint(start, crossPoint, end, t) - transform.position;

            verts.Add(p + side * pointWidth * -0.5f);
            verts.Add(p + side * pointWidth * 0.5f);

            // If the point width is too large for the length, the caps cannot fit and U follows t
            // linearly. Example with hws 0.5, pointWidth 2, distance 10, uv9 (0.2, 0.8): capScale
            // 2.5, headEnd 0.8, tailStart 9.2. along 0.4 gives U 0.1, along 0.8 reaches 0.2, and
            // along 9.6 gives 1 - 0.04*2.5 = 0.9.
            if (pointWidth / distance > hws)
            {
                uvDelta = t;
            }
            else if (along < headEnd)
            {
                uvDelta = t * capScale;
            }
            else if (along < tailStart)
            {
                uvDelta = Mathf.Lerp(uv9.x, uv9.y, ((along - headEnd) / (tailStart - headEnd)));
            }
            else
            {
                uvDelta = 1f - (1f - t) * capScale;
            }
            uvs.Add(new Vector2(uvDelta, 0));
            uvs.Add(new Vector2(uvDelta, 1));

            // From the second sample onward, two triangles join the previous vertex pair to the
            // current one. doubleFace adds the same triangles with reversed winding so the back
            // side also renders.
            if (along != 0)
            {
                int prev = verts.Count - 4;
                indexs.AddRange(new int[]{
                    prev + 3, prev,prev + 2, prev + 3,prev + 1,prev});
                if (doubleFace)
                {
                    indexs.AddRange(new int[]{
                        prev + 2, prev,prev + 3,
                        prev, prev + 1,prev + 3
                    });
                }
            }

            if (isLast) break;
            along += delta;
        }

        mesh.vertices = verts.ToArray();
        mesh.triangles = indexs.ToArray();
        mesh.uv = uvs.ToArray();

        GameObject go = GameObject.Instantiate(prefab);
        go.transform.SetParent(transform);
        go.transform.localPosition = Vector3.zero;
        go.transform.GetComponent<MeshFilter>().sharedMesh = mesh;
        MeshRenderer mt = go.transform.GetComponent<MeshRenderer>();
        mt.sortingOrder = 200;


        // The coroutine runs on this manager, not on the new object.
        StartCoroutine(ArrowAnimation(mt.material));
        return go;
    }

    /// <summary>
    /// Speed grows by 5 per second each second, so delta is about 2.5*t² and reaches 1 after
    /// roughly 0.63 s. The final value is pinned to exactly 1 before the loop ends.
    /// </summary>
    IEnumerator ArrowAnimation(Material mat)
    {
        ShaderRefresh.RefeshMat(mat);
        float delta = 0;
        float acceleration = 5;
        float speed = 0;
        while (true)
        {
            speed += acceleration * Time.deltaTime;
            delta += Time.deltaTime * speed;
            if (delta >= 1)
            {
                mat.SetFloat(ShaderNameIDCache.delta, 1);
                break;
            }
            mat.SetFloat(ShaderNameIDCache.delta, delta);
            yield return new WaitForEndOfFrame();
        }
    }

    /// <summary>
    /// At t 0 this returns p1, and at t 1 it returns p3; p2 pulls the curve toward it without lying
    /// on it.
    /// </summary>
    Vector3 GetBezierPoint(Vector3 p1, Vector3 p2, Vector3 p3, float t)
    {
        return Mathf.Pow(1 - t, 2) * p1 + 2 * t * (1 - t) * p2 + Mathf.Pow(t, 2) * p3;
    }
}
