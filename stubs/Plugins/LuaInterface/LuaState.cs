// Stand-in of tolua#'s LuaInterface (the Lua binding plug-in, not available here): the Lua state over
// KeraLua, its registration of C# classes, enums, static libraries and modules, and its table of live
// objects. An object is a userdata holding its index in that table, with the metatable of its type or
// of its nearest registered base; __index finds functions, then getters, then the base's.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using KeraLua;

namespace LuaInterface
{
    public class LuaState : IDisposable
    {
        const string Bootstrap = @"
local MARK, gc, log, findtype = ...
local error, rawget, rawset, setmetatable, select, type, tostring = error, rawget, rawset, setmetatable, select, type, tostring
local GET, SET, BASE, TYPE = {}, {}, {}, {}
local H = {ubox = setmetatable({}, {__mode = 'v'})}
local function check(a, ...)
  if a == MARK then error((...), 2) end
  return a, ...
end
function H.wrap(cf) return function(...) return check(cf(...)) end end
log, findtype = H.wrap(log), H.wrap(findtype)
local function lookup(m, t, key)
  repeat
    local v = rawget(m, key)
    if v ~= nil then return v end
    local g = rawget(m, GET)[key]
    if g then return g(t) end
    m = rawget(m, BASE)
  until m == nil
end
local function setter(m, key)
  repeat
    local s = rawget(m, SET)[key]
    if s then return s end
    m = rawget(m, BASE)
  until m == nil
end
function H.class(name, typeobj)
  local M = {[GET] = {}, [SET] = {}, [TYPE] = typeobj, __name = name, __gc = gc}
  M.__index = function(t, k) return lookup(M, t, k) end
  M.__newindex = function(t, k, v)
    local s = setter(M, k)
    if not s then error(""field or property '"" .. tostring(k) .. ""' does not exist"", 2) end
    s(t, v)
  end
  return setmetatable(M, {__index = M.__index, __newindex = function(t, k, v)
    local s = setter(M, k)
    if s then s(t, v) else rawset(t, k, v) end
  end})
end
function H.reg(M, name, fn) rawset(M, name, fn) end
function H.regvar(M, name, get, set) rawget(M, GET)[name] = get; rawget(M, SET)[name] = set end
local META = {'__eq', '__tostring', '__add', '__sub', '__call', '__len', '__concat'}
function H.setbase(M, B)
  rawset(M, BASE, B)
  for _, k in ipairs(META) do
    if rawget(M, k) == nil then
      local b = B
      while b and rawget(b, k) == nil do b = rawget(b, BASE) end
      if b then rawset(M, k, rawget(b, k)) end
    end
  end
end
function H.module(parent, name)
  local m = rawget(parent, name)
  if m == nil then m = {}; rawset(parent, name, m) end
  return m
end
function H.get(t, k) return t[k] end
function H.set(t, k, v) t[k] = v end
function typeof(x)
  if type(x) == 'table' then return rawget(x, TYPE) end
  return findtype(x)
end
print = function(...)
  local n, t = select('#', ...), {}
  for i = 1, n do t[i] = tostring((select(i, ...))) end
  log(table.concat(t, '\t'))
end
return H
";
        static readonly Dictionary<IntPtr, LuaState> s_States = new Dictionary<IntPtr, LuaState>();

        public IntPtr L;
        internal Lua lua;
        readonly List<Delegate> pinned = new List<Delegate>();
        readonly Dictionary<string, int> helpers = new Dictionary<string, int>();
        int helperRef, uboxRef, tracebackRef;

        struct Slot { public object obj; public IntPtr ud; }
        readonly List<Slot> slots = new List<Slot> { new Slot() };
        readonly Stack<int> freeSlots = new Stack<int>();
        readonly Dictionary<object, int> slotOf = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        readonly Dictionary<object, int> enumSlotOf = new Dictionary<object, int>();

        readonly Dictionary<Type, int> metaRefs = new Dictionary<Type, int>();
        readonly Dictionary<Type, Type> declaredBase = new Dictionary<Type, Type>();
        readonly Dictionary<Type, int> metaOfType = new Dictionary<Type, int>();
        readonly Stack<int> modules = new Stack<int>();
        int classRef = -1;
        Type classType;

        public LuaState()
        {
            lua = new Lua();
            L = lua.Handle;
            s_States[L] = this;
            lua.PushCFunction(Pin(new KeraLua.LuaFunction(OnTraceback)));
            tracebackRef = lua.Ref(LuaRegistry.Index);
            Check(lua.LoadBuffer(Encoding.UTF8.GetBytes(Bootstrap), "@LuaState.bootstrap"));
            lua.PushLightUserData(LuaDLL.ErrorMarker);
            lua.PushCFunction(Pin(new KeraLua.LuaFunction(OnCollect)));
            lua.PushCFunction(Pin(new KeraLua.LuaFunction(OnLog)));
            lua.PushCFunction(Pin(new KeraLua.LuaFunction(OnFindType)));
            Check(lua.PCall(4, 1, 0));
            helperRef = lua.Ref(LuaRegistry.Index);
            foreach (string h in new[] { "wrap", "class", "reg", "regvar", "setbase", "module", "get", "set" })
            {
                PushHelper(); lua.GetField(-1, h); helpers[h] = lua.Ref(LuaRegistry.Index); lua.Pop(1);
            }
            PushHelper(); lua.GetField(-1, "ubox"); uboxRef = lua.Ref(LuaRegistry.Index); lua.Pop(1);
            lua.GetGlobal("package"); lua.GetField(-1, "searchers");
            lua.GetGlobal("table"); lua.GetField(-1, "insert"); lua.Remove(-2);
            lua.PushCopy(-2); lua.PushInteger(2); PushWrapped(OnSearch);
            Check(lua.PCall(3, 0, 0));
            lua.Pop(2);
            BeginModule(null);
            BeginClass(typeof(object), null, "object"); RegFunction("__tostring", ToLua.op_ToString); EndClass();
            BeginClass(typeof(Array), typeof(object), "Array"); RegFunction("__index", ArrayIndex); RegFunction("__len", ArrayLength); EndClass();
            BeginClass(typeof(EventObject), typeof(object), "EventObject"); RegFunction("__add", EventAdd); RegFunction("__sub", EventSub); EndClass();
            EndModule();
        }

        public static LuaState Get(IntPtr L)
        {
            LuaState state;
            if (s_States.TryGetValue(L, out state)) return state;
            Lua main = Lua.FromIntPtr(L).MainThread;
            return main != null && s_States.TryGetValue(main.Handle, out state) ? state : null;
        }

        T Pin<T>(T d) where T : Delegate { pinned.Add(d); return d; }
        void Check(LuaStatus status)
        {
            if (status == LuaStatus.OK) return;
            string msg = LuaDLL.lua_tostring(L, -1);
            lua.Pop(1);
            throw new LuaException(msg);
        }
        void PushHelper() { lua.RawGetInteger(LuaRegistry.Index, helperRef); }
        internal void PushHelper(string name) { lua.RawGetInteger(LuaRegistry.Index, helpers[name]); }
        internal void PushRef(int reference) { lua.RawGetInteger(LuaRegistry.Index, reference); }

        /// <summary>Pushes a C# function as Lua sees it: wrapped, so a failure it reports becomes a Lua error.</summary>
        void PushWrapped(LuaCSFunction fn)
        {
            KeraLua.LuaFunction f = Pin(new KeraLua.LuaFunction(fn));
            PushHelper("wrap");
            lua.PushCFunction(f);
            Check(lua.PCall(1, 1, 0));
        }

        /// <summary>Calls the function below nargs arguments with a traceback; a Lua error becomes a LuaException.</summary>
        internal void PCall(int nargs, int nresults)
        {
            int fn = lua.GetTop() - nargs;
            lua.RawGetInteger(LuaRegistry.Index, tracebackRef);
            lua.Insert(fn);
            LuaStatus status = lua.PCall(nargs, nresults, fn);
            lua.Remove(fn);
            Check(status);
        }

        static int OnTraceback(IntPtr p)
        {
            Lua l = Lua.FromIntPtr(p);
            string msg = LuaDLL.lua_tostring(p, 1) ?? (l.Type(1) == LuaType.Nil ? "nil" : "(error object is a " + l.TypeName(l.Type(1)) + " value)");
            l.Traceback(l, msg, 1);
            return 1;
        }

        static int OnLog(IntPtr p)
        {
            try { UnityEngine.Debug.Log(LuaDLL.lua_tostring(p, 1)); return 0; }
            catch (Exception e) { return LuaDLL.toluaL_exception(p, e); }
        }

        static int OnFindType(IntPtr p)
        {
            try
            {
                string name = ToLua.CheckString(p, 1);
                foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type t = asm.GetType(name);
                    if (t != null) { ToLua.Push(p, t); return 1; }
                }
                LuaDLL.lua_pushnil(p);
                return 1;
            }
            catch (Exception e) { return LuaDLL.toluaL_exception(p, e); }
        }

        /// <summary>package.searchers entry: loads "a.b" through LuaFileUtils as a/b.lua.</summary>
        static int OnSearch(IntPtr p)
        {
            try
            {
                string name = ToLua.CheckString(p, 1);
                string file = name.Replace('.', '/');
                byte[] bytes = LuaFileUtils.Instance.ReadFile(file);
                if (bytes == null) { LuaDLL.lua_pushstring(p, "\n\tno file '" + file + ".lua' in LuaFileUtils"); return 1; }
                Lua l = Lua.FromIntPtr(p);
                if (l.LoadBuffer(bytes, "@" + LuaFileUtils.Instance.GetDebugPath(file)) != LuaStatus.OK)
                    return LuaDLL.luaL_throw(p, LuaDLL.lua_tostring(p, -1));
                return 1;
            }
            catch (Exception e) { return LuaDLL.toluaL_exception(p, e); }
        }

        /// <summary>
        /// Empty in this stub, so calling it changes nothing. In tolua#, Start does the state's own
        /// startup work, which a program runs after construction and before its scripts.
        /// </summary>
        public void Start() { }

        public void Dispose()
        {
            if (lua == null) return;
            s_States.Remove(L);
            lua.Close();
            lua = null;
            L = IntPtr.Zero;
            pinned.Clear();
        }


        public void Collect() { lua.GarbageCollector(KeraLua.LuaGC.Collect, 0); }

        // ---- running code

        public void DoString(string chunk, string chunkName = "LuaState.cs") { DoBuffer(Encoding.UTF8.GetBytes(chunk), chunkName, 0); }
        public T DoString<T>(string chunk, string chunkName = "LuaState.cs")
        {
            int top = lua.GetTop();
            DoBuffer(Encoding.UTF8.GetBytes(chunk), chunkName, 1);
            T ret = ToLua.CheckValue<T>(L, -1);
            lua.SetTop(top);
            return ret;
        }

        /// <summary>Runs a file read through LuaFileUtils (the game's LuaLoader).</summary>
        public void DoFile(string fileName) { DoBuffer(ReadFile(fileName), LuaFileUtils.Instance.GetDebugPath(fileName), 0); }

        byte[] ReadFile(string fileName)
        {
            byte[] bytes = LuaFileUtils.Instance.ReadFile(fileName);
            if (bytes == null) throw new LuaException(string.Format("cannot open {0}: No such file or directory", fileName));
            return bytes;
        }

        void DoBuffer(byte[] bytes, string chunkName, int nresults)
        {
            Check(lua.LoadBuffer(bytes, "@" + chunkName));
            PCall(0, nresults);
        }


        /// <summary>Pushes the value at a dotted path from the globals ("a.b.c"), nil when a step is missing.</summary>
        bool PushPath(string path)
        {
            lua.PushGlobalTable();
            foreach (string part in path.Split('.'))
            {
                if (lua.Type(-1) != LuaType.Table) { lua.Pop(1); lua.PushNil(); return false; }
                PushHelper("get"); lua.Insert(-2); LuaDLL.lua_pushstring(L, part);
                PCall(2, 1);
            }
            return lua.Type(-1) != LuaType.Nil;
        }

        public LuaTable GetTable(string name, bool logMiss = true)
        {
            PushPath(name);
            if (lua.Type(-1) != LuaType.Table)
            {
                lua.Pop(1);
                if (logMiss) Debugger.LogWarning("Lua table {0} not exists", name);
                return null;
            }
            return new LuaTable(lua.Ref(LuaRegistry.Index), this);
        }

        public LuaFunction GetFunction(string name, bool logMiss = true)
        {
            PushPath(name);
            if (lua.Type(-1) != LuaType.Function)
            {
                lua.Pop(1);
                if (logMiss) Debugger.LogWarning("Lua function {0} not exists", name);
                return null;
            }
            return new LuaFunction(lua.Ref(LuaRegistry.Index), this);
        }

        public object this[string path]
        {
            get { PushPath(path); object o = ToLua.ToVarObject(L, -1); lua.Pop(1); return o; }
            set
            {
                int dot = path.LastIndexOf('.');
                if (dot < 0) lua.PushGlobalTable(); else PushPath(path.Substring(0, dot));
                PushHelper("set"); lua.Insert(-2); LuaDLL.lua_pushstring(L, path.Substring(dot + 1)); ToLua.Push(L, value);
                PCall(3, 0);
            }
        }

        // ---- objects

        internal void PushObject(IntPtr p, object o)
        {
            Lua l = Lua.FromIntPtr(p);
            Type type = o.GetType();
            int idx;
            Dictionary<object, int> map = type.IsEnum ? enumSlotOf : type.IsValueType ? null : slotOf;
            if (map != null && map.TryGetValue(o, out idx))
            {
                l.RawGetInteger(LuaRegistry.Index, uboxRef);
                if (l.RawGetInteger(-1, idx) != LuaType.Nil) { l.Remove(-2); return; }
                l.Pop(2);
            }
            else
            {
                idx = freeSlots.Count > 0 ? freeSlots.Pop() : slots.Count;
                if (idx == slots.Count) slots.Add(new Slot());
                if (map != null) map[o] = idx;
            }
            slots[idx] = new Slot { obj = o, ud = IntPtr.Zero };
            IntPtr ud = l.NewUserData(4);
            Marshal.WriteInt32(ud, idx);
            int meta = MetaOf(type);
            if (meta >= 0) { l.RawGetInteger(LuaRegistry.Index, meta); l.SetMetaTable(-2); }
            slots[idx] = new Slot { obj = o, ud = ud };
            l.RawGetInteger(LuaRegistry.Index, uboxRef);
            l.PushCopy(-2);
            l.RawSetInteger(-2, idx);
            l.Pop(1);
        }

        internal object GetObject(IntPtr p, int pos)
        {
            IntPtr ud = Lua.FromIntPtr(p).ToUserData(pos);
            if (ud == IntPtr.Zero) return null;
            int idx = Marshal.ReadInt32(ud);
            return idx > 0 && idx < slots.Count ? slots[idx].obj : null;
        }

        /// <summary>Replaces the value that a userdata stands for (a struct changed in C#).</summary>
        internal void SetObject(IntPtr p, int pos, object o)
        {
            IntPtr ud = Lua.FromIntPtr(p).ToUserData(pos);
            if (ud == IntPtr.Zero) return;
            int idx = Marshal.ReadInt32(ud);
            slots[idx] = new Slot { obj = o, ud = slots[idx].ud };
        }

        static int OnCollect(IntPtr p)
        {
            LuaState state = Get(p);
            IntPtr ud = Lua.FromIntPtr(p).ToUserData(1);
            if (state == null || ud == IntPtr.Zero) return 0;
            int idx = Marshal.ReadInt32(ud);
            if (idx <= 0 || idx >= state.slots.Count || state.slots[idx].ud != ud) return 0;
            object o = state.slots[idx].obj;
            if (o != null)
            {
                if (o.GetType().IsEnum) state.enumSlotOf.Remove(o);
                else if (!o.GetType().IsValueType) state.slotOf.Remove(o);
            }
            state.slots[idx] = new Slot();
            state.freeSlots.Push(idx);
            return 0;
        }

        int MetaOf(Type type)
        {
            int reference;
            if (metaOfType.TryGetValue(type, out reference)) return reference;
            for (Type t = type; t != null; t = t.BaseType)
                if (metaRefs.TryGetValue(t, out reference)) return metaOfType[type] = reference;
            return -1;
        }

        static int ArrayIndex(IntPtr p)
        {
            try
            {
                Array array = (Array)ToLua.ToObject(p, 1);
                if (LuaDLL.lua_isnumber(p, 2))
                {
                    int i = (int)LuaDLL.lua_tonumber(p, 2);
                    if (i < 0 || i >= array.Length) return LuaDLL.luaL_throw(p, "array index out of bounds: " + i + "/" + array.Length);
                    ToLua.Push(p, array.GetValue(i));
                }
                else if (LuaDLL.lua_tostring(p, 2) == "Length") LuaDLL.lua_pushinteger(p, array.Length);
                else LuaDLL.lua_pushnil(p);
                return 1;
            }
            catch (Exception e) { return LuaDLL.toluaL_exception(p, e); }
        }

        static int ArrayLength(IntPtr p)
        {
            try { LuaDLL.lua_pushinteger(p, ((Array)ToLua.ToObject(p, 1)).Length); return 1; }
            catch (Exception e) { return LuaDLL.toluaL_exception(p, e); }
        }

        static int EventAdd(IntPtr p) { return EventOperation(p, EventOp.Add); }
        static int EventSub(IntPtr p) { return EventOperation(p, EventOp.Sub); }
        static int EventOperation(IntPtr p, EventOp op)
        {
            try
            {
                EventObject ev = (EventObject)ToLua.CheckObject(p, 1, typeof(EventObject));
                Delegate d = (Delegate)ToLua.CheckObject(p, 2, ev.type);
                ToLua.Push(p, new EventObject(ev.type) { op = op, func = d });
                return 1;
            }
            catch (Exception e) { return LuaDLL.toluaL_exception(p, e); }
        }

        // ---- registration

        public void BeginModule(string name)
        {
            if (name == null) lua.PushGlobalTable();
            else
            {
                PushHelper("module"); PushRef(modules.Peek()); LuaDLL.lua_pushstring(L, name);
                PCall(2, 1);
            }
            modules.Push(lua.Ref(LuaRegistry.Index));
        }

        public void EndModule() { lua.Unref(LuaRegistry.Index, modules.Pop()); }

        public void BeginClass(Type t, Type baseType, string name = null)
        {
            Open(t, name ?? TypeName(t), t);
            declaredBase[t] = baseType;
        }

        public void EndClass()
        {
            if (classType != null)
            {
                metaRefs[classType] = classRef;
                metaOfType.Clear();
                LinkBases();
            }
            else lua.Unref(LuaRegistry.Index, classRef);
            classRef = -1;
            classType = null;
        }

        public void BeginEnum(Type t) { BeginClass(t, null); }
        public void EndEnum()
        {
            RegFunction("ToInt", EnumToInt);
            RegFunction("__tostring", ToLua.op_ToString);
            EndClass();
        }

        static int EnumToInt(IntPtr p)
        {
            try { LuaDLL.lua_pushinteger(p, Convert.ToInt64(ToLua.ToObject(p, 1))); return 1; }
            catch (Exception e) { return LuaDLL.toluaL_exception(p, e); }
        }

        public void BeginStaticLibs(string name) { Open(null, name, null); }
        public void EndStaticLibs() { EndClass(); }

        static string TypeName(Type t)
        {
            string n = t.Name;
            int tick = n.IndexOf('`');
            return tick < 0 ? n : n.Substring(0, tick);
        }

        void Open(Type t, string name, Type typeObject)
        {
            PushHelper("class");
            LuaDLL.lua_pushstring(L, t != null ? t.FullName : name);
            if (typeObject != null) ToLua.Push(L, typeObject); else lua.PushNil();
            PCall(2, 1);
            lua.PushCopy(-1);
            classRef = lua.Ref(LuaRegistry.Index);
            classType = t;
            PushRef(modules.Peek());
            LuaDLL.lua_pushstring(L, name);
            lua.PushCopy(-3);
            lua.RawSet(-3);
            lua.Pop(2);
        }

        void LinkBases()
        {
            foreach (KeyValuePair<Type, int> pair in metaRefs)
            {
                Type b;
                declaredBase.TryGetValue(pair.Key, out b);
                if (b == null) b = pair.Key == typeof(object) ? null : pair.Key.BaseType ?? typeof(object);
                int baseRef = -1;
                for (; b != null; b = b.BaseType)
                    if (metaRefs.TryGetValue(b, out baseRef)) break;
                if (b == null && pair.Key != typeof(object)) baseRef = metaRefs[typeof(object)];
                if (baseRef < 0 || baseRef == pair.Value) continue;
                PushHelper("setbase"); PushRef(pair.Value); PushRef(baseRef);
                PCall(2, 0);
            }
        }

        public void RegFunction(string name, LuaCSFunction func)
        {
            PushHelper("reg"); PushRef(classRef); LuaDLL.lua_pushstring(L, name); PushWrapped(func);
            PCall(3, 0);
        }

        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            PushHelper("regvar"); PushRef(classRef); LuaDLL.lua_pushstring(L, name);
            if (get != null) PushWrapped(get); else lua.PushNil();
            if (set != null) PushWrapped(set); else lua.PushNil();
            PCall(4, 0);
        }

    }
}
