/*
 * Builds its Lua counterpart by calling the Lua constructor
 * XxxPlayableBehaviourParse.NewXxxPlayableBehaviour with itself and its key-value data.
 */
using UnityEngine;
using LuaInterface;
using LuaFramework;

public class LuaXxxPlayableBehaviour : LuaPlayableBehaviour
{
    public LuaKVData xxxData = null;

    protected override LuaTable CreateLuaClass ()
    {
        LuaTable luaClsInst = null;
        {
            LuaManager luaMgr = LuaHelper.GetLuaManager ();
            LuaFunction func = luaMgr.GetFunction ("XxxPlayableBehaviourParse.NewXxxPlayableBehaviour");
            // If that constructor is absent, this returns null and every callback uses the base
            // default.
            if (func != null)
            {
                luaClsInst = func.Invoke<LuaXxxPlayableBehaviour, LuaKVData, LuaTable> (this, xxxData);
                func.Dispose ();
            }
        }
        return luaClsInst;
    }
}
