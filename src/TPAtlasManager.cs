/*
 * Maps a sprite name to its atlas name through two parallel lists in the static instance,
 * returning the atlas name in lower case, or null when there is no instance or no match.
 */
using UnityEngine;
using System.Collections.Generic;

public class TPAtlasManager : ScriptableObject {

    public static TPAtlasManager instance2018;

    public List<string> spriteNames;
    public List<string> atlasNames;

    //获取图集名称
    public static string GetAtlasName(string spriteName)
    {
        if (instance2018 != null)
        {
            // With duplicate sprite names, the first match selects the atlas.
            var idx = instance2018.spriteNames.IndexOf(spriteName);
            if (idx >= 0)
            {
                return instance2018.atlasNames[idx].ToLower();
            }
        }
        return null;

    }
}
