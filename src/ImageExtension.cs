/*
 * Shows a sprite on relativeImage, chosen by name, and loads it from a URL, an atlas prefab or a
 * standalone icon; the image stays hidden until the load finishes. Setting spriteName while the
 * object is inactive only records the name, and OnEnable or Start applies it later. Sizing and
 * pivot calls made while a load is pending are stored as flags, and LoadingFinish runs them before
 * it shows the image.
 */
using UnityEngine;
using SLua;
using UnityEngine.UI;

[CustomLuaClass][ExecuteInEditMode]
public class ImageExtension:MonoBehaviour {
	private string _spriteName;
	public TImage relativeImage;
	
	private string defalutSpriteName = "icon_none";
	
	private AdvLoader advLoader;
	private bool waitingLoad;
	private bool isSetNativeSizeWithOutPivot;
	private bool isSetNativeSize;
	private bool isSetPivot;
	private bool isSetRatioSize;
	private bool isSetRatioSizeNPivot;
	
	private float[] args = new float[2];
	
	Vector2 sizeDelta;
	
	void OnDestroy()
	{
		OnKill();
	}
	
	private void OnKill()
	{
		if(advLoader!=null)
		{
			advLoader.Kill(null);
		}
		advLoader = null;
	}
	
	void Awake()
	{
		//图片没加载的时候  不显示
		if(relativeImage!=null && relativeImage.sprite==null)
		{
			relativeImage.enabled = false;
		}
	}
	
	void OnEnable()
	{
		// Applies a name that was recorded while inactive; the setter's waitingLoad check lets
		// that same name load now.
		if(waitingLoad && !string.IsNullOrEmpty(_spriteName)) spriteName = _spriteName;
	}
	
	public string spriteName
	{
		set 
		{
			// An empty name clears the sprite, hides the image and stops any running load.
			if(string.IsNullOrEmpty(value))
			{
				_spriteName = value;
				relativeImage.sprite = null;
				relativeImage.enabled = false;
				OnKill();
				return;
			}
			
			if(!isEnable)
			{
				_spriteName = value;
				waitingLoad = true;
				return;
			}
			
			// Setting the current name again does nothing, unless that name was deferred while
			// inactive.
			if(value==_spriteName && !waitingLoad){
				return;}
			
			waitingLoad = false;
			OnKill();
			
			_spriteName = value;
			
			if (string.IsNullOrEmpty(value))
			{
				relativeImage.enabled = false;
				return;
			}
			
			// Names starting with "http" are fetched as web images; all other names are looked up
			// in the atlas table.
			if(value.IndexOf("http")==0)
			{
				LoadUrl(value);
				return;
			}
			
			//处理精灵名有被裁剪的情况 
			string name = TPAtlasManager.GetAtlasName(value);
			if( string.IsNullOrEmpty(name) )
			{
				LoadImageDynamic(value);
			}
			else
			{	
				//旧包重复打了很多_atlas 会导致找不到锚点信息 SplitAtlate
				advLoader = AdvLoader.Get();
				string path=name;
				// Example: the atlas name "icons_atlas" loads from the path "icons" but still asks
				// for the asset "icons_atlas".
				if(name.EndsWith("_atlas")){
					path = name.Substring(0,name.Length - "_atlas".Length);
				}
				advLoader.LoadPrefabScript<Atlas>(path, name, (Atlas atlas)=>{
					relativeImage.alphaTex = atlas.alphaTex;
					Sprite sprite = atlas.GetSpriteByName(value);
					relativeImage.sprite = sprite;
					LoadingFinish();
				});	
			}
		}
		get
		{
			return _spriteName;
		}
	}
	
	private bool isEnable
	{
		get{return gameObject.activeInHierarchy && base.isActiveAndEnabled;}
	}
	
	private bool isLoading()
	{
		// Counts as loading while the object is inactive too, so sizing calls made on a hidden
		// object wait for a later load to complete.
		if(!isEnable || (advLoader!=null && advLoader.isLoading)) return true;
		return false;
	}
	
	private void LoadingFinish()
	{
		// Deferred requests run in a fixed order, with native sizing before the pivot request and
		// ratio sizing last; afterwards every flag is cleared.
		if(isSetNativeSizeWithOutPivot) SetNativeSizeWithOutPivot();
		if(isSetNativeSize) SetNativeSize();
		if(isSetPivot) SetPivot();
		if(isSetRatioSize) 
		{
			// Both ratio calls read the shared args pair, which holds the width and height of
			// whichever ratio call was deferred last.
			SetRatioSize(args[0],args[1]);
		}
		
		if(isSetRatioSizeNPivot) 
		{
			SetRatioSizeNPivot(args[0],args[1]);
		}
		relativeImage.enabled = true;
		isSetNativeSizeWithOutPivot = 
		isSetNativeSize = 
		isSetPivot = 
		isSetRatioSize = 
		isSetRatioSizeNPivot = false;
	}
	
	private void LoadImageDynamic(string spriteName)
	{
		// Runs only in play mode; in edit mode the image keeps whatever sprite it already has.
		if(Application.isPlaying)
		{
			relativeImage.enabled = false;	
			advLoader = AdvLoader.Get();
			relativeImage.alphaTex = null;
	
			string path = spriteName;
			advLoader.LoadIcon(path, (Sprite s,Texture2D alpha_te)=>{
				// A missing sprite is logged, but the image is still enabled and the deferred
				// sizing still runs.
				if(s == null){
					Debug.LogError("Failed to set spriteName -- " + spriteName);
				}
				
				relativeImage.sprite = s;
				if(alpha_te!=null)relativeImage.alphaTex = alpha_te;
				relativeImage.enabled = true;
				LoadingFinish();
			});
		}
	}
	
	private void LoadUrl(string url)
	{
		if(Application.isPlaying)
		{
			WebImageLoader.instance.LoadImage(url, (Texture2D tex)=>{
				// A name set since this load began wins over it.
				if(url != _spriteName) return;
				// The sprite covers the whole texture and has its pivot at the bottom-left corner.
				Sprite sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height),Vector2.zero);
				relativeImage.sprite = sprite;
				LoadingFinish();
			});
		}
	}
	
	public void SetNativeSizeWithOutPivot()
	{
		if(isLoading()) 
		{
			isSetNativeSizeWithOutPivot = true;
			return;
		}
		
		if(relativeImage!=null)relativeImage.SetNativeSize();
	}
	
	public void SetNativeSize()
	{
		if(isLoading()) 
		{
			isSetNativeSize = true;
			return;
		}
		
		if(relativeImage!=null)
		{
			relativeImage.SetNativeSize();
			SetPivot();
		}
	}
	
	public void SetPivot()
	{
		if(isLoading()) 
		{
			isSetPivot = true;
			return;
		}
		
		if(relativeImage.sprite!=null)
		{
			Vector2 v = relativeImage.sprite.pivot;
			// The sprite pivot is given in pixels; dividing it by the rect size gives a normalized
			// pivot, so (50, 25) on a 100x50 sprite becomes (0.5, 0.5).
			v.x = v.x / relativeImage.sprite.rect.width;
			v.y = v.y / relativeImage.sprite.rect.height;
			relativeImage.rectTransform.pivot = v;
		}
	}
	
	public void SetRatioSize(float width,float height)
	{
		if(isLoading()) 
		{
			args[0] = width;
			args[1] = height;
			isSetRatioSize = true;
			return;
		}
		
		Sprite s = relativeImage.sprite;
		
		RectTransform rtf = (RectTransform)transform;
		
		if(s!=null)
		{
			float w = s.rect.width;
			float h = s.rect.height;
			
			// Fits the sprite inside the box and keeps its aspect ratio: a 200x50 sprite in a
			// 100x100 box gives ratio min(0.5, 2) = 0.5 and a size of 100x25.
			float ratio = Mathf.Min(width/w ,height/h);
			
			rtf.sizeDelta = new Vector2(w*ratio,h*ratio);	
		}
		else
		{
			// With no sprite, the box size is used as given.
			rtf.sizeDelta = new Vector2(width,height);	
		}		
	}
	
	public void SetRatioSizeNPivot(float width,float height)
	{
		if(isLoading()) 
		{
			args[0] = width;
			args[1] = height;
			isSetRatioSizeNPivot = true;
			
			return;
		}
		
		SetRatioSize(width,height);
		SetPivot();
	}
	
	void Start() {
		 RectTransform rtf = (RectTransform)transform;
		 sizeDelta = rtf.sizeDelta;
		
		if(!string.IsNullOrEmpty(_spriteName)) 
		{
			// Runs the setter again, but it only reloads when the name was deferred while
			// inactive; a matching name otherwise returns early.
			spriteName =_spriteName;
		}
	}
	
}
