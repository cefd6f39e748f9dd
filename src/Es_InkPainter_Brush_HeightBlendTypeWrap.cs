/*
 * Gives Lua scripts access to HeightBlendType in the same way: six member getters and IntToEnum
 * are registered between BeginEnum and EndEnum. The enum's check and push delegates are then
 * stored in static trait slots, so generic marshaling code can handle this type.
 */
using System;
using LuaInterface;

public class Es_InkPainter_Brush_HeightBlendTypeWrap
{
 public static void Register(LuaState L)
 {
	L.BeginEnum(typeof(Es.InkPainter.Brush.HeightBlendType));
    L.RegVar("UseBrush", get_UseBrush, null);
    L.RegVar("Add", get_Add, null);
    L.RegVar("Sub", get_Sub, null);
    L.RegVar("Min", get_Min, null);
    L.RegVar("Max", get_Max, null);
    L.RegVar("ColorRGB_HeightA", get_ColorRGB_HeightA, null);
    L.RegFunction("IntToEnum", IntToEnum);
	L.EndEnum();
	// These static slots exist once per generic type argument, so each wrapper fills its own and
	// leaves the other blend enums untouched.
	TypeTraits<Es.InkPainter.Brush.HeightBlendType>.Check = CheckType;
	StackTraits<Es.InkPainter.Brush.HeightBlendType>.Push = Push;
 }
 
 static void Push(IntPtr L, Es.InkPainter.Brush.HeightBlendType arg)
 {
	ToLua.Push(L, arg);
 }
 
 static bool CheckType(IntPtr L, int pos)
 {
	return TypeChecker.CheckEnumType(typeof(Es.InkPainter.Brush.HeightBlendType), L, pos);
 }
 
 /// <summary>
 /// Each getter pushes one value and returns 1, the count of results left on the Lua stack. The
 /// attribute lets the static method serve as a native callback under AOT compilation.
 /// </summary>
 [MonoPInvokeCallback(typeof(LuaCSFunction))]
 static int get_UseBrush(IntPtr L)
 {
	ToLua.Push(L, Es.InkPainter.Brush.HeightBlendType.UseBrush);
	return 1;
 }
 
 [MonoPInvokeCallback(typeof(LuaCSFunction))]
 static int get_Add(IntPtr L)
 {
	ToLua.Push(L, Es.InkPainter.Brush.HeightBlendType.Add);
	return 1;
 }
 
 [MonoPInvokeCallback(typeof(LuaCSFunction))]
 static int get_Sub(IntPtr L)
 {
	ToLua.Push(L, Es.InkPainter.Brush.HeightBlendType.Sub);
	return 1;
 }
 
 [MonoPInvokeCallback(typeof(LuaCSFunction))]
 static int get_Min(IntPtr L)
 {
	ToLua.Push(L, Es.InkPainter.Brush.HeightBlendType.Min);
	return 1;
 }
 
 [MonoPInvokeCallback(typeof(LuaCSFunction))]
 static int get_Max(IntPtr L)
 {
	ToLua.Push(L, Es.InkPainter.Brush.HeightBlendType.Max);
	return 1;
 }
 
 [MonoPInvokeCallback(typeof(LuaCSFunction))]
 static int get_ColorRGB_HeightA(IntPtr L)
 {
	ToLua.Push(L, Es.InkPainter.Brush.HeightBlendType.ColorRGB_HeightA);
	return 1;
 }
 
 [MonoPInvokeCallback(typeof(LuaCSFunction))]
 static int IntToEnum(IntPtr L)
 {
	int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
	Es.InkPainter.Brush.HeightBlendType o = (Es.InkPainter.Brush.HeightBlendType)arg0;
	ToLua.Push(L, o);
	return 1;
 }
}
