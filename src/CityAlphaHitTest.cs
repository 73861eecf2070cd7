/*
 * Fades a city mesh, or a ground sprite when no city mesh is set, between opaque and translucent
 * while units stand on its footprint. Awake turns the BoxCollider's local XZ extent into an
 * integer cell start and size. Show packs every covered cell into an int id in blocks and
 * registers with the manager, whose LateUpdate then calls ChangeAlpha each frame; Hide clears the
 * cells and unregisters. ChangeAlpha applies a new target at once or through a per-frame
 * coroutine, and both routes end in SetAlpha, which records prevAlpha so a later fade starts where
 * the last one stopped.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Hugula.Utils;
using Hugula;

[SLua.CustomLuaClass]
/// <summary>
/// 进入区域对城市底板渐变
/// </summary>
public class CityAlphaHitTest : MonoBehaviour
{
	public UnityEngine.MeshRenderer city;
    [HideInInspector]
    public Material cityMat;
    public MapEnvBuildRenderer plane;
    private string cityShader1 = string.Empty;
    private string cityShader1Alpha;
    private Material planeMat;
    [HideInInspector]
    public List<int> blocks = new List<int>();

    void Awake()
    {
        if (city != null)
        {
            SetRendererQueue.SetOrder(city.gameObject, 12);
            // The base shader name is read from the shared material before city.material makes
            // this object's own copy, so SetAlpha can switch the copy back to it by name.
            cityShader1 = city.sharedMaterial.shader.name;
            cityMat = city.material;
            // SetAlpha finds the translucent variant with Shader.Find under this suffixed name, so
            // a shader with that exact name must exist.
            cityShader1Alpha = cityShader1 + "Alpha";
            var planeGo = transform.Find("MapEnvCityBottom1");//底板MapEnvCityBottom
            if (planeGo != null)
            {
                planeMat = planeGo.gameObject.GetComponent<MeshRenderer>().material;
                SetRendererQueue.SetOrder(planeGo.gameObject, 12);
            }
        }
        // The object must carry a BoxCollider; only its center and size are read, in local units.
        var b = this.gameObject.GetComponent<BoxCollider>();
        var c = b.center;
        var sz = b.size;
        var start3 = c - sz / 2;
        start = new Vector2i(Mathf.FloorToInt(start3.x), Mathf.FloorToInt(start3.z));
        // Floor and ceil widen the box to whole cells: center x 0.3 and size x 2 give start3.x
        // -0.7, start.x -1 and size.x ceil(2 - 0.7 + 1) = 3, covering cells -1, 0 and 1.
        size = new Vector2i(Mathf.CeilToInt(sz.x + start3.x - start.x), Mathf.CeilToInt(sz.z + start3.z - start.y));
    }

    private Vector2i start;
    private Vector2i size;

    public void Show()
    {
        for (int i = 0; i < size.x; i++)
        {
            for (int j = 0; j < size.y; j++)
            {
                // Only the truncated world position is added to the local cells; the transform's
                // rotation and scale are not applied.
                int x = start.x + (int)transform.position.x + i;
                int z = start.y + (int)transform.position.z + j;
                // x keeps its low 16 bits and z sits above them: x 3, z 2 gives 3 | 131072 =
                // 131075. CityAlphaHitTestManager.AddId packs positions the same way.
                int id = (x & 0xffff) | z << 16;
                blocks.Add(id);
            }
        }
        CityAlphaHitTestManager.instance.map.Add(this);

        // Resetting both to 0 lets ChangeAlpha(1, ...) pass its toAlpha check and fade in from
        // transparent; at speed 2.5 this takes about 0.4 seconds, and at speed 0 alpha is set to 1
        // at once.
        prevAlpha = 0;
        toAlpha = 0;
        StopAllCoroutines();
        float fadeSpeed = LODCtrl.level > LODLevel.Mid ? 2.5f : 0;
        ChangeAlpha(1, fadeSpeed);
    }

    void OnDestroy()
    {
        // cityMat and planeMat are this object's own copies, made in Awake.
        if (city != null)
        {
            Destroy(cityMat);
            Destroy(planeMat);
        }
    }

    public void Hide()
    {
        blocks.Clear();
        // Hide leaves the current alpha unchanged; it only stops the manager from driving this
        // object.
        CityAlphaHitTestManager.instance.map.Remove(this);
    }
    /// <summary>
    /// Last alpha actually applied by SetAlpha; ChangeAlpha starts new fades from it.
    /// </summary>
    private float prevAlpha = 1;

    /// <summary>
    /// Last target requested; ChangeAlpha ignores calls that repeat it.
    /// </summary>
    private float toAlpha = 1;

    /// <summary>
    /// Alpha moves by speed per second, scaled by frame time: at speed 1 a fade from 1 to 0.3 takes
    /// about 0.7 seconds, about 42 frames at 60 fps.
    /// </summary>
    IEnumerator YieldAlpha(float from, float to, float speed)
    {

        if (from > to)
        {
            // The last step can overshoot the target, so a fade down is held at the target.
            while (from > to)
            {
                from -= speed * Time.deltaTime;
                SetAlpha(Mathf.Max(from, to));
                yield return new WaitForEndOfFrame();
            }
        }
        else
        {
            while (from < to)
            {
                // This branch does not clamp to the target; SetAlpha only caps the value at 1.
                from += speed * Time.deltaTime;
                SetAlpha(from);
                yield return new WaitForEndOfFrame();
            }
        }
    }
    /// <summary>
    /// At full opacity the city uses its base shader; below 1 it uses the alpha shader with _Alpha
    /// set. The base-plate material receives _Alpha either way.
    /// </summary>
    void SetAlpha(float alpha)
    {
        alpha = Mathf.Min(1, alpha);
        prevAlpha = alpha;
        if (cityMat != null)
        {
            if (alpha == 1)
            {
                // Names are compared first so Shader.Find runs only when the shader actually has
                // to change, not on every frame of a fade.
                if (cityMat.shader.name != cityShader1)
                {
                    cityMat.shader = Shader.Find(cityShader1);
                }

            }
            else
            {
                if (cityMat.shader.name != cityShader1Alpha)
                {
                    cityMat.shader = Shader.Find(cityShader1Alpha);
                }
                cityMat.SetFloat(ShaderNameIDCache._Alpha, alpha);
            }
            if (planeMat != null)
            {
                planeMat.SetFloat(ShaderNameIDCache._Alpha, alpha);
            }
        }
        else if (plane != null)
        {
            var c = plane.in_color;
            // Alpha maps into 0.2 to 1 on the sprite: 0 gives 0.2, 0.3 gives 0.44 and 1 gives 1.
            c.a = (alpha * 0.8f + 0.2f);
            plane.SetColor(c);
        }
    }

    /// <summary>
    /// With a city material this sets its lightmap colour; otherwise the whole sprite colour is
    /// replaced, including the alpha that SetAlpha wrote.
    /// </summary>
    public void SetColor(Color color)
    {
        if (cityMat != null)
        {
            cityMat.SetColor(ShaderNameIDCache._LightMapColor, color);
        }
        else if (plane != null)
        {
            plane.SetColor(color);
        }
    }

    [SLua.DoNotToLua]
    public void ChangeAlpha(float alpha, float animationSpeed)//设置显示alpha
    {
        // The manager calls this every frame, so a repeated target must not restart the fade.
        if (toAlpha != alpha)
        {
            toAlpha = alpha;
            StopAllCoroutines();
            if (animationSpeed == 0)
            {
                SetAlpha(alpha);
            }
            else
            {
                // Starting from prevAlpha lets a reversed fade continue from the value it had
                // reached.
                StartCoroutine(YieldAlpha(prevAlpha, alpha, animationSpeed));
            }
        }
    }
}
