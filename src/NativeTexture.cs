/*
 * Plain data record for one texture: its source path, size, mipmap and wrap settings, format, a
 * native texture pointer and its kind.
 */
using UnityEngine;

using SLua;


public class NativeTexture
{
	public string imagePath;
	public int width;
	public int height;
	public bool useMipmap;
	public WrapMode wrapMode;
	public TextureFormat format;
	public System.IntPtr texturePtr;
	//这里放一个Texture2D是为了释放时内存管理的方便
	public Texture2D texture;
	public NativeTextureType nativeTexType;
}
