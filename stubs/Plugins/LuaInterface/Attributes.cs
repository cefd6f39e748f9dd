// Stand-in of tolua#'s LuaInterface (the Lua binding plug-in, not available here): its attributes.
using System;

namespace LuaInterface
{
    /// <summary>Keeps a member out of the generated Lua bindings.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Constructor)]
    public class NoToLuaAttribute : Attribute { }

    /// <summary>Marks a static method handed to Lua as a callback of the given delegate type.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute { public MonoPInvokeCallbackAttribute(Type type) { } }
}
