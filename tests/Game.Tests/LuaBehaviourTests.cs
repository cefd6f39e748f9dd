/*
 * Runs Lua classes behind LuaBehaviour and its subclasses and records which of their functions get
 * called. The constructor starts a LuaManager and defines a Lua class Cls whose New and lifecycle
 * hooks each append an entry to a global calls list. Each test adds a component, steps the engine
 * or changes the GameObject, and then compares the joined log, which Calls returns and clears.
 * Dispose closes the manager before the base teardown.
 */
using System.Collections.Generic;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>Lua classes driving GameObjects through LuaBehaviour and its subclasses.</summary>
    public class LuaBehaviourTests : EngineTest
    {
        readonly LuaManager luaMgr;
        readonly LuaState lua;

        public LuaBehaviourTests()
        {
            luaMgr = AppFacade.Instance.AddManager<LuaManager>("LuaManager");
            // Only the first MoveNext runs, so the enumerator goes up to its first yield; that is
            // enough here for GetLuaState to return a usable state.
            luaMgr.OnLoadPreType().MoveNext();
            lua = LuaManager.GetLuaState();
            // New logs the component's text up to its first whitespace, which the expected "New
            // view p" shows is the GameObject's name, along with param.tag or nil. Each hook logs
            // its own name, followed by its argument when one is passed. Tbl carries a __cname and
            // falls back to Cls for its functions, so it serves as a class given by table.
            lua.DoString(@"
                calls = {}
                Cls = {}
                Cls.__index = Cls
                function Cls.New(comp, param)
                    table.insert(calls, 'New ' .. tostring(comp):match('^%S+') .. ' ' .. tostring(param and param.tag))
                    return setmetatable({}, Cls)
                end
                for _, hook in ipairs({'Awake', 'OnEnable', 'Start', 'OnApplicationPause', 'OnDisable', 'OnDestroy'}) do
                    Cls[hook] = function(self, arg) table.insert(calls, hook .. (arg ~= nil and ' ' .. tostring(arg) or '')) end
                end
                Tbl = setmetatable({__cname = 'Tbl'}, {__index = Cls})", "classes");
        }

        public override void Dispose()
        {
            luaMgr.Close();
            base.Dispose();
        }

        /// <summary>
        /// The log is read and emptied in one chunk, so each call returns only the entries made
        /// since the previous call.
        /// </summary>
        string Calls() { return lua.DoString<string>("local s = table.concat(calls, ',') calls = {} return s", "calls"); }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void AClassByNameOrByTableGetsNewThenItsHooksInUnitysOrder(bool byTable)
        {
            GameObject go = new GameObject("view");
            LuaTable param = lua.DoString<LuaTable>("return {tag = 'p'}", "param");
            // The same class is passed either as the Tbl table or by the name "Cls". clsName then
            // comes out as the table's __cname or as the name given.
            LuaTable inst = byTable ? LuaBehaviour.AddLuaComponent(go, lua.GetTable("Tbl"), param) : LuaBehaviour.AddLuaComponent(go, "Cls", param);
            Assert.True(inst != null, string.Join("\n", Errors));
            Assert.Equal(byTable ? "Tbl" : "Cls", go.GetComponent<LuaBehaviour>().clsName);
            // New, Awake and OnEnable already ran inside AddLuaComponent; the Start entry appears
            // only after this step.
            Engine.Step();
            go.SendMessage("OnApplicationPause", true);
            go.SetActive(false);
            Object.DestroyImmediate(go);
            // New comes before every hook, so the Lua instance exists by the time Awake is
            // dispatched.
            Assert.Equal("New view p,Awake,OnEnable,Start,OnApplicationPause true,OnDisable,OnDestroy", Calls());
            Assert.Empty(Errors);
        }

        [Fact]
        public void TalkingDataScriptAddedFromLuaRunsItsClassStart()
        {
            GameObject go = new GameObject("talk");
            lua["go"] = go;
            // TalkingDataScript's AddLuaComponent can be called from Lua, and the Lua table's tag
            // "lua" reaches New.
            lua.DoString("inst = TalkingDataScript.AddLuaComponent(go, 'Cls', {tag = 'lua'})", "add");
            Engine.Step();
            Assert.NotNull(go.GetComponent<TalkingDataScript>());
            Assert.Equal("New talk lua,Awake,OnEnable,Start", Calls());
        }

        [Fact]
        public void AClassWhoseNewGivesNothingLeavesTheComponentInert()
        {
            // Empty.New returns nothing, so AddLuaComponent returns null. Even though the class
            // defines Start, nothing is logged through a step and a destroy, and no error is
            // reported.
            lua.DoString("Empty = {New = function() end, Start = function() table.insert(calls, 'Start') end}", "empty");
            GameObject go = new GameObject("inert");
            Assert.Null(LuaBehaviour.AddLuaComponent(go, "Empty", null));
            Engine.Step();
            Object.DestroyImmediate(go);
            Assert.Equal(string.Empty, Calls());
            Assert.Empty(Errors);
        }

        [Fact]
        public void DestroyingAfterLuaClosedCallsNoHook()
        {
            GameObject go = new GameObject("late");
            LuaBehaviour.AddLuaComponent(go, "Cls", null);
            go.SetActive(false);
            // Deactivating logged OnDisable; this call throws that entry away. The Lua state is
            // then closed before the destroy, and the test checks only that the state is gone and
            // that no error was reported.
            Calls();
            luaMgr.Close();
            Object.DestroyImmediate(go);
            Assert.Null(LuaManager.GetLuaState());
            Assert.True(Errors.Count == 0, string.Join("\n", Errors));
        }

        [Fact]
        public void MyNativeCallHandsANativeReplyToItsNamedLuaCallback()
        {
            lua.DoString("function Cls:OnNative(data) table.insert(calls, 'reply ' .. data) end", "cb");
            GameObject go = new GameObject("native");
            go.SetActive(false);
            MyNativeCall call = go.AddComponent<MyNativeCall>();
            // clsName and luaCbFunName are set while the object is inactive, so the component has
            // them when it wakes on activation.
            call.clsName = "Cls";
            call.luaCbFunName = "OnNative";
            go.SetActive(true);
            MyNativeEvent.Init(call);
            // Once Init has registered the component, the message text reaches the named Lua
            // method unchanged. It follows New (param nil), Awake and OnEnable, and no Start entry
            // appears because the engine is not stepped.
            MyNativeEvent.SendMessage("{\"ok\":1}");
            Assert.Equal("New native nil,Awake,OnEnable,reply {\"ok\":1}", Calls());
        }

        [Fact]
        public void DrawingTouchCSharpIsALuaBehaviourWhoseClassUsesItsFields()
        {
            lua.DoString(@"
                Drawer = {}
                function Drawer.New(comp) comp.erase = true; table.insert(calls, 'New ' .. comp.mainColor) return {} end", "drawer");
            GameObject go = new GameObject("draw");
            go.SetActive(false);
            DrawingSpace.DrawingTouchCSharp drawing = go.AddComponent<DrawingSpace.DrawingTouchCSharp>();
            drawing.clsName = "Drawer";
            // Set before activation, so New reads 0.5, and its write to erase is visible in C# as
            // soon as SetActive(true) returns.
            drawing.mainColor = 0.5f;
            go.SetActive(true);
            Assert.True(drawing.erase);
            Assert.Equal("New 0.5", Calls());
        }
    }
}
