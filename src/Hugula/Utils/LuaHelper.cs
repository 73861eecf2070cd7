using System.Text;
using UnityEngine;
using SLua;

namespace Hugula.Utils
{
    /// <summary>
    /// Helpers for Lua and the game: copies, text bytes and animation playback.
    /// </summary>
    [CustomLuaClass]
    public static class LuaHelper
    {
        public static GameObject Instantiate(GameObject original)
        {
            return Object.Instantiate(original);
        }

        /// <summary>
        /// The UTF-8 bytes of the text.
        /// </summary>
        public static byte[] GetBytes(string str)
        {
            return Encoding.UTF8.GetBytes(str);
        }

        /// <summary>
        /// Plays the named state from its start in the given direction. An empty name plays the
        /// default clip.
        /// </summary>
        public static void PlayAnimation(Animation anim, string name, AnimationDirection dir)
        {
            if (string.IsNullOrEmpty(name))
            {
                anim.Play();
                return;
            }
            AnimationState state = anim[name];
            if (state != null)
            {
                state.normalizedTime = 0f;
                state.speed = Mathf.Abs(state.speed) * (int)dir;
            }
            anim.Play(name);
        }

        /// <summary>
        /// Plays the named state from its start in the given direction.
        /// </summary>
        public static void PlayAnimator(Animator animator, string name, AnimationDirection dir)
        {
            animator.speed = Mathf.Abs(animator.speed) * (int)dir;
            animator.Play(name, -1, 0f);
        }
    }
}
