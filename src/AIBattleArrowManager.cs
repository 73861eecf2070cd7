using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AIBattleArrowManager : MonoBehaviour
{
    public GameObject prefab;

    /// <summary>
    /// Builds a ribbon of width pointWidth along the quadratic Bezier start, crossPoint, end,
    /// sampling every delta units of straight-line distance.
    /// </summary>
    public GameObject CreateMesh(Vector3 start, Vector3 end, Vector3 crossPoint, Vector2 uv9, float pointWidth, float hws,float delta,bool doubleFace = false)
    {
        Mesh mesh = new Mesh();
        List<Vector3> verts = new List<Vector3>();
        List<int> indexs = new List<int>();
        List<Vector2> uvs = new List<Vector2>();

        Vector3 final = (end - start).normalized;
        Vector3 world = Vector3.down;

        Vector3 target = end;

        Vector3 delta1 = Vector3.Cross(final, world);
        float distance = Vector3.Distance(target, start);
        float delta11 = 0;
        float uvDelta = 0;

        // The uv9.x and uv9.y cap regions keep their proportions. delta13 is where the head cap
        // ends, delta14 is where the tail cap starts, and the middle stretches between them.
        float delta12 = hws * distance / pointWidth;
        float delta13 = uv9.x * pointWidth / hws;
        float delta14 = distance - (1 - uv9.y) * pointWidth / hws;
        while (true)
        {
            bool end0 = false;
            // The last sample is clamped to the full distance, so the ribbon always ends exactly
            // at end.
            if (delta11 >= distance)
            {
                delta11 = distance;
                end0 = true;
            }
            float delta1tmp = delta11 / distance;
            Vector3 p = GetBezierPoint(start, crossPoint, target, delta1tmp) - transform.position;

            verts.Add(p + delta1 * pointWidth * -0.5f);
            verts.Add(p + delta1 * pointWidth * 0.5f);

            // When the ribbon is too short for both caps, uv runs linearly from 0 to 1.
            if (pointWidth / distance > hws)
            {
                uvDelta = delta1tmp;
            }
            else if (delta11 < delta13)
            {
                uvDelta = delta1tmp * delta12;
            }
            else if (delta11 < delta14)
            {
                uvDelta = Mathf.Lerp(uv9.x, uv9.y, ((delta11 - delta13) / (delta14 - delta13)));
            }
            else
            {
                uvDelta = 1f - (1f - delta1tmp) * delta12;
            }
            uvs.Add(new Vector2(uvDelta, 0));
            uvs.Add(new Vector2(uvDelta, 1));

            // From the second sample on, two triangles join the previous vertex pair to the new
            // one. doubleFace adds the reverse winding for the back side.
            if (delta11 != 0)
            {
                int tmp = verts.Count - 4;
                indexs.AddRange(new int[]{
                    tmp + 3, tmp,tmp + 2, tmp + 3,tmp + 1,tmp});
                if (doubleFace)
                {
                    indexs.AddRange(new int[]{
                        tmp + 2, tmp,tmp + 3,
                        tmp, tmp + 1,tmp + 3
                    });
                }
            }

            if (end0) break;
            delta11 += delta;
        }

        mesh.vertices = verts.ToArray();
        mesh.triangles = indexs.ToArray();
        mesh.uv = uvs.ToArray();

        GameObject go = (GameObject)GameObject.Instantiate(prefab);
        go.transform.SetParent(transform);
        go.transform.localPosition = Vector3.zero;
        go.transform.GetComponent<MeshFilter>().sharedMesh = mesh;
        MeshRenderer mt = go.transform.GetComponent<MeshRenderer>();
        mt.sortingOrder = 200;


        StartCoroutine(ArrowAnimation(mt.material));
        return go;
    }

    /// <summary>
    /// Speed grows 5 per second, so delta is 2.5 t² and reaches 1 after about 0.63 s.
    /// </summary>
    IEnumerator ArrowAnimation(Material mat)
    {
        ShaderRefresh.RefeshMat(mat);
        float delta = 0;
        float sub = 5;
        float speed = 0;
        while (true)
        {
            speed += sub * Time.deltaTime;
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

    Vector3 GetBezierPoint(Vector3 p1, Vector3 p2, Vector3 p3, float t)
    {
        // Standard quadratic Bezier: t 0 gives p1, t 1 gives p3.
        return Mathf.Pow(1 - t, 2) * p1 + 2 * t * (1 - t) * p2 + Mathf.Pow(t, 2) * p3;
    }
}
