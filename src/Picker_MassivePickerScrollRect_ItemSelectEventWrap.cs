/// <summary>
/// Registers Picker.MassivePickerScrollRect.ItemSelectEvent for Lua with UnityEvent&lt;int&gt; as
/// its base, and exposes a New constructor that builds an empty event only when called with no
/// arguments.
/// </summary>
public class Picker_MassivePickerScrollRect_ItemSelectEventWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(Picker.MassivePickerScrollRect.ItemSelectEvent), typeof(UnityEngine.Events.UnityEvent<System.Int32>));
		L.RegFunction("New", _CreatePicker_MassivePickerScrollRect_ItemSelectEvent);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreatePicker_MassivePickerScrollRect_ItemSelectEvent(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// lua_gettop gives the argument count; New() creates an event, while New(x) falls to
			// the error branch.
			if (count == 0)
			{
				Picker.MassivePickerScrollRect.ItemSelectEvent obj = new Picker.MassivePickerScrollRect.ItemSelectEvent();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Picker.MassivePickerScrollRect.ItemSelectEvent.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
