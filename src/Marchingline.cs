/*
 * Draws a march route as a textured ribbon mesh laid over the terrain between start3D and end3D,
 * and moves the troop box and its role group along it in real time. CreateLine stores the route,
 * creates the mesh and material instance on first use, orients the optional mobilize and
 * quick-speed markers and calls InitLine to build the geometry; it must run with segments before
 * Update can move anything. Update spends the MarchingLineMoveData segments by elapsed time,
 * advances current3D along dir3D, drives the shader's _Gap and _Speed values and fires
 * TimeOverEvent once the last segment is used up. RecycleLine idles the line and empties both
 * groups.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using SLua;

[CustomLuaClass]
public class Marchingline : MonoBehaviour {

    public GameObject line;

    public GameObject troopBoxGameObject;

    [HideInInspector]
    public Vector3 start3D;
    [HideInInspector]
    public Vector3 end3D;
    [HideInInspector]
    public Vector3 current3D;
    /// <summary>
    /// Half the ribbon width and the unit for sampling and texture tiling: the ribbon is 0.7 units
    /// wide and one texture tile covers 0.7 units of route.
    /// </summary>
    float step = 0.35f;//流的步长

    float prevTime = -1;
    [HideInInspector]
    public Vector3 dir3D;
    Vector2 dir2D;

    float totalDistance;

    /// <summary>
    /// Segments in order; Update decrements the time of the segment at moveIndex in place, so the
    /// caller's objects are used up as the march advances.
    /// </summary>
    MarchingLineMoveData[] moveDatas;
    int moveIndex = 0;
    /// <summary>
    /// Per-line material instance taken from the renderer's material property on first setup,
    /// destroyed in OnDestroy along with mesh.
    /// </summary>
    Material usingMat;
    Mesh mesh;
    MeshRenderer mr;

    List<Vector3> verts = new List<Vector3>();
    List<Vector2> uvs = new List<Vector2>();
    List<int> triangles = new List<int>();

    public WRoleGroup troop = new WRoleGroup();
    public WRoleGroup ship = new WRoleGroup();

    public object ctrl;
    public Action<object> TimeOverEvent;
    public GameObject mobilizePrefab;
    public GameObject quickSpeedPrefab;

    GameObject mobilizeObj;
    GameObject quickSpeedObj;

    /// <summary>
    /// Stores the route and its timed move segments, then rebuilds the ribbon mesh. With a null
    /// moveDatas only the endpoints and current3D are stored: no mesh is built and the line goes
    /// idle, as a finished route does.
    /// </summary>
    public void CreateLine(Vector3 start,Vector3 end,Vector3 current, MarchingLineMoveData[] moveDatas, Color color, bool isMobilize, bool isQuickSpeed)
    {
        start3D = start;
        end3D = end;
        current3D = current;
        this.moveDatas = moveDatas;

        if (moveDatas == null)
        {
            prevTime = -1;
            return;
        }
        moveIndex = 0;
        prevTime = Time.realtimeSinceStartup;

        totalDistance = Vector3.Distance(start, end);
        dir3D = (end3D - start3D).normalized;
        dir2D = TMathf.V3t2(dir3D);

        // Mesh and material are set up once per component; later calls reuse them, and InitLine
        // clears the mesh first.
        if (usingMat == null)
        {
            MeshFilter meshfilter = line.GetComponent<MeshFilter>();
            mr = line.GetComponent<MeshRenderer>();
            mr.sortingOrder = 5;
            usingMat = mr.material;

            mesh = new Mesh();
            mesh.MarkDynamic();
            meshfilter.sharedMesh = mesh;
        }

        if (isMobilize)
        {
            if (!mobilizeObj)
            {
                mobilizeObj = GameObject.Instantiate(mobilizePrefab);
                mobilizeObj.transform.SetParent(troopBoxGameObject.transform);
                mobilizeObj.transform.localPosition = Vector3.zero;
                mobilizeObj.transform.localScale = Vector3.one;
            }
            else
            {
                mobilizeObj.SetActive(true);
            }
            // Yaw is the negated XZ angle of the vector from end to start. Example: start (0,0,0),
            // end (0,0,10) gives atan2(-10, 0) = -90 degrees, so yaw 90.
            mobilizeObj.transform.localEulerAngles = new Vector3(0, -Mathf.Atan2(start.z - end.z, start.x - end.x) * Mathf.Rad2Deg, 0);
        }
        else
        {
            if (mobilizeObj)
            {
                mobilizeObj.SetActive(false);
            }
        }
        if (isQuickSpeed)
        {
            if (!quickSpeedObj)
            {
                quickSpeedObj = GameObject.Instantiate(quickSpeedPrefab);
                quickSpeedObj.transform.SetParent(troopBoxGameObject.transform);
                quickSpeedObj.transform.localPosition = Vector3.zero;
                quickSpeedObj.transform.localScale = Vector3.one;
            }
            else
            {
                quickSpeedObj.SetActive(true);
            }
            quickSpeedObj.transform.localEulerAngles = new Vector3(0, -Mathf.Atan2(start.z - end.z, start.x - end.x) * Mathf.Rad2Deg, 0);
        }
        else
        {
            if (quickSpeedObj)
            {
                quickSpeedObj.SetActive(false);
            }
        }

        usingMat.SetColor(ShaderNameIDCache._Color, color);
        InitLine();

        troopBoxGameObject.name = this.gameObject.name;
    }

    /// <summary>
    /// Swaps in a new route and segment list without rebuilding the mesh or moving current3D;
    /// prevTime is not touched, so an idle line stays idle until CreateLine runs.
    /// </summary>
    public void UpdateLineStatus(Vector3 start,Vector3 end,MarchingLineMoveData[] moveDatas)
    {
        start3D = start;
        end3D = end;
        totalDistance = Vector3.Distance(start, end);
        dir3D = (end3D - start3D).normalized;
        dir2D = TMathf.V3t2(dir3D);
        this.moveDatas = moveDatas;
        moveIndex = 0;
    }

    public void InitLine()
    {
        mesh.Clear();

        Vector3 forward = dir3D;//方向
        Vector3 direct = Vector3.Cross(forward, Vector3.up);//垂直于方向的向量
        Vector3 begin = start3D;//起始点
        Vector3 final = end3D;//结束点
        // Sampling interval as a fraction of the route, half of step in distance. Example:
        // totalDistance 7 gives step2 0.025 and about 40 samples. A zero distance makes step2
        // infinite, so only f 0 is sampled.
        float step2 = step / totalDistance / 2;
        float prevHead = -1000;
        float prevTail = -1000;

        for (float f = 0; f < 1; f += step2)
        {
            var v = Vector3.Lerp(begin, final, f);

            Vector3 tmpHead = v + direct * step;
            Vector3 tmpTail = v - direct * step;

            float height1 = WorldMap.GetHeightAt2(tmpHead, 0f);
            float height2 = WorldMap.GetHeightAt2(tmpTail, 0f);

            tmpHead.y = height1;
            tmpTail.y = height2;

            // A vertex pair is kept only when either edge height changed since the last kept pair,
            // so flat stretches collapse into one long quad; u still comes from f, so the texture
            // keeps its spacing across the gap.
            if (height1 != prevHead || height2 != prevTail)
            {
                prevHead = height1;
                prevTail = height2;
                verts.Add(tmpHead);
                verts.Add(tmpTail);
                uvs.Add(new Vector2(f * 0.5f, 0));
                uvs.Add(new Vector2(f * 0.5f, 1));
            }
        }
        // The closing pair is always added, at u 0.5, with both edges at the height sampled at
        // end3D itself.
        final.y = WorldMap.GetHeightAt2(final, 0f);
        verts.Add(final + direct * step);
        verts.Add(final - direct * step);
        uvs.Add(new Vector2(0.5f, 0));
        uvs.Add(new Vector2(0.5f, 1));


        // Each consecutive pair of vertex pairs forms one quad of two triangles, so n pairs give
        // n-1 quads.
        int count = (verts.Count - 2) / 2;
        for (int i = 0; i < count; i++)
        {
            //左
            int offset = i * 2;
            triangles.Add(offset + 2);
            triangles.Add(offset + 1);
            triangles.Add(offset + 0);
            //右
            triangles.Add(offset + 3);
            triangles.Add(offset + 1);
            triangles.Add(offset + 2);

        }
        mesh.vertices = verts.ToArray();
        mesh.triangles = triangles.ToArray();
        mesh.uv = uvs.ToArray();
        mesh.RecalculateBounds();


        verts.Clear();
        uvs.Clear();
        triangles.Clear();
        // u runs 0 to 0.5 over the route, so scale totalDistance/step gives one tile per 0.7
        // units. Example: 7 units gives scale 20 and 10 tiles.
        usingMat.SetTextureScale("_MainTex", new Vector2(totalDistance / step, 1));
    }

    /// <summary>
    /// Below Mid LOD this runs only every third frame. dt is measured from prevTime, so the
    /// skipped frames' time is still applied.
    /// </summary>
    void Update()
    {
        if (Time.frameCount % 3 != 0 && LODCtrl.level < LODLevel.Mid)
        {
            return;
        }

        // prevTime of -1 means idle: the route is finished, recycled, never started or has no
        // segments.
        if (prevTime == -1)
        {
            return;
        }

        // Measured in unscaled real time, so Time.timeScale does not slow the march, and time
        // spent disabled arrives as one step on re-enable.
        float dt = Time.realtimeSinceStartup - prevTime;
        prevTime = Time.realtimeSinceStartup;

        float speed = 0;
        float moveDis = 0;
        // Spends dt across segments: each finished segment adds speed times its remaining time and
        // moves on; the first one that outlasts dt is shortened in place. Example: dt 0.5 with
        // segments (speed 2, time 0.3) and (1, 1) gives 0.6 plus 0.2, moveDis 0.8, and the second
        // keeps time 0.8.
        while (true)
        {
            if (moveIndex >= moveDatas.Length)
            {
                break;
            }
            var data = moveDatas[moveIndex];
            speed = data.speed;

            // A segment whose time equals dt counts as finished. _Speed is set only here, so it
            // keeps its last value once all segments are done.
            if (data.time > dt)
            {
                data.time -= dt;
                moveDis += data.speed * dt;
                usingMat.SetFloat(ShaderNameIDCache._Speed, data.speed*40);
                break;
            }
            else
            {
                moveDis += data.speed * data.time;
                dt -= data.time;
                moveIndex += 1;
                continue;
            }
        }

        current3D += moveDis * dir3D;

        if (float.IsNaN(current3D.x))
        {
            current3D.x = 0;
        }
        if (float.IsNaN(current3D.y))
        {
            current3D.y = 0;
        }
        if (float.IsNaN(current3D.z))
        {
            current3D.z = 0;
        }
        troopBoxGameObject.transform.position = WorldMap.GetWorldPosition(current3D,current3D.y);
        // _Gap is the distance travelled in tiles of 2*step: 3.5 units from start gives 5.
        usingMat.SetFloat(ShaderNameIDCache._Gap, Vector3.Distance(current3D, start3D) / step / 2.0f);

        // prevTime is set to -1 before the callback, so the event fires once per route; the group
        // below is still updated this frame.
        if (moveIndex >= moveDatas.Length)
        {
            prevTime = -1;
            if (TimeOverEvent != null)
            {
                TimeOverEvent(ctrl);
            }
        }
        bool isShip = false;
        WRoleGroup group = null;
        if (isShip)
        {
            this.ship.active = true;
            this.troop.active = false;
            group = ship;
        }
        else
        {
            this.ship.active = false;
            this.troop.active = true;
            group = troop;
        }

        if (group != null)
        {
            group.dir2 = dir2D;
            group.position = current3D;
            float length = group.length + 0.1f;
            if (mobilizeObj && mobilizeObj.activeSelf)
            {
                mobilizeObj.transform.localScale = new Vector3(length / 5f, 1, 1);
            }
            if (quickSpeedObj && quickSpeedObj.activeSelf)
            {
                quickSpeedObj.transform.localScale = new Vector3(length / 5f, 1, 1);
            }

            WRoleActionDefine actionStatus;
            // Below speed 1 the group walks, otherwise it runs; with no segments speed stays 0, so
            // it walks.
            if (speed < 1f)
                actionStatus = WRoleActionDefine.Walk;
            else
                actionStatus = WRoleActionDefine.Run;

            bool isSwitchStatus = false;
            // Roles are told to play only when the status changes, so their animations are not
            // restarted every frame.
            if (actionStatus != group.actionStatus)
            {
                isSwitchStatus = true;
                group.actionStatus = actionStatus;
            }

            int roleCount = group.roles.Count;
            for(int i = 0; i < roleCount; ++i)
            {
                var role = group.roles[i];
                if(isSwitchStatus )
                    role.IPlay(actionStatus);

                // Roles behind start3D along the route are hidden: with start at the origin and
                // dir3D (0,0,1), a role at (0,0,-1) gives dot -1. A role exactly at start3D
                // normalizes to zero, gives dot 0 and stays visible.
                var behindDir = (role.localPosition - start3D).normalized;
                if(Vector3.Dot(behindDir,dir3D) >= 0f)
                {
                    role.active = true;
                }
                else
                {
                    role.active = false;
                }
            }
        }
    }

    /// <summary>
    /// Registers with CityAlphaHitTestManager's marchings list while enabled; OnDisable removes it
    /// again.
    /// </summary>
    void OnEnable()
    {
        CityAlphaHitTestManager.instance.marchings.Add(this);
    }

    void OnDisable()
    {
        CityAlphaHitTestManager.instance.marchings.Remove(this);
    }

	/// <summary>
	/// Idles the line and drops its callback and roles, but keeps mesh and material for the next
	/// CreateLine.
	/// </summary>
	public void RecycleLine()
	{
        TimeOverEvent = null;
		prevTime = -1;
        if(troop != null)
        {
            troop.Clear();
        }
        if(ship != null)
        {
            ship.Clear();
        }
	}
    public void Hide()
    {
    }
    void OnDestroy()
    {
        TimeOverEvent = null;
        Destroy(mesh);
        Destroy(usingMat);
    }
}

[CustomLuaClass]
public class MarchingLineMoveData
{
    public float speed;
    public float time;
    public MarchingLineMoveData(float speed, float time)
    {
        this.speed = speed;
        this.time = time;
    }
}
