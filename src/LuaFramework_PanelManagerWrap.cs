#region auto generate code
#if UNITY_ANDROID || UNITY_IPHONE || UNITY_IOS || UNITY_EDITOR
using UnityEngine;
using System;
using LuaInterface;
/// <summary>
/// auto generate code
/// </summary>
public class LuaFramework_PanelManagerWrap
{
	public static void Register( LuaState L)
	{
		L.BeginClass(typeof( LuaFramework.PanelManager), typeof(LuaFramework.Manager)); 
		L.RegFunction("CloseAllPanel", CloseAllPanel);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute( typeof( LuaCSFunction ) )]
	static int CloseAllPanel(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);

			 LuaFramework.PanelManager obj = (LuaFramework.PanelManager)ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
			obj.CloseAllPanel();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
#endif
#endregion
