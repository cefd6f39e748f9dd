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
            // When this script function is absent, the result stays null and every hook falls back
            // to the base behaviour.
            LuaFunction npfb = luaMgr.GetFunction ("XxxPlayableBehaviourParse.NewXxxPlayableBehaviour");
            if (npfb != null)
            {
                luaClsInst = npfb.Invoke<LuaXxxPlayableBehaviour, LuaKVData, LuaTable> (this, xxxData);
                // Released right after its single use; only the returned instance is kept.
                npfb.Dispose ();
            }
        }
        return luaClsInst;
    }
}
