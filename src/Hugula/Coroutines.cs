using UnityEngine;
using SLua;

namespace Hugula
{
    /// <summary>
    /// Runs coroutines for code that has no MonoBehaviour of its own (PLua.coroutine).
    /// </summary>
    [CustomLuaClass]
    public class Coroutines : MonoBehaviour
    {
    }
}
