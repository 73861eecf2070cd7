/*
 * Draws many small textured quads through one dynamic mesh per renderer. TomRenderer keeps a list
 * of TomSprite children. Each Update it lets every child advance, then joins the children's 4
 * vertices, uvs and colors and uploads them. The triangle list is rebuilt only when children are
 * added or removed. A sprite finds its frame geometry in a TomAtlas by integer index.
 * TomAnimationSprite steps that index over time, using frame ranges found in the atlas's
 * slash-separated path tree, and picks a facing range from its direction. An optional child shadow
 * renderer mirrors each sprite through TomShadowSprite, and TreeRenderer batches pooled billboard
 * tree quads in the same way.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
/// <summary>
/// Plays a range of atlas frames. Play or Refresh resolves the range, and OnUpdate moves a float
/// frame forward at fps and shows startIndex plus the whole frame.
/// </summary>
[SLua.CustomLuaClassAttribute]
public class TomAnimationSprite : TomSprite
{

	int _length;
	float _frame;
	bool _isLoop;
	bool isPlaying = false;
	/// <summary>
	/// Atlas index of the current range's first frame. It is set to -1, together with length, when
	/// no animation info has ever resolved.
	/// </summary>
	int animationStartIndex;
	Vector2 _dir;
	public TomAnimationSprite(Color color) : base(color)
	{
	}

	public bool isLoop
	{
		get
		{
			return _isLoop;
		}
		set
		{
			_isLoop = value;
		}
	}
	public float frame
	{
		get
		{
			return _frame;
		}
		set
		{
			_frame = value;
		}
	}
	int _fps = 30;
	public int fps
	{
		get
		{
			return _fps;
		}
		set
		{
			_fps = value;
		}
	}
	/// <summary>
	/// When not -1, this direction replaces the one derived from dir.
	/// </summary>
	public int forceDirection = -1;
	int direction;
	protected TomAnimInfo info;
	/// <summary>
	/// Degrees added to the angle of dir before it is mapped to a direction slot.
	/// </summary>
	public float degreeOffset;
	public int length
	{
		get
		{
			return _length;
		}
		set
		{
			_length = value;
		}
	}

	public string[] actions;

	public override void Refresh()
	{
		base.Refresh();
		_PlayRefresh();
	}
	public void Play(params string[] actions)
	{
		this.actions = actions;
		_PlayRefresh();
	}
	/// <summary>
	/// A failed lookup keeps the info resolved earlier, so the sprite keeps its last animation;
	/// index and length become -1 only if nothing was ever found. It returns early until both atlas
	/// and actions are set, so a later Refresh retries.
	/// </summary>
	protected virtual void _PlayRefresh()
	{
		if (atlas == null || actions == null)
			return;
		TomAnimInfo animInfo = atlas.GetAnimInfo(actions);
		if (animInfo != null)
		{
			// The info object comes from the atlas tree and is shared by every sprite playing the
			// same path, so SetDir changes shared state; startIndex and length are copied out
			// right after it.
			animInfo.SetDir(direction);
			this.info = animInfo;
		}
		if (info == null)
		{
			animationStartIndex = -1;
			length = -1;
			return;
		}
		animationStartIndex = info.startIndex;
		length = info.length;
		isPlaying = true;
	}
	public void Stop()
	{
		isPlaying = false;
	}
	public void RandomFrame()
	{
		frame = UnityEngine.Random.Range(0f, (float)length);
	}


	public override void OnUpdate()
	{
		if (!isPlaying)
			return;
		// Example: fps 30 and a 0.1 s frame step add 3 frames.
		frame += Time.deltaTime * fps;
		// A non-looping clip stops on its last frame: with length 8, frame 7.4 is clamped to 7 and
		// playback ends.
		if (frame >= length - 1 && !isLoop)
		{
			isPlaying = false;
			frame = length - 1;

		}
		// A looping clip wraps: with length 8, frame 9.5 becomes 1.5 and shows index 1.
		frame = frame % length;
		int index = (int)frame;
		SetSpriteName(animationStartIndex + index);
	}
	public float GetRestTime()
	{
		// Seconds left at the current fps; length 30, frame 15 and fps 30 give 0.5.
		return (length - frame) / fps;
	}
	/// <summary>
	/// Only directional animations depend on the camera, so the others skip the direction update.
	/// </summary>
	public override void RenderCameraChanged()
	{
		if (info != null)
			if (info.isHaveDIr)
			{
				UpdateDir();
			}
	}

	/// <summary>
	/// Maps dir to one of 8 slots, each 45 degrees wide, then re-resolves the range. Without a
	/// parent renderer nothing changes unless forceDirection is set.
	/// </summary>
	protected void UpdateDir()
	{
		if (forceDirection != -1)
		{
			direction = forceDirection;
			_PlayRefresh();
			return;
		}
		if (parentRenderer == null)
			return;
		float degree = 0;
		// Atan2 returns radians, and the factor turns them into degrees.
		degree = Mathf.Atan2(dir.y, dir.x) * 57.29578f;
		degree += degreeOffset;
		// Wraps the angle into 0..360, so the division below gives 0..8; 360 rounds to 8, and the
		// modulo folds that back to 0.
		while (degree < 0)
			degree += 360;
		while (degree > 360)
			degree -= 360;
		// Example with no offset: dir (-1,-1) gives -135, which wraps to 225, and 225/45 gives
		// direction 5; dir (0,1) gives 90 and direction 2.
		direction = (Mathf.RoundToInt(degree / 45) % 8);
		_PlayRefresh();
	}
	public Vector2 dir
	{
		get
		{
			return _dir;
		}
		set
		{
			// Only a real change recomputes the direction, so setting the same vector every frame
			// does no work.
			if (_dir != value)
			{
				_dir = value;
				UpdateDir();
			}

		}
	}
	public Vector3 dir3
	{
		get
		{
			return TMathf.V2t3(_dir);
		}
		set
		{
			dir = TMathf.V3t2(value);
		}
	}
}


/// <summary>
/// Asset holding the atlas textures, per-frame quad data indexed by sprite number, and serialized
/// animation ranges that Init turns into a lookup tree.
/// </summary>
public class TomAtlas : ScriptableObject
{

	public Texture2D tex;
	public Texture2D alphaTex;
	TomAnimationFolder folder;
	public List<SerializableTomAnimInfo> anims = new List<SerializableTomAnimInfo>();
	public List<TomAtlasSpriteData> datas = new List<TomAtlasSpriteData>();
	/// <summary>
	/// Builds the tree once. GetAnimInfo needs this to have run, and TomRenderer runs it when it
	/// initialises or loads an atlas.
	/// </summary>
	public void Init()
	{
		if (folder == null)
		{
			folder = new TomAnimationFolder();
			folder.Decode(anims);
		}
	}
	public TomAnimInfo GetAnimInfo(params string[] ids)
	{
		return folder.GetAnimationInfo(ids);
	}
	public TomAtlasSpriteData GetData(int index)
	{
		return datas[index];
	}
	public void Sort()
	{
		datas.Sort(DatasSortFunc);
	}
	/// <summary>
	/// Orders frame data by name, which changes the indices that sprites pass to GetData.
	/// </summary>
	int DatasSortFunc(TomAtlasSpriteData a, TomAtlasSpriteData b)
	{
		return TMathf.StringComper(a.name, b.name);
	}
}
/// <summary>
/// Tree of name segments: an animation named "a/b" is stored at children["a"].children["b"].info.
/// </summary>
class TomAnimationFolder
{
	public TomAnimInfo info;
	public string name;
	public Dictionary<string, TomAnimationFolder> children = new Dictionary<string, TomAnimationFolder>();
	/// <summary>
	/// Walks one key per depth and returns null as soon as a segment is missing. A folder used only
	/// as an inner segment has null info.
	/// </summary>
	public TomAnimInfo GetAnimationInfo(string[] keys, int depth = 0)
	{
		if (!children.ContainsKey(keys[depth]))
			return null;
		if (keys.Length - 1 == depth)
		{
			return children[keys[depth]].info;
		}
		else
		{
			return children[keys[depth]].GetAnimationInfo(keys, depth + 1);
		}

	}

	/// <summary>
	/// Splits each name on '/' and creates folders as needed. A later entry with the same full name
	/// replaces the earlier info.
	/// </summary>
	public void Decode(List<SerializableTomAnimInfo> infos)
	{
		for (int i = 0; i < infos.Count; i++)
		{
			string[] keys = infos[i].name.Split('/');
			TomAnimationFolder curfolder = this;
			for (int a = 0; a < keys.Length; a++)
			{
				string key = keys[a];
				if (!curfolder.children.ContainsKey(key))
				{
					curfolder.children.Add(key, new TomAnimationFolder() { name = key });
				}
				curfolder = curfolder.children[key];
				if (a == keys.Length - 1)
				{
					curfolder.info = new TomAnimInfo(infos[i]);
				}
			}
		}
	}
}
/// <summary>
/// Geometry of one atlas frame: four local quad corners and their uvs, which TomSprite references
/// directly.
/// </summary>
[Serializable]
public class TomAtlasSpriteData
{
	/// <summary>
	/// Left out of serialization, so it holds a value only when set at runtime.
	/// </summary>
	[System.NonSerialized]
	public string name;
	public Vector3[] vertices = new Vector3[4];
	public Vector2[] uvs = new Vector2[4];

}
/// <summary>
/// Serialized animation: the start frame, the total frame count, and the direction slots; the
/// frames are split into one equal block per entry of dirs, in list order.
/// </summary>
[Serializable]
public class SerializableTomAnimInfo
{
	public string name;
	public int start;
	public int length;
	public List<int> dirs = new List<int>();
}
public class TomAnimInfo
{
	SerializableTomAnimInfo info;
	public int length = 1;
	int itemLength;
	public int startIndex;

	public bool isHaveDIr;
	public TomAnimInfo(SerializableTomAnimInfo info)
	{
		this.info = info;
		startIndex = info.start;
		length = info.length;
		// With directions, each block gets length / dirs.Count frames; 32 frames over 4 dirs gives
		// 8 each, and integer division drops any remainder.
		itemLength = length;
		if (info.dirs.Count > 0)
		{
			itemLength = length / info.dirs.Count;
		}
		isHaveDIr = info.dirs.Count > 0;
	}
	/// <summary>
	/// An exact match in dirs wins. Otherwise the nearest slot on the 8-step circle is taken, and a
	/// tie goes to the earlier entry.
	/// </summary>
	public void SetDir(int dir)
	{
		if (info.dirs.Count == 0)
		{
			startIndex = info.start;
			length = info.length;
			return;
		}
		length = itemLength;
		int si = info.dirs.IndexOf(dir);
		if (si == -1)
		{
			int delta = int.MaxValue;
			for (int i = 0; i < info.dirs.Count; i++)
			{
				int v = Mathf.Abs(info.dirs[i] - dir);
				// Distance wraps around the circle, so slots 0 and 7 are 1 apart, not 7.
				if (v > 4)
				{
					v = 8 - v;
				}
				if (v < delta)
				{
					delta = v;
					si = i;
				}
			}
		}
		// Example: dirs [0,2,4,6], itemLength 8, dir 7 gives distances 1,3,3,1, so index 0 wins
		// and the block starts at start; dir 6 matches index 3 and starts 24 frames later.
		startIndex = info.start + si * itemLength;
	}
}
public class FUIAtlasSprite
{

	public Vector2 a;
	public Vector2 b;
	public Vector2 c;
	public Vector2 d;
	public Vector2 offset;
	public int width;
	public int height;
	public int outWidth;
	public int outHeight;
	public string name;
}
/// <summary>
/// Batches its child sprites into one dynamic mesh with one material. Either Init, with atlases set
/// in the inspector, or CreateWithDynamic, with one atlas loaded by name, must finish before Update
/// draws anything.
/// </summary>
[RequireComponent(typeof(MeshRenderer), typeof(MeshFilter))]
public class TomRenderer : MonoBehaviour
{
	[HideInInspector]
	public string dynamicAtlasName = string.Empty;
	DynamicTomRenderer parent;
	bool isDynamic = false;
	/// <summary>
	/// Key of the loaded asset, kept so the usage count added on load can be subtracted when
	/// clearing.
	/// </summary>
	int atlasKeyCode = -1;
	/// <summary>
	/// Set when clearing is asked for before the asset arrives; the load callback then does the
	/// clearing.
	/// </summary>
	bool isMarkDestroy = false;

	/// <summary>
	/// Sets up a renderer without a shadow child. It builds the mesh and material at once, then
	/// requests the atlas; children added before the atlas arrives receive it in DynamicLoadFinish.
	/// </summary>
	public void CreateWithDynamic(DynamicTomRenderer parent, UnityEngine.Camera c, int sortOrder, string n, Vector3 b)
	{
		this.parent = parent;
		renderCamera = c;
		this.sortOrder = sortOrder;
		this.dynamicAtlasName = n;
		this.isDynamic = true;
		bounds = b;
		isCreateShadowRenderer = false;
		DynamicInit();
		LoadAtlas(n);
	}

	void DynamicInit()
	{
		children = new List<TomSprite>();
		mr = gameObject.GetComponent<MeshRenderer>();
		mf = gameObject.GetComponent<MeshFilter>();
		if (mr == null)
			mr = gameObject.AddComponent<MeshRenderer>();
		if (mf == null)
			mf = gameObject.AddComponent<MeshFilter>();

		mesh = new Mesh();
		mesh.MarkDynamic();
		mesh.bounds = new Bounds(Vector3.zero, bounds);
		mf.mesh = mesh;
		mr.sortingOrder = sortOrder;
		mat = new Material(Shader.Find("Tom/TomAtlas1"));
		mr.sharedMaterial = mat;
	}

	/// <summary>
	/// Binds the loaded textures, hands the atlas to children added in the meantime so they can
	/// re-resolve their frames, and then allows drawing.
	/// </summary>
	void DynamicLoadFinish()
	{
		mat.SetTexture(ShaderNameIDCache._Tex1, atlas[0].tex);
		mat.EnableKeyword("_ALPHASPLIT");
		mat.SetTexture(ShaderNameIDCache._AlphaTex1, atlas[0].alphaTex);
		for (int i = 0; i < children.Count; i++)
		{
			children[i].atlas = atlas[0];
			children[i].Refresh();
		}
		isInit = true;

	}
	/// <summary>
	/// 当动态大小的时候，清除掉renderer.
	/// </summary>
	public void ClearDynamicRenderer()
	{
		if (isInit == false)//动态资源没有加载出来
		{
			isMarkDestroy = true;
			return;
		}
		// Balances the CountMananger.Add made in the load callback.
		Hugula.Loader.CountMananger.Subtract(atlasKeyCode);
		Destroy(mat);
		// Unity's overloaded bool is false for a destroyed object, so the GameObject is destroyed
		// only while this component still exists.
		if (this)
			Destroy(gameObject);
	}

	public void LoadAtlas(string dynamicAtlasName)
	{
		Hugula.Loader.CRequest request = Hugula.Loader.CRequest.Get();
		request.priority = int.MaxValue;
		// Order matters here. The atlas must be initialised before children refresh in
		// DynamicLoadFinish, and a pending clear runs only after isInit is true, so it takes the
		// full clearing path.
		request.OnComplete = (Hugula.Loader.CRequest req) =>
		{
			Hugula.Loader.CountMananger.Add(req.keyHashCode);
			this.atlas = new TomAtlas[] {
				(TomAtlas)req.data
			};
			atlas[0].Init();
			atlasKeyCode = req.keyHashCode;
			DynamicLoadFinish();
			if (isMarkDestroy == true)
			{
				ClearDynamicRenderer();
			}

			return;
		};
		request.assetType = typeof(TomAtlas);
		
		request.vUrl = Hugula.Utils.CUtils.GetRightFileName(dynamicAtlasName + ".u3d");
		
		request.assetName = dynamicAtlasName;
		Hugula.Loader.ResourcesLoader.LoadAsset(request);
		
	}

	public void Reset()
	{
		isInit = false;
	}

	public bool isBillboard = true;
	public bool isCreateShadowRenderer = true;
	public string shaderName = string.Empty;
	[HideInInspector]
	public UnityEngine.Camera renderCamera;
	bool isInit = false;
	bool isSort = false;
	public TomAtlas[] atlas;
	public TomAtlas[] shadowAtlas;
	protected Mesh mesh;
	protected Material mat;
	public Vector3 bounds = new Vector3(1280, 100, 1280);
	public int sortOrder = 0;
	public float shadowScale = 1;
	protected TomRenderer shadowRenderer;
	public List<TomSprite> children;
	public Texture2D lutTex;
	Vector3 prevRenderCameraPos;

	MeshFilter mf;
	MeshRenderer mr;
	List<Vector3> vertices = new List<Vector3>();
	List<Vector2> uvs = new List<Vector2>();
	List<Color> colors = new List<Color>();
	List<int> triangles = new List<int>();
	/// <summary>
	/// Runs once. The shader is chosen by atlas count: two atlases pick Tom/TomAtlas2 with _Tex1
	/// and _Tex2, or the AS variant for a shadow, and a non-empty shaderName overrides both.
	/// </summary>
	public void Init(bool isShadow = false)
	{
		if (isInit)
			return;
		isInit = true;
		children = new List<TomSprite>();
		mr = gameObject.GetComponent<MeshRenderer>();
		mf = gameObject.GetComponent<MeshFilter>();
		mesh = new Mesh();
		mesh.MarkDynamic();
		mesh.bounds = new Bounds(Vector3.zero, bounds);
		mf.mesh = mesh;
		int a = atlas.Length;
		mr.sortingOrder = sortOrder;
		if (shaderName != string.Empty)
			mat = new Material(Shader.Find(shaderName));
		else if (!isShadow)
			mat = new Material(Shader.Find("Tom/TomAtlas" + a));
		else
			mat = new Material(Shader.Find("Tom/TomAtlasAS" + a));
		for (int i = 0; i < a; i++)
		{
			atlas[i].Init();
			mat.SetTexture("_Tex" + (i + 1), atlas[i].tex);

			mat.EnableKeyword("_ALPHASPLIT");
			mat.SetTexture("_AlphaTex" + (i + 1), atlas[i].alphaTex);
		}
		mr.sharedMaterial = mat;
		// The shadow is a child renderer drawn one sort order below, using shadowAtlas. It never
		// makes its own shadow, so this nesting stops after one level.
		if (isCreateShadowRenderer)
		{
			GameObject shadowObject = new GameObject("Shadow");
			shadowObject.transform.SetParent(this.transform, false);
			shadowObject.layer = this.gameObject.layer;
			shadowRenderer = shadowObject.AddComponent<TomRenderer>();
			shadowRenderer.renderCamera = this.renderCamera;
			shadowRenderer.isBillboard = this.isBillboard;
			shadowRenderer.isSort = false;
			shadowRenderer.isCreateShadowRenderer = false;
			shadowRenderer.atlas = this.shadowAtlas;
			shadowRenderer.bounds = this.bounds;
			shadowRenderer.sortOrder = sortOrder - 1;
			shadowRenderer.Init(true);
		}
	}

	/// <summary>
	/// Needs mat, so call it after Init or the dynamic setup.
	/// </summary>
	public void SetLutTexture()
	{
		mat.EnableKeyword("_USELUT");
		mat.SetTexture(ShaderNameIDCache._Lut, lutTex);
	}
	public void ResetBounds(Bounds bounds)
	{
		mesh.bounds = bounds;
	}
	/// <summary>
	/// index selects which atlas the child draws from. With shadows on, a mirroring TomShadowSprite
	/// goes to the shadow renderer, which needs renderCamera to be set.
	/// </summary>
	public virtual void AddChild(TomSprite child, int index = 0)
	{
		if (atlas != null && atlas.Length > 0)
			child.atlas = atlas[index];
		child.parentRenderer = this;
		if (isSort)
			child.sortTransform = renderCamera.transform;
		children.Add(child);
		ResetChildrenInfo();
		if (isCreateShadowRenderer)
		{
			shadowRenderer.renderCamera = this.renderCamera;

			TomShadowSprite shadow = new TomShadowSprite(child, shadowScale);
			shadow.sortTransform = renderCamera.transform;
			shadowRenderer.AddChild(shadow, index);
		}

	}
	/// <summary>
	/// Like the single version, but it also shows frame 0 of each child's atlas and rebuilds the
	/// triangles once, after all children are added.
	/// </summary>
	public virtual void AddChild(TomSprite[] child, int index = 0)
	{
		children.AddRange(child);
		for (int i = 0; i < child.Length; i++)
		{
			if (atlas != null && atlas.Length > 0)
				child[i].atlas = atlas[index];
			child[i].parentRenderer = this;
			if (isSort)
				child[i].sortTransform = renderCamera.transform;

			child[i].SetSpriteName(0);

			if (isCreateShadowRenderer)
			{
				TomShadowSprite shadow = new TomShadowSprite(child[i], shadowScale);
				shadow.sortTransform = renderCamera.transform;
				shadowRenderer.AddChild(shadow, index);
			}
		}
		ResetChildrenInfo();
	}
	/// <summary>
	/// Removes the matching shadow through child.shadow. The return value tells whether the child
	/// itself was in the list.
	/// </summary>
	public virtual bool RemoveChild(TomSprite child)
	{
		bool b = children.Remove(child);
		if (isCreateShadowRenderer)
		{
			shadowRenderer.RemoveChild(child.shadow);
		}
		ResetChildrenInfo();
		return b;
	}
	public virtual bool RemoveChild(List<TomSprite> child)
	{
		bool b = false;
		for (int i = 0; i < child.Count; i++)
		{
			// True if at least one of the given sprites was found.
			b |= children.Remove(child[i]);

			if (isCreateShadowRenderer)
			{
				shadowRenderer.RemoveChild(child[i].shadow);
			}
		}
		ResetChildrenInfo();
		return b;
	}
	public virtual void Clear()
	{
		children.Clear();
		if (isCreateShadowRenderer)
		{
			shadowRenderer.Clear();
		}
		ResetChildrenInfo();
		// Updating right away uploads the empty mesh, so no old quads stay visible.
		Update();
	}
	/// <summary>
	/// Dynamic renderers destroy their material in ClearDynamicRenderer, so only the other path
	/// destroys it here.
	/// </summary>
	void OnDestroy()
	{
		Destroy(mesh);
		if (!isDynamic)
			Destroy(mat);
		if (isDynamic == true && children.Count > 0)
		{
			Debug.LogWarning("Disposing TomRenderer Children count is " + children.Count + " name is " + parent.name);
			ClearDynamicRenderer();
		}
	}
	/// <summary>
	/// Two triangles per child over its 4 vertices at offset i*4; child 1 gets 6,4,5 and 6,7,4.
	/// Each child must supply exactly 4 vertices in Update for these indices to match.
	/// </summary>
	void ResetChildrenInfo()
	{
		triangles.Clear();
		for (int i = 0; i < children.Count; i++)
		{
			int start = i * 4;
			triangles.Add(2 + start);
			triangles.Add(0 + start);
			triangles.Add(1 + start);
			triangles.Add(2 + start);
			triangles.Add(3 + start);
			triangles.Add(0 + start);
		}
	}

	/// <summary>
	/// First each child advances and recomputes its vertices, with billboards taking the camera
	/// rotation. Then all arrays are joined in child order and uploaded.
	/// </summary>
	void Update()
	{
		if (!isInit)
			return;
		for (int i = 0; i < children.Count; i++)
		{
			var f = children[i];
			if (isBillboard)
				f.cameraQuaternion = renderCamera.transform.rotation;
			children[i].Update();
		}
		vertices.Clear();
		uvs.Clear();
		colors.Clear();
		for (int i = 0; i < children.Count; i++)
		{
			var f = children[i];
			vertices.AddRange(f.vertices);
			uvs.AddRange(f.uv);
			colors.AddRange(f.colors);
		}
		mesh.Clear();
		mesh.SetVertices(vertices);
		mesh.SetUVs(0, uvs);
		mesh.SetColors(colors);
		mesh.SetTriangles(triangles, 0);
	}

}
/// <summary>
/// Shadow copy of a sprite; each frame it takes its state from its parent.
/// </summary>
public class TomShadowSprite : TomSprite
{
	public TomSprite parent;
	float rscale;
	public TomShadowSprite(TomSprite parent, float rscale) : base(parent.colors[0])
	{
		this.rscale = rscale;
		this.parent = parent;
		// The back link lets RemoveChild and SetAlpha on the parent reach this shadow.
		parent.shadow = this;
	}

	public override void UpdateMatrix()
	{
		enable = parent.enable;
		SetSpriteName(parent.spriteName);
		cameraQuaternion = parent.cameraQuaternion;
		// The shadow's size is the parent's scale times the renderer's shadowScale.
		scale = parent.scale * rscale;
		localPosition = parent.localPosition;
		isPositionDirty = true;
		base.UpdateMatrix();
	}
	/// <summary>
	/// Skips OnUpdate, so the shadow only follows its parent and never animates on its own.
	/// </summary>
	public override void Update()
	{
		UpdateMatrix();
	}
}
/// <summary>
/// One quad. orgMeshVertices holds the local corners from atlas frame data, and vertices holds the
/// transformed corners that the renderer uploads; colors and uv have one entry per corner.
/// </summary>
[SLua.CustomLuaClassAttribute]
public class TomSprite
{
	public Transform sortTransform;
	public TomRenderer parentRenderer;
	public float sortZ;
	[HideInInspector]
	public bool isPositionDirty = false;
	public Vector3[] orgMeshVertices;
	public Vector3[] vertices;
	public Vector2[] uv;
	public Color[] colors;
	public TomAtlas atlas;
	public int spriteName;

	Vector3 _localPosition = Vector3.zero;

	public TomShadowSprite shadow;

	public Quaternion cameraQuaternion = Quaternion.identity;

	public Vector3 scale = Vector3.one;



	/// <summary>
	///     局部矩阵
	/// </summary>
	public Matrix4x4 matrix = Matrix4x4.identity;

	public bool enable = true;

	public TomSprite(Color color)
	{
		colors = new[] { color, color, color, color };
		vertices = new Vector3[4];
		uv = new Vector2[4];
	}
	public TomSprite()
	{
		colors = new[] { Color.white, Color.white, Color.white, Color.white };
		vertices = new Vector3[4];
		uv = new Vector2[4];
	}
	/// <summary>
	/// Builds a quad of the given size centred on anchor. Size (2,4) at anchor (0,0) gives LT
	/// (-1,-2), LB (-1,2), RT (1,2) and RB (1,-2), stored in the order LB, RT, RB, LT.
	/// </summary>
	public TomSprite(Vector2 size, Vector2 anchor, Vector2[] uv, Color[] colors)
	{
		Vector2 LT = anchor - size / 2;
		Vector2 LB = LT + new Vector2(0, size.y);
		Vector2 RT = LB + new Vector2(size.x, 0);
		Vector2 RB = RT - new Vector2(0, size.y);
		orgMeshVertices = new Vector3[]{
			LB,
			RT,
			RB,
			LT
		};
		vertices = new Vector3[]{
			LB,
			RT,
			RB,
			LT
		};
		this.uv = uv;
		this.colors = colors;


	}

	public Vector3 localPosition
	{
		get { return _localPosition; }
		set
		{
			if (float.IsInfinity(value.x) || float.IsInfinity(value.y) || float.IsInfinity(value.z))
			{
				Debug.Log("如果出现此打印，赶紧联系老李！！！！");
				Debug.Log(value);
			}
			_localPosition = value;
			isPositionDirty = true;
		}
	}
	/// <summary>
	/// Converts through the parent renderer's transform, so parentRenderer must be set.
	/// </summary>
	public Vector3 position
	{
		get { return (parentRenderer.transform.localToWorldMatrix.MultiplyPoint3x4(_localPosition)); }
		set
		{
			if (float.IsInfinity(value.x) || float.IsInfinity(value.y) || float.IsInfinity(value.z))
			{
				Debug.Log("如果出现此打印，赶紧联系老李！！！！");
				Debug.Log(value);
			}
			_localPosition = (parentRenderer.transform.worldToLocalMatrix.MultiplyPoint3x4(value));
		}
	}
	public void SetPosition(float x, float y, float z)
	{
		_localPosition.x = x;
		_localPosition.y = y;
		_localPosition.z = z;
		isPositionDirty = true;
	}
	/// <summary>
	/// Also fades the shadow so the two stay in step.
	/// </summary>
	public void SetAlpha(float alpha)
	{
		for (int i = 0; i < 4; i++)
		{
			colors[i].a = alpha;
		}
		if (shadow != null)
		{
			shadow.SetAlpha(alpha);
		}
	}
	public void SetColorBlue(float b)
	{
		for (int i = 0; i < 4; i++)
		{
			colors[i].b = b;
		}
	}

	public void SetColorGreen(float g)
	{
		for (int i = 0; i < 4; i++)
		{
			colors[i].g = g;
		}
	}


	public static Vector2[] NORMAL_UV = new Vector2[]{
		new Vector2(0,1),
		new Vector2(1,1),
		new Vector2(1,0),
		new Vector2(0,0)
	};

	public static Color[] NORMAL_COLOR = new Color[]{
		Color.white,
		Color.white,
		Color.white,
		Color.white
	};
	public virtual void Refresh()
	{

	}

	/// <summary>
	/// Negative indices are ignored, so an unresolved animation with start -1 leaves the frame
	/// alone. uv and orgMeshVertices point to the atlas data's own arrays, not copies.
	/// </summary>
	public void SetSpriteName(int name)
	{
		if (name < 0)
			return;
		if (atlas == null)
		{
			UnityEngine.Debug.LogWarningFormat("TomSprite atlas is null,  tomrenderer={0}", parentRenderer != null ? parentRenderer.name : "null"); ;
			return;
		}
		spriteName = name;
		var data = atlas.GetData(name);
		uv = data.uvs;
		orgMeshVertices = data.vertices;
		if (orgMeshVertices == null)
			Debug.LogWarning(atlas.name + ":" + name);
	}
	public void SetColor(Color c)
	{
		for (int i = 0; i < 4; i++)
		{
			colors[i] = c;
		}
	}
	/// <summary>
	/// Places the quad using position, camera rotation and scale. A disabled sprite keeps its 4
	/// vertices but collapses them to the origin, so it draws nothing while the triangle layout
	/// stays valid.
	/// </summary>
	public virtual void UpdateMatrix()
	{
		//最简单的使用矩阵的方法
		if (orgMeshVertices == null)
			return;
		matrix.SetTRS(_localPosition, cameraQuaternion, scale);
		for (int i = 0; i < 4; i++)
		{
			if (enable)
				vertices[i] = matrix.MultiplyPoint3x4(orgMeshVertices[i]);
			else
			{
				vertices[i] = Vector3.zero;
			}
		}
		isPositionDirty = false;
	}
	public virtual void Update()
	{
		OnUpdate();
		UpdateMatrix();
	}
	public virtual void RenderCameraChanged()
	{

	}

	public virtual void OnUpdate()
	{
	}
	/// <summary>
	/// Coroutines run on the parent renderer's GameObject.
	/// </summary>
	public Coroutine StartCoroutine(System.Collections.IEnumerator func)
	{
		return parentRenderer.StartCoroutine(func);
	}
	public void StopCoroutine(Coroutine c)
	{
		if (c != null)
			parentRenderer.StopCoroutine(c);
	}
}
/// <summary>
/// Draws a fixed set of billboard quads in one mesh. childrenPos and childrenIndex are parallel:
/// entry i sits at childrenPos[i] and uses prefabs[childrenIndex[i]].
/// </summary>
public class TreeRenderer : MonoBehaviour
{

	public TreeMeshPrefab[] prefabs;
	public Vector3[] childrenPos;
	public byte[] childrenIndex;

	[HideInInspector]
	public MeshFilter mf;
	[HideInInspector]
	public MeshRenderer mr;
	public Camera rcamera;
	public bool faceToCamera;
	bool isSort;
	Mesh mesh;
	Vector3[] vertices;
	Vector2[] uvs;
	int[] triangles;
	List<TreeSprite> sprites;

	public bool isAutoCreate = true;
	public float scale = 1;

	void Start()
	{
		if (isAutoCreate)
		{
			if (rcamera == null)
				rcamera = BillboardCamera.CurrentCamera;
			Create();
		}
	}
	/// <summary>
	/// Larger sortZ comes first, so quads farther along the camera's view are drawn before nearer
	/// ones.
	/// </summary>
	int SortFunc(TreeSprite a, TreeSprite b)
	{
		if (a.sortZ < b.sortZ)
			return 1;
		else if (a.sortZ == b.sortZ)
			return 0;
		return -1;
	}
	/// <summary>
	/// Recomputes every quad and rewrites the fixed-size arrays. Each prefab needs at least 4
	/// vertices and uvs and 6 triangle indices, which are offset by i*4 to point at the quad's own
	/// vertices.
	/// </summary>
	public void ResetMeshInfo()
	{
		for (int i = 0; i < sprites.Count; i++)
		{
			TreeSprite sprite = sprites[i];
			if (rcamera != null)
			{
				if (faceToCamera)
					sprite.quaternion = rcamera.transform.rotation;
				if (isSort)
					sprite.sortZ = (rcamera.transform.worldToLocalMatrix.MultiplyPoint3x4(transform.localToWorldMatrix.MultiplyPoint3x4(sprite.position))).z;
			}
			sprite.Update();
		}
		if (isSort)
		{
			sprites.Sort(SortFunc);
		}
		for (int i = 0; i < sprites.Count; i++)
		{
			TreeSprite sprite = sprites[i];
			int st = i * 4;
			for (int j = 0; j < 4; j++)
			{
				vertices[st + j] = sprite.vertices[j];
				uvs[st + j] = sprite.prefab.uvs[j];
			}
			st = i * 6;
			for (int j = 0; j < 6; j++)
			{
				triangles[st + j] = sprite.prefab.triangles[j] + i * 4;
			}
		}
		mesh.vertices = vertices;
		mesh.triangles = triangles;
		mesh.uv = uvs;
	}
	/// <summary>
	/// Arrays are sized once for 4 vertices and 6 indices per child. Bounds are computed only here,
	/// so later vertex changes do not update them.
	/// </summary>
	void Create()
	{
		mesh = new Mesh();
		mesh.MarkDynamic();
		mf.mesh = mesh;
		sprites = new List<TreeSprite>();
		for (int i = 0; i < childrenPos.Length; i++)
		{
			TreeSprite sprite = TreeSprite.Get();
			sprite.position = childrenPos[i];
			sprite.scale = new Vector3(scale, scale, scale);
			sprite.prefab = prefabs[childrenIndex[i]];
			if (rcamera != null)
			{
				sprite.quaternion = rcamera.transform.rotation;
			}
			sprites.Add(sprite);
		}
		int v = childrenPos.Length;
		int vv = v * 4;
		vertices = new Vector3[vv];
		uvs = new Vector2[vv];
		triangles = new int[v * 6];
		ResetMeshInfo();
		mesh.RecalculateBounds();
	}
	/// <summary>
	/// Only camera-facing trees need rebuilding every frame.
	/// </summary>
	void Update()
	{
		if (sprites != null && faceToCamera)
		{
			ResetMeshInfo();
		}
	}
	/// <summary>
	/// Returns the sprites to the shared static pool so they can be reused.
	/// </summary>
	void OnDestroy()
	{
		if (sprites == null)
			return;
		for (int i = 0; i < sprites.Count; i++)
		{
			TreeSprite.Push(sprites[i]);
		}
		sprites.Clear();
		Destroy(mesh);
	}
}
[Serializable]
public class TreeMeshPrefab
{

	public Vector3[] vertices;
	public Vector2[] uvs;
	public int[] triangles;
}

/// <summary>
/// Pooled transform for one tree quad, shared through a static pool.
/// </summary>
public class TreeSprite
{

	public static TonanObjectPool<TreeSprite> pool;

	static TreeSprite()
	{
		pool = new TonanObjectPool<TreeSprite>();
		pool.SetCreateFunc(
			() => { return new TreeSprite(); }, 0);
	}
	public static TreeSprite Get()
	{
		return pool.Get();
	}
	public static void Push(TreeSprite s)
	{
		pool.PushBack(s);
	}
	public static void Clear()
	{
		pool.Clear();
	}
	public TreeMeshPrefab prefab;
	public Vector3 position;
	public Quaternion quaternion = Quaternion.identity;
	public Vector3 scale;
	public Vector3[] vertices = new Vector3[4];
	private Matrix4x4 matrix;
	public bool enable = true;
	public float sortZ;
	/// <summary>
	/// Without a prefab, the previous vertices are left unchanged.
	/// </summary>
	public void Update()
	{
		matrix.SetTRS(position, quaternion, scale);
		for (int i = 0; i < 4; i++)
		{
			if (prefab != null)
				vertices[i] = matrix.MultiplyPoint3x4(prefab.vertices[i]);
		}

	}

}
