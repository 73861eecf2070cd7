/*
 * A ScriptableObject asset that stores a raw byte array, exposed to Lua.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class BytesAsset : ScriptableObject
{
    public byte[] bytes;
}
