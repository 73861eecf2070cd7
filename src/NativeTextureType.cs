/// <summary>
/// How NativeTextureUtils has the phone's loader decode an image.
/// </summary>
public enum NativeTextureType
{
    TrueColor = 0,
    ETC1_RGB = 1,
    ETC2_RGBA = 2,
}
