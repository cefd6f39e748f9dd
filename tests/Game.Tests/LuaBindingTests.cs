/*
 * Checks C# exposed to Lua through the wraps that LuaBinder registers. Each test builds its own
 * bound LuaState, initialises DelegateFactory and Config in the constructor, and disposes the
 * state afterwards. The tests cover reading and writing Config, how wrong arguments and C#
 * exceptions become Lua errors, turning a Lua function into a typed delegate, and the identity,
 * equality, text and field access of a Unity component pushed into Lua.
 */
using System;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>C# bound into Lua: the Wraps through LuaBinder, errors, delegates and objects.</summary>
    public class LuaBindingTests : EngineTest
    {
        readonly LuaState lua = new LuaState();

        public LuaBindingTests()
        {
            LuaBinder.Bind(lua);
            DelegateFactory.Init();
            Config.Init();
        }

        public override void Dispose()
        {
            lua.Dispose();
            base.Dispose();
        }

        [Fact]
        public void ALuaScriptReadsAndSetsConfigThroughItsWrap()
        {
            // The value set under Config.ChannelId is read back under the literal 'channelId', so
            // both name the same key. VersionBuild read with default 0 gives 1, and a missing key
            // returns its default, 9.
            string seen = lua.DoString<string>(@"
                Config.SetConfig(Config.ChannelId, 'CeShi')
                return Config.GetConfig('channelId', 'none') .. ',' .. Config.GetConfig(Config.VersionBuild, 0) .. ',' .. Config.GetConfig('absent', 9)", "config");
            Assert.Equal("CeShi,1,9", seen);
            // The value written from Lua is visible to C# as well, so both sides share one store.
            Assert.Equal("CeShi", Config.GetConfig("channelId", "none"));
        }

        [Fact]
        public void WrongArgumentsAndCSharpExceptionsAreLuaErrorsThatPcallCatches()
        {
            // SetConfig with one argument fails with the message "takes '1' arguments". GetConfig
            // of the text 'abc' with a numeric default fails with a FormatException that pcall
            // catches. GetConfig with no arguments reports invalid arguments.
            string result = lua.DoString<string>(@"
                local ok1, e1 = pcall(Config.SetConfig, 'only-key')
                Config.SetConfig('text', 'abc')
                local ok2, e2 = pcall(Config.GetConfig, 'text', 0)
                local ok3, e3 = pcall(Config.GetConfig)
                return tostring(ok1) .. '|' .. e1 .. '|' .. tostring(ok2) .. '|' .. e2 .. '|' .. e3", "errors");
            string[] parts = result.Split('|');
            Assert.Equal("false", parts[0]);
            Assert.Contains("takes '1' arguments", parts[1]);
            Assert.Equal("false", parts[2]);
            Assert.Contains("FormatException", parts[3]);
            Assert.Contains("invalid arguments to method: Config.GetConfig", parts[4]);
            // The state still runs code after the caught errors.
            Assert.Equal(3L, lua.DoString<long>("return 1 + 2", "after"));
            // An error that Lua does not catch reaches C# as a LuaException.
            Assert.Throws<LuaException>(() => lua.DoString("Config.SetConfig()", "uncaught"));
            // None of the failing SetConfig calls changed channelId.
            Assert.Equal("Release", lua.DoString<string>("return Config.GetConfig('channelId', '')", "still"));
        }

        [Fact]
        public void ALuaFunctionBecomesATypedDelegateThatCSharpCalls()
        {
            LuaFunction func = lua.DoString<LuaFunction>("return function(a, b) got = a .. '+' .. b end", "fn");
            // Create wraps the LuaFunction in an Action<string, string>; calling that Action runs
            // the Lua function with both strings, which sets the global got.
            Action<string, string> action = (Action<string, string>)DelegateTraits<Action<string, string>>.Create(func);
            action("left", "right");
            Assert.Equal("left+right", lua.DoString<string>("return got", "got"));
        }

        [Fact]
        public void AnObjectPushedToLuaComesBackTheSameWithEqualityAndText()
        {
            ItemsJitter jitter = new GameObject("shaker").AddComponent<ItemsJitter>();
            lua["item"] = jitter;
            lua["again"] = jitter;
            // Reading the global back gives the very same C# object.
            Assert.Same(jitter, lua["item"]);
            // Two pushes of the same object are equal under both == and rawequal, so Lua holds a
            // single value for it.
            Assert.True(lua.DoString<bool>("return item == again and rawequal(item, again)", "eq"));
            // tostring gives Unity's "name (Type)" text of the object.
            Assert.Equal("shaker (ItemsJitter)", lua.DoString<string>("return tostring(item)", "str"));
            lua.DoString("item.shake = 1.5", "set");
            Assert.Equal(1.5f, jitter.shake);
            // Assigning a field that the type does not have raises a Lua error, so pcall returns
            // false.
            Assert.False(lua.DoString<bool>("return pcall(function() item.nothing = 1 end)", "missing"));
            ItemsJitter other = new GameObject("other").AddComponent<ItemsJitter>();
            lua["other"] = other;
            Assert.False(lua.DoString<bool>("return item == other", "ne"));
            UnityEngine.Object.DestroyImmediate(jitter.gameObject);
            UnityEngine.Object.DestroyImmediate(other.gameObject);
            // After both objects are destroyed, Lua's == reports them equal, matching
            // UnityEngine.Object's own ==, which treats two destroyed objects as equal.
            Assert.True(lua.DoString<bool>("return item == other", "destroyed"));
        }
    }
}
