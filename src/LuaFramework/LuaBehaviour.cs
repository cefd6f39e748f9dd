/*
 * Binds a Lua class to a Unity component. The static AddLuaComponent helpers store the Lua class,
 * by name or by table, and an optional parameter table in static fields. They then add the
 * component, clear the statics and return the Lua instance. Adding the component to an active
 * GameObject runs Awake at once, so Awake reads those statics, builds the instance through the
 * class's New(component, param) and caches its lifecycle functions. Each Unity callback forwards
 * to its cached Lua function when one exists, and OnDestroy releases them all while a Lua state
 * exists.
 */
using System;
using LuaInterface;
using UnityEngine;

namespace LuaFramework
{
    /// <summary>
    /// there is a Lua File , which corresponds to this class .
    /// </summary>
    public class LuaBehaviour : View
    {
        /// <summary>
        /// The static fields pass data only to the Awake that runs inside AddComponent; they are
        /// cleared straight after.
        /// </summary>
        protected static LuaTable _paramDict;
        protected static LuaTable _luaClsTable = null;
        protected LuaTable _luaClsInst;

        protected static string _luaClsName = string.Empty;
        /// <summary>
        /// Assigned after AddComponent returns, so it is still empty during that Awake unless set
        /// in the Inspector, and Awake then falls back to _luaClsName.
        /// </summary>
        public string clsName = string.Empty;

        #region Lua生命周期

        private LuaFunction _luaAwake;
        private LuaFunction _luaStart;
        private LuaFunction _luaOnEnable;
        private LuaFunction _luaOnDisable;
        private LuaFunction _luaOnDestroy;
        private LuaFunction _luaOnApplicationPause;

        #endregion

        /// <summary>
        /// 用Lua脚本作为视图. [param => { }] 会传入Awake中
        /// </summary>
        /// <param name="clsName">Lua类名</param>
        public static LuaTable AddLuaComponent(GameObject gmObj, string clsName, LuaTable param = null)
        {
            return _AddLuaComponent(gmObj, typeof(LuaBehaviour), clsName, param);
        }
        
        public static LuaTable AddLuaComponent(GameObject gmObj, LuaTable clsTable, LuaTable param)
        {
            return _AddLuaComponent(gmObj, typeof(LuaBehaviour), clsTable, param);
        }
        
        protected static LuaTable _AddLuaComponent(GameObject gmObj, Type type, string luaClsName, LuaTable paramDict)
        {
            _luaClsName = luaClsName;
            _paramDict = paramDict;

            var luabehav = (LuaBehaviour)gmObj.AddComponent(type);
            luabehav.clsName = luaClsName;

            // Reset so that a component added later without these helpers does not pick up stale
            // values.
            _luaClsName = string.Empty;
            _paramDict = null;

            return luabehav.GetLuaClsInst();
        }

        protected static LuaTable _AddLuaComponent(GameObject gmObj, Type type, LuaTable luaClsTb, LuaTable paramTb)
        {
            _luaClsTable = luaClsTb;
            _paramDict = paramTb;

            var luabehav = (LuaBehaviour)gmObj.AddComponent(type);
            // Uses the class table's __cname as the name, or "unkwon" when that field is missing.
            luabehav.clsName = luaClsTb["__cname"] != null ? (string)luaClsTb["__cname"] : "unkwon";

            _luaClsTable = null;
            _paramDict = null;

            return luabehav.GetLuaClsInst();
        }

        public LuaTable GetLuaClsInst()
        {
            return _luaClsInst;
        }

        protected void Awake()
        {
            _luaClsInst = null;
            // The table path wins: when a class table was stored, its New is called directly with
            // this component and the parameters.
            if (_luaClsTable != null)
            {
                LuaFunction newFunc = _luaClsTable.GetLuaFunction("New");
                _luaClsInst = newFunc.Invoke<LuaBehaviour, LuaTable, LuaTable>(this, _paramDict);
                // Releases the reference obtained by GetLuaFunction.
                newFunc.Dispose();
            }
            else
            {
                string luaClsName = clsName;
                if (luaClsName.Length == 0)
                {
                    luaClsName = _luaClsName;
                }
                // Otherwise the class is called by name; the first return value, if any, becomes
                // the instance, and with none no Lua callbacks are bound.
                object[] objs = Util.CallMethod(luaClsName, "New", this, _paramDict);
                if (objs != null && objs.Length > 0)
                    _luaClsInst = (LuaTable)objs[0];
            }

            // Cleared here as well, so this Awake consumes the stored values.
            _paramDict = null;
            _luaClsTable = null;
            
            if (_luaClsInst != null)
            {
                _luaAwake = _luaClsInst.GetLuaFunction("Awake");
                _luaStart = _luaClsInst.GetLuaFunction("Start");
                _luaOnEnable = _luaClsInst.GetLuaFunction("OnEnable");
                _luaOnDisable = _luaClsInst.GetLuaFunction("OnDisable");
                _luaOnDestroy = _luaClsInst.GetLuaFunction("OnDestroy");
                _luaOnApplicationPause = _luaClsInst.GetLuaFunction("OnApplicationPause");
            }

            if (_luaAwake != null)
            {
                _luaAwake.Call(_luaClsInst);
            }
        }
        
        protected void Start()
        {
            if (_luaStart != null)
            {
                _luaStart.Call(_luaClsInst);
            }
        }

        protected void OnEnable()
        {
            if (_luaOnEnable != null)
            {
                _luaOnEnable.Call(_luaClsInst);
            }
        }

        protected void OnDisable()
        {
            if (_luaOnDisable != null)
            {
                _luaOnDisable.Call(_luaClsInst);
            }
        }

        protected void OnApplicationPause(bool pause)
        {
            if (_luaOnApplicationPause != null)
            {
                // The pause flag is passed after the instance.
                _luaOnApplicationPause.Call(_luaClsInst, pause);
            }
        }

        protected void OnDestroy()
        {
            // When there is no Lua state, both the Lua OnDestroy call and the reference disposal
            // are skipped.
            if (LuaManager.GetLuaState() != null)
            {
                if (_luaOnDestroy != null)
                {
                    // Runs before any references are disposed, while the instance is still usable.
                    _luaOnDestroy.Call(_luaClsInst);
                }

                if (_luaAwake != null)
                {
                    _luaAwake.Dispose();
                    _luaAwake = null;
                }

                if (_luaStart != null)
                {
                    _luaStart.Dispose();
                    _luaStart = null;
                }

                if (_luaOnEnable != null)
                {
                    _luaOnEnable.Dispose();
                    _luaOnEnable = null;
                }
                if (_luaOnDisable != null)
                {
                    _luaOnDisable.Dispose();
                    _luaOnDisable = null;
                }
                if (_luaOnDestroy != null)
                {
                    _luaOnDestroy.Dispose();
                    _luaOnDestroy = null;
                }
                if (_luaOnApplicationPause != null)
                {
                    _luaOnApplicationPause.Dispose();
                    _luaOnApplicationPause = null;
                }

                if (_luaClsInst != null)
                {
                    _luaClsInst.Dispose();
                    _luaClsInst = null;
                }

                Util.ClearMemory();
            }
        }
    }
}
