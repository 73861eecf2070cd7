using System.IO;
using UnityEngine;
using SLua;

namespace Hugula
{
    /// <summary>
    /// Starts the Lua layer: Awake creates the LuaSvr and runs every binder, DoMain runs the entry
    /// script from the app's streaming assets.
    /// </summary>
    [CustomLuaClass]
    public class PLua : MonoBehaviour
    {
        /// <summary>
        /// The entry script's name in the streaming assets, without ".lua".
        /// </summary>
        public string enterLua = "main";

        public LuaSvr luaSvr;

        public static PLua instance;

        /// <summary>
        /// Runs coroutines for code that has no MonoBehaviour of its own.
        /// </summary>
        public static Coroutines coroutine;

        void Awake()
        {
            instance = this;
            coroutine = gameObject.AddComponent<Coroutines>();
            luaSvr = new LuaSvr();
            luaSvr.init();
        }

        /// <summary>
        /// Runs the entry script. A missing script or a Lua error throws.
        /// </summary>
        public void DoMain()
        {
            luaSvr.doFile(Path.Combine(Application.streamingAssetsPath, enterLua + ".lua"));
        }
    }
}
