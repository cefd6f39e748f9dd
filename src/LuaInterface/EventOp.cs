/*
 * Three event operations: None is the default 0, then Add and Sub.
 */
using System;

namespace LuaInterface
{
    // Type definitions
    public enum EventOp
    {
        None,
        Add,
        Sub,
    };
}
