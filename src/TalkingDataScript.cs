/*
 * LuaBehaviour subclass that attaches itself to a game object together with a Lua class given by
 * name or by table. Both AddLuaComponent overloads pass typeof(TalkingDataScript) to the base
 * _AddLuaComponent, and Start hands off to the base Start.
 */
using LuaFramework;
using LuaInterface;
using LitJson;
using UnityEngine;
public class TalkingDataScript : LuaBehaviour {

	public TalkingDataScript()
	{

	}

	/// <summary>
	/// The new modifier hides the base static method, so calls made through this class attach this
	/// component type.
	/// </summary>
	new public static LuaTable AddLuaComponent(GameObject gmObj, string clsName,LuaTable param)
	{
		return _AddLuaComponent(gmObj,typeof(TalkingDataScript), clsName, param);
	}

	new public static LuaTable AddLuaComponent(GameObject gmObj, LuaTable clsTable,LuaTable param)
	{
		return _AddLuaComponent(gmObj,typeof(TalkingDataScript), clsTable, param);
	}

	void Start() {
		base.Start();
	}

}
