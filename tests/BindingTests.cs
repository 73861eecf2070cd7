/*
 * Runs Lua chunks against the generated bindings and compares what comes back with C#
 * expectations. Each binding class's reg must be called on the luaState before a chunk uses its
 * type by name. Results reach C# as object: strings, bools, or doubles for numbers. EngineLoop is
 * reset around each test; the LuaSvr field is new for every test instance.
 */
using System;
using SLua;
using UnityEngine;
using Xunit;

/// <summary>
/// Lua chunks through the generated bindings: overloads told apart by argc and matchType, out
/// values after the result, delegates set from Lua and raised by C#, members found through the
/// parent's table, enums, value-type setters and the error a wrong argument gives.
/// </summary>
public class BindingTests : IDisposable
{
	readonly LuaSvr svr = new LuaSvr();

	public BindingTests()
	{
		EngineLoop.Reset();
	}

	public void Dispose()
	{
		EngineLoop.Reset();
	}

	[Fact]
	public void CollectionAndStringBindingsPickTheirOverloads()
	{
		Lua_System_Collections_Generic_List_1_int.reg(svr.luaState);
		Lua_System_Collections_Generic_Dictionary_2_int_string.reg(svr.luaState);
		Lua_System_String.reg(svr.luaState);
		// List(16) picks the capacity overload, and List(a) picks the copy overload, so b holds 3,
		// 5, 7 and getItem(2) gives 7. TryGetValue returns its bool first and its out value
		// second; a miss gives false, then nil.
		object r = svr.doString(@"
			local List = System.Collections.Generic.List_1_int
			local a = List(16)
			a:Add(3) a:Add(5)
			local b = List(a)
			b:Add(7)
			local d = System.Collections.Generic.Dictionary_2_int_string()
			d:setItem(2, 'two')
			local ok, v = d:TryGetValue(2)
			local miss, none = d:TryGetValue(9)
			return table.concat({a.Capacity, a.Count, b.Count, b:getItem(2), tostring(ok), v, tostring(miss), tostring(none),
				System.String.Join('-', 'x', 'y', 1), System.String.Format('{0}+{1}', 1, 'z'), System.String({104, 105})}, ',')");
		Assert.Equal("16,2,3,7,true,two,false,nil,x-y-1,1+z,hi", r);
		// A wrong argument type raises a LuaException whose message names the expected and the
		// given type.
		LuaException e = Assert.Throws<LuaException>(() => svr.doString("System.Collections.Generic.List_1_int():Add('x')"));
		Assert.Contains("Int32 expected, got string", e.Message);
	}

	[Fact]
	public void ComponentDelegatesInheritedMembersAndEnums()
	{
		Lua_TButton.reg(svr.luaState);
		Lua_WNpcSprite.reg(svr.luaState);
		Lua_WBossSoldier.reg(svr.luaState);
		Lua_WWorldMapSoldier.reg(svr.luaState);
		Lua_TomAnimationSprite.reg(svr.luaState);
		Lua_LeanTweenType.reg(svr.luaState);
		Lua_Vector2i.reg(svr.luaState);
		TButton btn = new GameObject("btn").AddComponent<TButton>();
		// Setting false twice records only one "false", and the C# assignment to true adds "true".
		// The delegate fires only when the value changes, for either caller.
		object r = ((LuaFunction)svr.doString(@"return function(btn)
			seen = {}
			btn.interactableChanged = function(v) seen[#seen + 1] = tostring(v) end
			btn.interactable = false
			btn.interactable = false
			return btn.interactable
		end")).call(btn);
		Assert.Equal(false, r);
		btn.interactable = true;
		Assert.Equal("false,true", svr.doString("return table.concat(seen, ',')"));
		r = svr.doString(@"
			local npc = WNpcSprite.GetOne()
			npc.atlasName = 'npc'
			npc.speed = 2.5
			local v = Vector2i(1, 2)
			v.x = 7
			return table.concat({npc.atlasName, npc.speed, npc.degreeOffset, LeanTweenType.linear, v.x, v.y}, ',')");
		// degreeOffset is read with no prior assignment and gives -45. The enum reads as its
		// number, 0. Setting v.x on the Vector2i leaves y at 2.
		Assert.Equal("npc,2.5,-45.0,0,7,2", r);
	}
}
