using UnityEngine;
using SLua;

namespace Hugula
{
    /// <summary>
    /// Holds the objects of a prefab that Lua and the game reach: refers are GameObjects, monos
    /// are components (or other objects) to reach and to clean up. Destroy drops them all.
    /// </summary>
    [CustomLuaClass]
    public class ReferGameObjects : MonoBehaviour
    {
        public GameObject[] refers;
        public Object[] monos;

        /// <summary>
        /// Set once the references have been dropped.
        /// </summary>
        public bool isDestroyed;

        /// <summary>
        /// The GameObject at that index of refers.
        /// </summary>
        public Object Get(int index)
        {
            return refers[index];
        }

        /// <summary>
        /// The first of refers with that name, else the first of monos with that name (a
        /// component goes by its GameObject's name); null when none has it.
        /// </summary>
        public Object Get(string name)
        {
            for (int i = 0; i < refers.Length; i++)
            {
                if (refers[i] != null && refers[i].name == name)
                    return refers[i];
            }
            for (int i = 0; i < monos.Length; i++)
            {
                if (monos[i] != null && monos[i].name == name)
                    return monos[i];
            }
            return null;
        }

        public void Destroy()
        {
            refers = null;
            monos = null;
            isDestroyed = true;
        }
    }
}
