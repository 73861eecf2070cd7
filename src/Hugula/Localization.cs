using System.Collections.Generic;
using System.IO;
using Hugula.Utils;
using UnityEngine;
using SLua;

namespace Hugula
{
    /// <summary>
    /// Texts shown before the Lua layer runs, read from localization.txt in the streaming assets:
    /// one "key=value" a line. The file is read on first use, and again when the streaming assets
    /// path changes.
    /// </summary>
    [CustomLuaClass]
    public static class Localization
    {
        private static string loadedPath;
        private static Dictionary<string, string> texts;

        /// <summary>
        /// The text for the key, or the key itself when it has none (or there is no file).
        /// </summary>
        public static string Get(string key)
        {
            string path = CUtils.PathCombine(Application.streamingAssetsPath, "localization.txt");
            if (path != loadedPath)
                Load(path);
            string text;
            if (texts.TryGetValue(key, out text))
                return text;
            return key;
        }

        private static void Load(string path)
        {
            loadedPath = path;
            texts = new Dictionary<string, string>();
            if (!File.Exists(path))
                return;
            foreach (string line in File.ReadAllLines(path))
            {
                int eq = line.IndexOf('=');
                if (eq > 0)
                    texts[line.Substring(0, eq)] = line.Substring(eq + 1);
            }
        }
    }
}
