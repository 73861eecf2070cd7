using UnityEngine;

public class NativeTextureUtils
{
	/// <summary>
	/// 原生图片工具
	/// </summary>
    public static AndroidJavaClass NativeImageLoader{
        get {
            // The Java class is looked up once, on first use, and reused for every later call.
            // This only works on Android.
            if (_NativeImageLoader == null)
            {
                _NativeImageLoader = new AndroidJavaClass("com.peldavex.imageloader.ImageLoader");
            }
            return _NativeImageLoader;
        }
    }

	/// <summary>
	/// 创建一个native贴图
	/// </summary>
	/// <returns>The create.</returns>
	/// <param name="imagePath">Image path.</param>
	/// <param name="width">Width.</param>
	/// <param name="height">Height.</param>
	/// <param name="useMipmap">If set to <c>true</c> use mipmap.</param>
	/// <param name="nativeTexType">Native texture type.</param>
	/// <param name="wrapMode">Wrap mode.</param>
	public static NativeTexture Create(string imagePath,int width,int height,bool useMipmap,NativeTextureType nativeTexType, WrapMode wrapMode)
	{
        NativeTexture nativeTexure = new NativeTexture();
        nativeTexure.imagePath = imagePath;
        nativeTexure.width    = width;
        nativeTexure.height   = height;
        nativeTexure.useMipmap    = useMipmap;
        nativeTexure.nativeTexType =  nativeTexType;
        // True colour RGBA32 is the default. Any texture type not matched below keeps this loader
        // method and format.
        string methodName = "LoadTextureNative_TrueColor";
        nativeTexure.format = TextureFormat.RGBA32;
         if(nativeTexType == NativeTextureType.ETC1_RGB ){
            methodName = "LoadTextureNative_ETC_RGB";
            nativeTexure.format = TextureFormat.ETC_RGB4;
        }else if(nativeTexType == NativeTextureType.ETC2_RGBA ){
            methodName = "LoadTextureNative_ETC2_RGBA8";
             nativeTexure.format = TextureFormat.ETC2_RGBA8;
        }else if(nativeTexType == NativeTextureType.TrueColor){
            methodName = "LoadTextureNative_TrueColor";
            nativeTexure.format = TextureFormat.RGBA32;
        }
        
		// The wrap mode reaches the loader as an id. Loop and any mode not listed give 0, and
		// Clamp gives 1.
		int wrapModeId = 0 ;
		if(wrapMode == WrapMode.Loop){
			wrapModeId = 0;
		}else if(wrapMode == WrapMode.Clamp){
			wrapModeId = 1;
		}

		// The loader returns the native texture handle as an int, which is widened to an IntPtr
		// here.
		nativeTexure.texturePtr = (System.IntPtr) NativeImageLoader.CallStatic<int>(methodName,new object[] { imagePath, false,wrapModeId });
        // The size, mipmap flag and format passed here must match the native texture the loader
        // built, because Unity only wraps that existing handle.
        nativeTexure.texture = Texture2D.CreateExternalTexture(nativeTexure.width, nativeTexure.height, nativeTexure.format, nativeTexure.useMipmap, true, nativeTexure.texturePtr);
		return nativeTexure;
	}

	/// <summary>
	/// 销毁native贴图
	/// </summary>
	/// <param name="nativeTex">Native reference.</param>
	public static void Destroy(NativeTexture nativeTex){
		// The handle is released through the loader first, then the texture object wrapping it is
		// destroyed. The fields are then cleared so this object no longer refers to the freed texture.
		NativeImageLoader.CallStatic("DestroyTexture",new object[] {nativeTex.texturePtr.ToInt32() });
		Object.Destroy(nativeTex.texture);
		nativeTex.texture = null;
		nativeTex.texturePtr = System.IntPtr.Zero;
		nativeTex = null;
	}

	private static AndroidJavaClass _NativeImageLoader=null;
}
