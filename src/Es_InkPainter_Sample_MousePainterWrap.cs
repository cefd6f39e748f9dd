#region auto generate code
#if UNITY_ANDROID || UNITY_IPHONE || UNITY_IOS || UNITY_EDITOR
using UnityEngine;
using System;
using LuaInterface;
/// <summary>
/// auto generate code
/// </summary>
public class Es_InkPainter_Sample_MousePainterWrap
{
	public static void Register( LuaState L)
	{
		L.BeginClass(typeof( Es.InkPainter.Sample.MousePainter), typeof(MonoBehaviour)); 
		L.RegFunction("OnGUI", OnGUI);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("brush", get_brush, set_brush);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute( typeof( LuaCSFunction ) )]
	static int OnGUI(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);

			 Es.InkPainter.Sample.MousePainter obj = (Es.InkPainter.Sample.MousePainter)ToLua.CheckObject<Es.InkPainter.Sample.MousePainter>(L, 1);
			obj.OnGUI();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute( typeof( LuaCSFunction ) )]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object obj1 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = obj1==obj2;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_brush(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Es.InkPainter.Sample.MousePainter obj = (Es.InkPainter.Sample.MousePainter)o;
			Es.InkPainter.Brush ret = obj.brush;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index brush on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_brush(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Es.InkPainter.Sample.MousePainter obj = (Es.InkPainter.Sample.MousePainter)o;
			Es.InkPainter.Brush arg0 = (Es.InkPainter.Brush)ToLua.CheckObject<Es.InkPainter.Brush>(L, 2);
			obj.brush = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index brush on a nil value");
		}
	}
}
#endif
#endregion
