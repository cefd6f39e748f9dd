/*
 * Exposes the ColorBlendType enum to Lua as a read-only table. Register opens an enum scope on the
 * LuaState, binds each member name to a getter that pushes that value, adds IntToEnum for numeric
 * conversion and closes the scope. It then installs this enum's check and push hooks in the
 * generic TypeTraits and StackTraits slots.
 */
using System;
using LuaInterface;

public class Es_InkPainter_Brush_ColorBlendTypeWrap
{
 public static void Register(LuaState L)
 {
	L.BeginEnum(typeof(Es.InkPainter.Brush.ColorBlendType));
    // The null setter leaves each member read-only from Lua.
    L.RegVar("UseColor", get_UseColor, null);
    L.RegVar("UseBrush", get_UseBrush, null);
    L.RegVar("Neutral", get_Neutral, null);
    L.RegVar("AlphaOnly", get_AlphaOnly, null);
    L.RegFunction("IntToEnum", IntToEnum);
	L.EndEnum();
	TypeTraits<Es.InkPainter.Brush.ColorBlendType>.Check = CheckType;
	StackTraits<Es.InkPainter.Brush.ColorBlendType>.Push = Push;
 }
 
 static void Push(IntPtr L, Es.InkPainter.Brush.ColorBlendType arg)
 {
	ToLua.Push(L, arg);
 }
 
 static bool CheckType(IntPtr L, int pos)
 {
	return TypeChecker.CheckEnumType(typeof(Es.InkPainter.Brush.ColorBlendType), L, pos);
 }
 
 [MonoPInvokeCallback(typeof(LuaCSFunction))]
 static int get_UseColor(IntPtr L)
 {
	ToLua.Push(L, Es.InkPainter.Brush.ColorBlendType.UseColor);
	return 1;
 }
 
 [MonoPInvokeCallback(typeof(LuaCSFunction))]
 static int get_UseBrush(IntPtr L)
 {
	ToLua.Push(L, Es.InkPainter.Brush.ColorBlendType.UseBrush);
	return 1;
 }
 
 [MonoPInvokeCallback(typeof(LuaCSFunction))]
 static int get_Neutral(IntPtr L)
 {
	ToLua.Push(L, Es.InkPainter.Brush.ColorBlendType.Neutral);
	return 1;
 }
 
 [MonoPInvokeCallback(typeof(LuaCSFunction))]
 static int get_AlphaOnly(IntPtr L)
 {
	ToLua.Push(L, Es.InkPainter.Brush.ColorBlendType.AlphaOnly);
	return 1;
 }
 
 [MonoPInvokeCallback(typeof(LuaCSFunction))]
 static int IntToEnum(IntPtr L)
 {
	// lua_tonumber yields 0 for a non-numeric argument, and the int cast truncates, so 2.7 becomes
	// 2.
	int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
	Es.InkPainter.Brush.ColorBlendType o = (Es.InkPainter.Brush.ColorBlendType)arg0;
	ToLua.Push(L, o);
	return 1;
 }
}
