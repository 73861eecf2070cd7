using UnityEngine;
using SLua;

/// <summary>
/// The battle camera's bloom. It has no drawing here; BattleEntry.ShowWhite turns it on for a
/// flash.
/// </summary>
[CustomLuaClass]
public class BloomImageEffect : MonoBehaviour
{
}
