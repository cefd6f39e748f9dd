// Stand-in of tolua#'s LuaInterface (the Lua binding plug-in, not available here): references to Lua
// tables and functions held by C#, the file loader base that the game's LuaLoader overrides, the log,
// the exception, and the event and delegate helpers of the bindings.
using System;
using System.Collections.Generic;
using System.IO;
using KeraLua;

namespace LuaInterface
{
    public class LuaException : Exception
    {
        public LuaException(string message) : base(message) { }
    }

    /// <summary>A registry reference to a Lua value; Dispose frees it.</summary>
    public abstract class LuaBaseRef : IDisposable
    {
        protected int reference;
        protected LuaState luaState;
        public string name;

        protected LuaBaseRef(int reference, LuaState state) { this.reference = reference; luaState = state; }
        public bool IsAlive { get { return reference > 0 && luaState != null && luaState.lua != null; } }

        public virtual void Dispose()
        {
            if (IsAlive) luaState.lua.Unref(LuaRegistry.Index, reference);
            reference = -1;
        }

        internal void Push(IntPtr L)
        {
            if (!IsAlive) throw new LuaException("the Lua value " + name + " was disposed or its state closed");
            LuaDLL.Lua(L).RawGetInteger(LuaRegistry.Index, reference);
        }

        public override bool Equals(object o)
        {
            LuaBaseRef r = o as LuaBaseRef;
            if (r == null || !IsAlive || !r.IsAlive || r.luaState != luaState) return ReferenceEquals(this, o);
            Lua l = luaState.lua;
            Push(luaState.L); r.Push(luaState.L);
            bool same = l.RawEqual(-1, -2);
            l.Pop(2);
            return same;
        }
        public override int GetHashCode() { return reference; }
    }

    public class LuaTable : LuaBaseRef
    {
        public LuaTable(int reference, LuaState state) : base(reference, state) { }

        object Get(object key)
        {
            Lua l = luaState.lua;
            int top = l.GetTop();
            luaState.PushHelper("get");
            Push(luaState.L);
            ToLua.Push(luaState.L, key);
            luaState.PCall(2, 1);
            object ret = ToLua.ToVarObject(luaState.L, -1);
            l.SetTop(top);
            return ret;
        }

        void Set(object key, object value)
        {
            Lua l = luaState.lua;
            int top = l.GetTop();
            luaState.PushHelper("set");
            Push(luaState.L);
            ToLua.Push(luaState.L, key);
            ToLua.Push(luaState.L, value);
            luaState.PCall(3, 0);
            l.SetTop(top);
        }

        /// <summary>t[key], through metatables; tables and functions come back as new references.</summary>
        public object this[string key] { get { return Get(key); } set { Set(key, value); } }


        /// <summary>The function at the key, or null when the value is not a function.</summary>
        public LuaFunction GetLuaFunction(string key)
        {
            object o = Get(key);
            LuaFunction f = o as LuaFunction;
            if (f == null && o is LuaBaseRef other) other.Dispose();
            if (f != null) f.name = key;
            return f;
        }

    }

    public class LuaFunction : LuaBaseRef
    {
        public LuaFunction(int reference, LuaState state) : base(reference, state) { }

        /// <summary>Calls with the arguments (a Lua error becomes a LuaException) and returns every result.</summary>
        object[] Run(params object[] args)
        {
            if (!IsAlive) throw new LuaException("the Lua function " + name + " was disposed or its state closed");
            IntPtr L = luaState.L;
            Lua l = luaState.lua;
            int top = l.GetTop();
            Push(L);
            foreach (object a in args) ToLua.Push(L, a);
            try { luaState.PCall(args.Length, -1); }
            catch { l.SetTop(top); throw; }
            object[] results = new object[l.GetTop() - top];
            for (int i = 0; i < results.Length; i++) results[i] = ToLua.ToVarObject(L, top + 1 + i);
            l.SetTop(top);
            return results;
        }

        R Result<R>(params object[] args)
        {
            if (!IsAlive) throw new LuaException("the Lua function " + name + " was disposed or its state closed");
            IntPtr L = luaState.L;
            Lua l = luaState.lua;
            int top = l.GetTop();
            Push(L);
            foreach (object a in args) ToLua.Push(L, a);
            try
            {
                luaState.PCall(args.Length, 1);
                return ToLua.CheckValue<R>(L, -1);
            }
            finally { l.SetTop(top); }
        }

        public object[] Call(params object[] args) { return Run(args); }
        public void Call() { Run(); }
        public void Call<T1>(T1 a1) { Run(a1); }
        public void Call<T1, T2>(T1 a1, T2 a2) { Run(a1, a2); }
        public void Call<T1, T2, T3>(T1 a1, T2 a2, T3 a3) { Run(a1, a2, a3); }
        public object[] LazyCall(params object[] args) { return Run(args); }
        public R Invoke<T1, T2, R>(T1 a1, T2 a2) { return Result<R>(a1, a2); }
    }

    /// <summary>The Lua function (and self table) behind a delegate that DelegateFactory made.</summary>
    public class LuaDelegate
    {
        public LuaFunction func;
        public LuaTable self;

        public LuaDelegate(LuaFunction func, LuaTable self) { this.func = func; this.self = self; }

        /// <summary>Calls the function (self first when set) and converts its first result to the return type.</summary>
        public object Invoke(object[] args, Type returnType)
        {
            object[] all = args;
            if (self != null) { all = new object[args.Length + 1]; all[0] = self; args.CopyTo(all, 1); }
            if (returnType == typeof(void)) { func.Call(all); return null; }
            object[] results = func.Call(all);
            object r = results.Length > 0 ? results[0] : null;
            if (r == null) return returnType.IsValueType ? Activator.CreateInstance(returnType) : null;
            if (r is double d && returnType != typeof(double) && returnType.IsPrimitive) return Convert.ChangeType(d, returnType);
            return r;
        }
    }

    /// <summary>What `event + function` or `event - function` gives in Lua; the event's setter applies it.</summary>
    public class EventObject
    {
        public EventOp op = EventOp.None;
        public Delegate func;
        public Type type;
        public EventObject(Type t) { type = t; }
    }

    public static class Debugger
    {
        public static void LogWarning(string msg) { UnityEngine.Debug.LogWarning(msg); }
        public static void LogWarning(string format, params object[] args) { UnityEngine.Debug.LogWarningFormat(format, args); }
    }

    /// <summary>Finds and reads Lua files: from its search paths ("dir/?.lua"), or from bundles when beZip.</summary>
    public class LuaFileUtils
    {
        protected static LuaFileUtils instance;
        public static LuaFileUtils Instance
        {
            get { return instance ?? (instance = new LuaFileUtils()); }
            protected set { instance = value; }
        }

        public bool beZip = false;
        protected List<string> searchPaths = new List<string>();

        public void AddSearchPath(string path, bool front = false)
        {
            if (!path.EndsWith(".lua")) path = path.TrimEnd('/') + "/?.lua";
            if (searchPaths.Contains(path)) return;
            if (front) searchPaths.Insert(0, path); else searchPaths.Add(path);
        }

        public virtual string FindFile(string fileName)
        {
            if (fileName == string.Empty) return string.Empty;
            if (Path.IsPathRooted(fileName) && File.Exists(fileName)) return fileName;
            if (fileName.EndsWith(".lua")) fileName = fileName.Substring(0, fileName.Length - 4);
            foreach (string pattern in searchPaths)
            {
                string full = pattern.Replace("?", fileName);
                if (File.Exists(full)) return full;
            }
            return null;
        }

        public virtual byte[] ReadFile(string fileName)
        {
            string path = FindFile(fileName);
            return path != null && File.Exists(path) ? File.ReadAllBytes(path) : null;
        }

        public virtual string GetDebugPath(string fileName) { return fileName; }

    }

    /// <summary>The record a Lua debug hook is handed.</summary>
    public struct Lua_Debug { }
}
