/*
 * Registers NormalBlendType with the Lua state so scripts can read its five members by name and
 * convert integers to it. It also installs the type's check and push delegates for generic
 * marshaling.
 */
using System;
using LuaInterface;

public class Es_InkPainter_Brush_NormalBlendTypeWrap
{
 public static void Register(LuaState L)
 {
	L.BeginEnum(typeof(Es.InkPainter.Brush.NormalBlendType));
    L.RegVar("UseBrush", get_UseBrush, null);
    L.RegVar("Add", get_Add, null);
    L.RegVar("Sub", get_Sub, null);
    L.RegVar("Min", get_Min, null);
    L.RegVar("Max", get_Max, null);
    // IntToEnum is registered as a function rather than a variable because it takes the number as
    // argument 1.
    L.RegFunction("IntToEnum", IntToEnum);
	L.EndEnum();
	TypeTraits<Es.InkPainter.Brush.NormalBlendType>.Check = CheckType;
	StackTraits<Es.InkPainter.Brush.NormalBlendType>.Push = Push;
 }
 
 static void Push(IntPtr L, Es.InkPainter.Brush.NormalBlendType arg)
 {
	// Forwards to ToLua.Push; StackTraits calls this for every push of this enum type.
	ToLua.Push(L, arg);
 }
 
 static bool CheckType(IntPtr L, int pos)
 {
	return TypeChecker.CheckEnumType(typeof(Es.InkPainter.Brush.NormalBlendType), L, pos);
 }
 
 [MonoPInvokeCallback(typeof(LuaCSFunction))]
 static int get_UseBrush(IntPtr L)
 {
	ToLua.Push(L, Es.InkPainter.Brush.NormalBlendType.UseBrush);
	return 1;
 }
 
 [MonoPInvokeCallback(typeof(LuaCSFunction))]
 static int get_Add(IntPtr L)
 {
	ToLua.Push(L, Es.InkPainter.Brush.NormalBlendType.Add);
	return 1;
 }
 
 [MonoPInvokeCallback(typeof(LuaCSFunction))]
 static int get_Sub(IntPtr L)
 {
	ToLua.Push(L, Es.InkPainter.Brush.NormalBlendType.Sub);
	return 1;
 }
 
 [MonoPInvokeCallback(typeof(LuaCSFunction))]
 static int get_Min(IntPtr L)
 {
	ToLua.Push(L, Es.InkPainter.Brush.NormalBlendType.Min);
	return 1;
 }
 
 [MonoPInvokeCallback(typeof(LuaCSFunction))]
 static int get_Max(IntPtr L)
 {
	ToLua.Push(L, Es.InkPainter.Brush.NormalBlendType.Max);
	return 1;
 }
 
 [MonoPInvokeCallback(typeof(LuaCSFunction))]
 static int IntToEnum(IntPtr L)
 {
	int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
	// A C# enum cast accepts any int, so a number that matches no named member is pushed
	// unchanged.
	Es.InkPainter.Brush.NormalBlendType o = (Es.InkPainter.Brush.NormalBlendType)arg0;
	ToLua.Push(L, o);
	return 1;
 }
}
