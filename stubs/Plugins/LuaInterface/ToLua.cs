// Stand-in of tolua#'s LuaInterface (the Lua binding plug-in, not available here): moving values
// between the Lua stack and C#. Vectors, quaternions and colours are Lua tables {x, y, z[, w]} and
// {r, g, b, a}; arrays and other objects are userdata (an array indexes from 0 and has Length).
using System;
using System.Collections.Generic;
using KeraLua;
using UnityEngine;

namespace LuaInterface
{
    public static class ToLua
    {
        static LuaState State(IntPtr L) { return LuaState.Get(L); }

        public static void Push(IntPtr L, object o)
        {
            switch (o)
            {
                case null: LuaDLL.lua_pushnil(L); return;
                case string s: LuaDLL.lua_pushstring(L, s); return;
                case bool b: LuaDLL.lua_pushboolean(L, b); return;
                case int i: LuaDLL.lua_pushinteger(L, i); return;
                // A long becomes a plain Lua integer here, and a ulong (below) becomes a double,
                // which can lose digits past 2^53. tolua# pushes both as its own 64-bit integer
                // values instead.
                case long i: LuaDLL.lua_pushinteger(L, i); return;
                case uint i: LuaDLL.lua_pushinteger(L, i); return;
                case short i: LuaDLL.lua_pushinteger(L, i); return;
                case ushort i: LuaDLL.lua_pushinteger(L, i); return;
                case byte i: LuaDLL.lua_pushinteger(L, i); return;
                case sbyte i: LuaDLL.lua_pushinteger(L, i); return;
                case char c: LuaDLL.lua_pushinteger(L, c); return;
                case float f: LuaDLL.lua_pushnumber(L, f); return;
                case double d: LuaDLL.lua_pushnumber(L, d); return;
                case decimal m: LuaDLL.lua_pushnumber(L, (double)m); return;
                case ulong u: LuaDLL.lua_pushnumber(L, u); return;
                case LuaBaseRef r: r.Push(L); return;
                // Vectors, quaternions and colours become plain field tables with no metatable in
                // this stub, so Lua code gets no methods or operators on them. tolua# builds these
                // values through its Lua-side classes such as Vector3, which give the table its
                // metatable.
                case Vector2 v: PushFields(L, "x", v.x, "y", v.y); return;
                case Vector3 v: PushFields(L, "x", v.x, "y", v.y, "z", v.z); return;
                case Vector4 v: PushFields(L, "x", v.x, "y", v.y, "z", v.z, "w", v.w); return;
                case Quaternion q: PushFields(L, "x", q.x, "y", q.y, "z", q.z, "w", q.w); return;
                case Color c: PushFields(L, "r", c.r, "g", c.g, "b", c.b, "a", c.a); return;
                default: State(L).PushObject(L, o); return;
            }
        }
        public static void Push(IntPtr L, string s) { LuaDLL.lua_pushstring(L, s); }
        public static void Push(IntPtr L, bool b) { LuaDLL.lua_pushboolean(L, b); }
        public static void Push(IntPtr L, int n) { LuaDLL.lua_pushinteger(L, n); }
        public static void Push(IntPtr L, long n) { LuaDLL.lua_pushinteger(L, n); }
        public static void Push(IntPtr L, double n) { LuaDLL.lua_pushnumber(L, n); }
        public static void Push(IntPtr L, LuaBaseRef r) { Push(L, (object)r); }
        public static void Push(IntPtr L, UnityEngine.Object o) { Push(L, (object)o); }
        public static void Push(IntPtr L, Enum e) { Push(L, (object)e); }
        public static void Push(IntPtr L, Vector3 v) { Push(L, (object)v); }
        public static void Push(IntPtr L, Color c) { Push(L, (object)c); }
        public static void PushObject(IntPtr L, object o) { Push(L, o); }
        public static void PushSealed<T>(IntPtr L, T o) { Push(L, (object)o); }
        public static void PushValue<T>(IntPtr L, T o) where T : struct { Push(L, (object)o); }

        static void PushFields(IntPtr L, params object[] pairs)
        {
            Lua l = LuaDLL.Lua(L);
            l.CreateTable(0, pairs.Length / 2);
            for (int i = 0; i < pairs.Length; i += 2)
            {
                LuaDLL.lua_pushstring(L, (string)pairs[i]);
                l.PushNumber((float)pairs[i + 1]);
                l.RawSet(-3);
            }
        }

        static float Field(IntPtr L, int pos, string name, float def)
        {
            Lua l = LuaDLL.Lua(L);
            LuaDLL.lua_pushstring(L, name);
            l.RawGet(pos < 0 ? pos - 1 : pos);
            float v = l.Type(-1) == LuaType.Number ? (float)l.ToNumber(-1) : def;
            l.Pop(1);
            return v;
        }

        /// <summary>Any Lua value as C#: nil, bool, double, string, LuaTable, LuaFunction or the object of a userdata.</summary>
        public static object ToVarObject(IntPtr L, int pos)
        {
            Lua l = LuaDLL.Lua(L);
            switch (l.Type(pos))
            {
                case LuaType.Boolean: return l.ToBoolean(pos);
                case LuaType.Number: return l.ToNumber(pos);
                case LuaType.String: return LuaDLL.lua_tostring(L, pos);
                case LuaType.Table: return new LuaTable(NewRef(L, pos), State(L));
                case LuaType.Function: return new LuaFunction(NewRef(L, pos), State(L));
                case LuaType.UserData: return State(L).GetObject(L, pos);
                case LuaType.LightUserData: return l.ToUserData(pos);
                default: return null;
            }
        }

        static int NewRef(IntPtr L, int pos)
        {
            Lua l = LuaDLL.Lua(L);
            l.PushCopy(pos);
            return l.Ref(LuaRegistry.Index);
        }

        public static object ToObject(IntPtr L, int pos)
        {
            return LuaDLL.Lua(L).Type(pos) == LuaType.UserData ? State(L).GetObject(L, pos) : null;
        }

        /// <summary>Replaces the value that the userdata at pos stands for (a struct changed in C#).</summary>
        public static void SetBack(IntPtr L, int pos, object o) { State(L).SetObject(L, pos, o); }

        /// <summary>The value at pos as the type, or a LuaException when it is not one.</summary>
        public static object CheckObject(IntPtr L, int pos, Type type) { return ToType(L, pos, type); }
        public static object CheckObject<T>(IntPtr L, int pos) { return ToType(L, pos, typeof(T)); }
        public static T CheckValue<T>(IntPtr L, int pos)
        {
            object o = ToType(L, pos, typeof(T));
            return o == null ? default(T) : (T)o;
        }

        public static string CheckString(IntPtr L, int pos) { return (string)ToType(L, pos, typeof(string)); }
        public static string ToString(IntPtr L, int pos) { return LuaDLL.lua_tostring(L, pos); }
        public static LuaFunction CheckLuaFunction(IntPtr L, int pos) { return (LuaFunction)ToType(L, pos, typeof(LuaFunction)); }
        public static LuaTable CheckLuaTable(IntPtr L, int pos) { return (LuaTable)ToType(L, pos, typeof(LuaTable)); }
        public static LuaTable ToLuaTable(IntPtr L, int pos) { return LuaDLL.Lua(L).Type(pos) == LuaType.Table ? new LuaTable(NewRef(L, pos), State(L)) : null; }
        public static Delegate CheckDelegate<T>(IntPtr L, int pos) { return (Delegate)ToType(L, pos, typeof(T)); }
        public static string[] CheckStringArray(IntPtr L, int pos) { return (string[])ToType(L, pos, typeof(string[])); }
        public static T[] CheckObjectArray<T>(IntPtr L, int pos) { return (T[])ToType(L, pos, typeof(T[])); }
        public static T[] CheckStructArray<T>(IntPtr L, int pos) where T : struct { return (T[])ToType(L, pos, typeof(T[])); }
        public static Color ToColor(IntPtr L, int pos) { return (Color)ToType(L, pos, typeof(Color)); }
        public static Vector3 ToVector3(IntPtr L, int pos) { return (Vector3)ToType(L, pos, typeof(Vector3)); }

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = LuaDLL.lua_gettop(L);
            if (n != count) throw new LuaException(string.Format("no overload for method takes '{0}' arguments", n));
        }

        /// <summary>__tostring of objects: the object's ToString.</summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int op_ToString(IntPtr L)
        {
            try
            {
                object o = ToObject(L, 1);
                LuaDLL.lua_pushstring(L, o != null ? o.ToString() : "null");
                return 1;
            }
            catch (Exception e) { return LuaDLL.toluaL_exception(L, e); }
        }

        static bool IsNumeric(Type t)
        {
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.Byte: case TypeCode.SByte: case TypeCode.Int16: case TypeCode.UInt16: case TypeCode.Int32:
                case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64: case TypeCode.Single: case TypeCode.Double:
                case TypeCode.Decimal: case TypeCode.Char: return !t.IsEnum;
                default: return false;
            }
        }

        static readonly Dictionary<Type, string[]> s_Fields = new Dictionary<Type, string[]>
        {
            { typeof(Vector2), new[] { "x", "y" } }, { typeof(Vector3), new[] { "x", "y", "z" } },
            { typeof(Vector4), new[] { "x", "y", "z", "w" } }, { typeof(Quaternion), new[] { "x", "y", "z", "w" } },
            { typeof(Color), new[] { "r", "g", "b", "a" } },
        };

        /// <summary>Whether the value at pos converts to the type.</summary>
        internal static bool Matches(IntPtr L, int pos, Type t)
        {
            Lua l = LuaDLL.Lua(L);
            Type under = Nullable.GetUnderlyingType(t);
            switch (l.Type(pos))
            {
                case LuaType.None:
                case LuaType.Nil: return !t.IsValueType || under != null;
                case LuaType.Boolean: return t == typeof(bool) || t == typeof(object) || under == typeof(bool);
                case LuaType.Number: return IsNumeric(under ?? t) || t == typeof(object);
                case LuaType.String: return t == typeof(string) || t == typeof(byte[]) || t == typeof(object);
                case LuaType.Function: return t == typeof(LuaFunction) || typeof(Delegate).IsAssignableFrom(t) || t == typeof(object);
                case LuaType.Table: return t == typeof(LuaTable) || t == typeof(LuaBaseRef) || t.IsArray || s_Fields.ContainsKey(t) || t == typeof(object);
                case LuaType.UserData:
                    object o = State(L).GetObject(L, pos);
                    return o != null && t.IsInstanceOfType(o);
                case LuaType.LightUserData: return t == typeof(IntPtr) || t == typeof(object);
                default: return t == typeof(object);
            }
        }

        internal static object ToType(IntPtr L, int pos, Type t)
        {
            if (t == typeof(object)) return ToVarObject(L, pos);
            Lua l = LuaDLL.Lua(L);
            if (!Matches(L, pos, t))
                throw new LuaException(string.Format("bad argument #{0}: {1} expected, got {2}", pos, t.FullName, TypeName(L, pos)));
            LuaType lt = l.Type(pos);
            if (lt == LuaType.Nil || lt == LuaType.None) return null;
            Type under = Nullable.GetUnderlyingType(t) ?? t;
            switch (lt)
            {
                case LuaType.Boolean: return l.ToBoolean(pos);
                case LuaType.String: return t == typeof(byte[]) ? l.ToBuffer(pos, false) : (object)LuaDLL.lua_tostring(L, pos);
                case LuaType.Number:
                    if (under == typeof(double)) return l.ToNumber(pos);
                    if (under == typeof(float)) return (float)l.ToNumber(pos);
                    if (under == typeof(char)) return (char)l.ToNumber(pos);
                    return Convert.ChangeType(l.IsInteger(pos) ? (object)l.ToInteger(pos) : Math.Truncate(l.ToNumber(pos)), under);
                case LuaType.Function:
                    LuaFunction func = new LuaFunction(NewRef(L, pos), State(L));
                    if (t == typeof(LuaFunction)) return func;
                    return DelegateTraits.Create(t, func, null);
                case LuaType.Table:
                    if (t == typeof(LuaTable) || t == typeof(LuaBaseRef)) return new LuaTable(NewRef(L, pos), State(L));
                    string[] names;
                    if (s_Fields.TryGetValue(t, out names))
                    {
                        float[] f = new float[4];
                        for (int i = 0; i < names.Length; i++) f[i] = Field(L, pos, names[i], t == typeof(Color) && i == 3 ? 1f : 0f);
                        if (t == typeof(Vector2)) return new Vector2(f[0], f[1]);
                        if (t == typeof(Vector3)) return new Vector3(f[0], f[1], f[2]);
                        if (t == typeof(Vector4)) return new Vector4(f[0], f[1], f[2], f[3]);
                        if (t == typeof(Quaternion)) return new Quaternion(f[0], f[1], f[2], f[3]);
                        return new Color(f[0], f[1], f[2], f[3]);
                    }
                    int n = l.RawLen(pos);
                    Array array = Array.CreateInstance(t.GetElementType(), n);
                    int abs = pos < 0 ? l.GetTop() + pos + 1 : pos;
                    for (int i = 0; i < n; i++)
                    {
                        l.RawGetInteger(abs, i + 1);
                        try { array.SetValue(ToType(L, -1, t.GetElementType()), i); }
                        finally { l.Pop(1); }
                    }
                    return array;
                case LuaType.LightUserData: return l.ToUserData(pos);
                default: return State(L).GetObject(L, pos);
            }
        }

        static string TypeName(IntPtr L, int pos)
        {
            Lua l = LuaDLL.Lua(L);
            if (l.Type(pos) == LuaType.UserData)
            {
                object o = State(L).GetObject(L, pos);
                if (o != null) return o.GetType().FullName;
            }
            return l.TypeName(l.Type(pos));
        }
    }

    public static class TypeChecker
    {
        public static bool CheckType(Type t, IntPtr L, int pos) { return ToLua.Matches(L, pos, t); }
        public static bool CheckTypes<T1>(IntPtr L, int pos) { return TypeTraits<T1>.Check(L, pos); }
        public static bool CheckTypes<T1, T2>(IntPtr L, int pos) { return TypeTraits<T1>.Check(L, pos) && TypeTraits<T2>.Check(L, pos + 1); }
        /// <summary>An enum of that type: a userdata holding one.</summary>
        public static bool CheckEnumType(Type t, IntPtr L, int pos)
        {
            object o = ToLua.ToObject(L, pos);
            return o != null && o.GetType() == t;
        }
    }

    /// <summary>How to check a Lua value for the type T (set by generated code for enums and delegates).</summary>
    public static class TypeTraits<T>
    {
        public static Func<IntPtr, int, bool> Check = (L, pos) => ToLua.Matches(L, pos, typeof(T));
        public static void Init(Func<IntPtr, int, bool> check) { if (check != null) Check = check; }
    }

    /// <summary>How to push and check values of the type T.</summary>
    public static class StackTraits<T>
    {
        public static Action<IntPtr, T> Push = (L, o) => ToLua.Push(L, (object)o);
        public static Func<IntPtr, int, T> Check = (L, pos) => ToLua.CheckValue<T>(L, pos);
    }

    /// <summary>Makes delegates of the type T that call Lua functions; DelegateFactory registers the maker.</summary>
    public static class DelegateTraits<T>
    {
        static Func<LuaFunction, LuaTable, bool, T> s_Create;
        public static void Init(Func<LuaFunction, LuaTable, bool, T> create)
        {
            s_Create = create;
            DelegateTraits.Makers[typeof(T)] = (func, self) => (Delegate)(object)create(func, self, self != null);
        }
        public static Delegate Create(LuaFunction func) { return Create(func, null); }
        public static Delegate Create(LuaFunction func, LuaTable self)
        {
            if (s_Create == null) throw new LuaException("Delegate " + typeof(T).FullName + " not registered");
            return (Delegate)(object)s_Create(func, self, self != null);
        }
    }

    public static class DelegateTraits
    {
        internal static readonly Dictionary<Type, Func<LuaFunction, LuaTable, Delegate>> Makers = new Dictionary<Type, Func<LuaFunction, LuaTable, Delegate>>();
        public static Delegate Create(Type t, LuaFunction func, LuaTable self)
        {
            Func<LuaFunction, LuaTable, Delegate> make;
            if (!Makers.TryGetValue(t, out make)) throw new LuaException("Delegate " + t.FullName + " not registered");
            return make(func, self);
        }
    }
}
