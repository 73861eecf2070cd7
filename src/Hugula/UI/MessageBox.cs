/*
 * Plain data that Lua scripts fill in to describe a message box: body text, a caption, and buttons
 * that each pair a label with a click action.
 */
using UnityEngine;
using SLua;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.Serialization;

namespace Hugula.UI
{
    [CustomLuaClass]
    public class MessageBoxButton
    {
        public string btnText;
        public UnityAction onClick;
    }

    
    [CustomLuaClass]
    public class MessageBoxInfo
    {
        public string text;
        public string caption;
        public MessageBoxButton[] btns;
    }

  
}
