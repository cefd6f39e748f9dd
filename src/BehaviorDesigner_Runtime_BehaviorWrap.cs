/*
 * Exposes the Behavior component to Lua through the ToLua bridge, so scripts can call its methods,
 * read and write its fields and properties, and subscribe to its three lifecycle events. Register
 * builds the Lua class table for one LuaState, mapping each Lua name to one of the static
 * callbacks below. Each callback reads its arguments from the Lua stack, with the Behavior
 * instance at index 1 for instance members. It then calls the C# member, pushes any result and
 * returns how many values it pushed. In every callback that wraps its body in try, a C# exception
 * is caught and raised as a Lua error. Events take two steps: the getter hands out a placeholder
 * and the setter applies the += or -= that Lua built from it.
 */
using System;
using LuaInterface;

/// <summary>
/// Static holder of the callbacks. It keeps no state of its own; everything it touches lives on the
/// Lua stack or on the Behavior passed in.
/// </summary>
public class BehaviorDesigner_Runtime_BehaviorWrap
{
    /// <summary>
    /// Must run while the LuaState is being set up and before any script uses the class. Every
    /// RegFunction and RegVar call sits between BeginClass and EndClass, so new entries belong
    /// inside that pair.
    /// </summary>
    public static void Register(LuaState L)
    {
        // Naming MonoBehaviour as the base lets Lua lookups that miss on this class fall through
        // to whatever is registered for the base type. Members inherited from it therefore need no
        // entries here.
        L.BeginClass(typeof(BehaviorDesigner.Runtime.Behavior), typeof(UnityEngine.MonoBehaviour));
        // Instance functions are meant to be called with colon syntax, as in
        // b:GetBehaviorSource(), which puts the instance at stack index 1. Every instance callback
        // below looks for it there.
        L.RegFunction("GetBehaviorSource", GetBehaviorSource);
        L.RegFunction("SetBehaviorSource", SetBehaviorSource);
        L.RegFunction("GetObject", GetObject);
        L.RegFunction("GetOwnerName", GetOwnerName);
        // These names match Unity message methods. Registering them lets Lua invoke the same
        // public methods directly, alongside the calls Unity makes on its own.
        L.RegFunction("Start", Start);
        L.RegFunction("EnableBehavior", EnableBehavior);
        L.RegFunction("DisableBehavior", DisableBehavior);
        L.RegFunction("OnEnable", OnEnable);
        L.RegFunction("OnDisable", OnDisable);
        L.RegFunction("OnDestroy", OnDestroy);
        // Variables are reached by name through these three entries. GetVariable and SetVariable
        // move SharedVariable objects, while SetVariableValue passes a raw Lua value.
        L.RegFunction("GetVariable", GetVariable);
        L.RegFunction("SetVariable", SetVariable);
        L.RegFunction("SetVariableValue", SetVariableValue);
        L.RegFunction("GetAllVariables", GetAllVariables);
        L.RegFunction("CheckForSerialization", CheckForSerialization);
        L.RegFunction("OnCollisionEnter", OnCollisionEnter);
        L.RegFunction("OnCollisionExit", OnCollisionExit);
        L.RegFunction("OnTriggerEnter", OnTriggerEnter);
        L.RegFunction("OnTriggerExit", OnTriggerExit);
        L.RegFunction("OnCollisionEnter2D", OnCollisionEnter2D);
        L.RegFunction("OnCollisionExit2D", OnCollisionExit2D);
        L.RegFunction("OnTriggerEnter2D", OnTriggerEnter2D);
        L.RegFunction("OnTriggerExit2D", OnTriggerExit2D);
        L.RegFunction("OnControllerColliderHit", OnControllerColliderHit);
        L.RegFunction("OnAnimatorIK", OnAnimatorIK);
        L.RegFunction("OnDrawGizmos", OnDrawGizmos);
        L.RegFunction("OnDrawGizmosSelected", OnDrawGizmosSelected);
        // The task queries return Task objects or lists of them that live on the C# side. Lua
        // holds references to them rather than copies built from tables.
        L.RegFunction("FindTaskWithName", FindTaskWithName);
        L.RegFunction("FindTasksWithName", FindTasksWithName);
        L.RegFunction("GetActiveTasks", GetActiveTasks);
        L.RegFunction("StartTaskCoroutine", StartTaskCoroutine);
        L.RegFunction("StopTaskCoroutine", StopTaskCoroutine);
        L.RegFunction("StopAllTaskCoroutines", StopAllTaskCoroutines);
        L.RegFunction("TaskCoroutineEnded", TaskCoroutineEnded);
        L.RegFunction("OnBehaviorStarted", OnBehaviorStarted);
        L.RegFunction("OnBehaviorRestarted", OnBehaviorRestarted);
        L.RegFunction("OnBehaviorEnded", OnBehaviorEnded);
        // These three entries work with named events that carry no arguments, and take a C# Action
        // as handler. They are separate from the three delegate events registered as vars further
        // down.
        L.RegFunction("RegisterEvent", RegisterEvent);
        L.RegFunction("SendEvent", SendEvent);
        L.RegFunction("UnregisterEvent", UnregisterEvent);
        L.RegFunction("SaveResetValues", SaveResetValues);
        // This entry calls Behavior.ToString through b:ToString(). The __tostring entry two lines
        // down serves tostring(b) through ToLua's shared helper instead.
        L.RegFunction("ToString", ToString);
        // CreateBehaviorManager is static, so its callback takes no instance and is called with
        // dot syntax.
        L.RegFunction("CreateBehaviorManager", CreateBehaviorManager);
        // Lua's == on two userdata consults __eq, which is routed to op_Equality. Comparison then
        // follows UnityEngine.Object equality instead of raw userdata identity.
        L.RegFunction("__eq", op_Equality);
        L.RegFunction("__tostring", ToLua.op_ToString);
        // Each RegVar pairs a getter and a setter. Reading b.gizmoViewMode runs the getter, and
        // assigning b.gizmoViewMode = v runs the setter with the instance at index 1 and v at
        // index 2.
        L.RegVar("gizmoViewMode", get_gizmoViewMode, set_gizmoViewMode);
        L.RegVar("showBehaviorDesignerGizmo", get_showBehaviorDesignerGizmo, set_showBehaviorDesignerGizmo);
        L.RegVar("StartWhenEnabled", get_StartWhenEnabled, set_StartWhenEnabled);
        L.RegVar("PauseWhenDisabled", get_PauseWhenDisabled, set_PauseWhenDisabled);
        L.RegVar("RestartWhenComplete", get_RestartWhenComplete, set_RestartWhenComplete);
        L.RegVar("LogTaskChanges", get_LogTaskChanges, set_LogTaskChanges);
        L.RegVar("Group", get_Group, set_Group);
        L.RegVar("ResetValuesOnRestart", get_ResetValuesOnRestart, set_ResetValuesOnRestart);
        L.RegVar("ExternalBehavior", get_ExternalBehavior, set_ExternalBehavior);
        L.RegVar("HasInheritedVariables", get_HasInheritedVariables, set_HasInheritedVariables);
        L.RegVar("BehaviorName", get_BehaviorName, set_BehaviorName);
        L.RegVar("BehaviorDescription", get_BehaviorDescription, set_BehaviorDescription);
        L.RegVar("ExecutionStatus", get_ExecutionStatus, set_ExecutionStatus);
        // A null setter leaves HasEvent read-only from Lua, because an assignment has no C# setter
        // to reach.
        L.RegVar("HasEvent", get_HasEvent, null);
        // The three events also get getters and setters, but the getters return placeholders
        // rather than handler lists. See get_OnBehaviorStart and set_OnBehaviorStart for the round
        // trip.
        L.RegVar("OnBehaviorStart", get_OnBehaviorStart, set_OnBehaviorStart);
        L.RegVar("OnBehaviorRestart", get_OnBehaviorRestart, set_OnBehaviorRestart);
        L.RegVar("OnBehaviorEnd", get_OnBehaviorEnd, set_OnBehaviorEnd);
        // BehaviorHandler is registered as a function, not as a type. Lua can call it to turn a
        // Lua function into a BehaviorHandler delegate before combining it with an event
        // placeholder.
        L.RegFunction("BehaviorHandler", BehaviorDesigner_Runtime_Behavior_BehaviorHandler);
        // EndClass closes the table opened by BeginClass, so any further registration for this
        // class has to come before it.
        L.EndClass();
    }

    /// <summary>
    /// The attribute marks the method as a native callback. Ahead-of-time targets such as IL2CPP
    /// can then hand it to the Lua runtime as a function pointer; every callback below carries it
    /// for that reason.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetBehaviorSource(IntPtr L)
    {
        try
        {
            // CheckArgsCount raises a Lua error when the stack holds any other number of values.
            // With 1, only the instance is allowed, so b:GetBehaviorSource(x) fails instead of
            // silently ignoring x.
            ToLua.CheckArgsCount(L, 1);
            // CheckObject<Behavior> raises a Lua error when index 1 holds a value of an unrelated
            // type, for example when a table is passed as self.
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
            BehaviorDesigner.Runtime.BehaviorSource o = obj.GetBehaviorSource();
            // PushObject puts the returned source on the stack as userdata. The return value of 1
            // tells Lua that one result sits on top.
            ToLua.PushObject(L, o);
            return 1;
        }
        catch (Exception e)
        {
            // toluaL_exception raises the caught exception as a Lua error for the calling script;
            // its int result only satisfies the callback signature.
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetBehaviorSource(IntPtr L)
    {
        try
        {
            // Two values are expected: the instance, then the new BehaviorSource, which
            // CheckObject checks at index 2.
            ToLua.CheckArgsCount(L, 2);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
            BehaviorDesigner.Runtime.BehaviorSource arg0 = (BehaviorDesigner.Runtime.BehaviorSource)ToLua.CheckObject<BehaviorDesigner.Runtime.BehaviorSource>(L, 2);
            // The method returns nothing, so the callback reports 0 results and Lua sees no return
            // value.
            obj.SetBehaviorSource(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetObject(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
            // GetObject is declared to return UnityEngine.Object, so Push is given that static
            // type and the Lua side receives whatever object the Behavior reports.
            UnityEngine.Object o = obj.GetObject();
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetOwnerName(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
            // The owner name comes back as a C# string; lua_pushstring turns it into a Lua string
            // before one result is reported.
            string o = obj.GetOwnerName();
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Start(IntPtr L)
    {
        try
        {
            // Start takes no C# parameters, so the only allowed stack value is the instance.
            ToLua.CheckArgsCount(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
            obj.Start();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int EnableBehavior(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
            // EnableBehavior has a single parameterless overload here, so a fixed count of 1 is
            // enough, unlike DisableBehavior below.
            obj.EnableBehavior();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int DisableBehavior(IntPtr L)
    {
        try
        {
            // DisableBehavior has two C# overloads, so the callback counts the stack values
            // instead of using a fixed CheckArgsCount. b:DisableBehavior() gives count 1 and picks
            // the parameterless overload; b:DisableBehavior(true) gives count 2 and picks the bool
            // one.
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
                obj.DisableBehavior();
                return 0;
            }
            else if (count == 2)
            {
                BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
                // luaL_checkboolean requires a Lua boolean at index 2, so passing a number such as
                // 1 raises an error instead of being read as true.
                bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
                obj.DisableBehavior(arg0);
                return 0;
            }
            else
            {
                // Any other count, for example b:DisableBehavior(true, 1) with count 3, ends here
                // with a Lua error that names the method.
                return LuaDLL.luaL_throw(L, "invalid arguments to method: BehaviorDesigner.Runtime.Behavior.DisableBehavior");
            }

        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnEnable(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
            // OnEnable runs as a plain method call here, independent of the component's actual
            // enabled state in Unity.
            obj.OnEnable();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnDisable(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
            // OnDisable, like OnEnable, goes straight to the C# method with no arguments beyond
            // the instance.
            obj.OnDisable();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnDestroy(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
            // Calling OnDestroy from Lua only invokes the method. Nothing in this callback
            // destroys the component or its GameObject.
            obj.OnDestroy();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetVariable(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
            // The variable name is read with CheckString at index 2. GetVariable(name) then looks
            // the variable up on the Behavior.
            string arg0 = ToLua.CheckString(L, 2);
            BehaviorDesigner.Runtime.SharedVariable o = obj.GetVariable(arg0);
            // PushObject pushes the SharedVariable as userdata, so Lua receives the C# object
            // itself and can hand it back to SetVariable.
            ToLua.PushObject(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetVariable(IntPtr L)
    {
        try
        {
            // Three values are expected: instance, variable name and a SharedVariable object.
            // Plain Lua values go through SetVariableValue instead.
            ToLua.CheckArgsCount(L, 3);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            // CheckObject<SharedVariable> accepts any SharedVariable subclass at index 3 and
            // raises an error for unrelated types.
            BehaviorDesigner.Runtime.SharedVariable arg1 = (BehaviorDesigner.Runtime.SharedVariable)ToLua.CheckObject<BehaviorDesigner.Runtime.SharedVariable>(L, 3);
            obj.SetVariable(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetVariableValue(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            // ToVarObject converts whatever Lua value sits at index 3 into a C# object without a
            // type check. For example, b:SetVariableValue("Speed", 5) passes a boxed number, so
            // the Behavior decides how the value is stored.
            object arg1 = ToLua.ToVarObject(L, 3);
            obj.SetVariableValue(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetAllVariables(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
            // GetAllVariables returns a List, which PushSealed pushes as a single userdata. Lua
            // indexes it through the List bindings rather than as a Lua table.
            System.Collections.Generic.List<BehaviorDesigner.Runtime.SharedVariable> o = obj.GetAllVariables();
            ToLua.PushSealed(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int CheckForSerialization(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
            // CheckForSerialization takes no parameters, so it is invoked on the instance with
            // nothing else on the stack.
            obj.CheckForSerialization();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnCollisionEnter(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
            // The collision at index 2 must be a UnityEngine.Collision userdata, the kind Unity
            // hands to physics callbacks. A table or number there raises a type error.
            UnityEngine.Collision arg0 = (UnityEngine.Collision)ToLua.CheckObject<UnityEngine.Collision>(L, 2);
            obj.OnCollisionEnter(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnCollisionExit(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
            // OnCollisionExit takes the same Collision argument shape as OnCollisionEnter.
            UnityEngine.Collision arg0 = (UnityEngine.Collision)ToLua.CheckObject<UnityEngine.Collision>(L, 2);
            obj.OnCollisionExit(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnTriggerEnter(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
            // Trigger callbacks take a Collider rather than a Collision, so index 2 is checked
            // against UnityEngine.Collider.
            UnityEngine.Collider arg0 = (UnityEngine.Collider)ToLua.CheckObject<UnityEngine.Collider>(L, 2);
            obj.OnTriggerEnter(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnTriggerExit(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
            // OnTriggerExit uses the same Collider check as OnTriggerEnter.
            UnityEngine.Collider arg0 = (UnityEngine.Collider)ToLua.CheckObject<UnityEngine.Collider>(L, 2);
            obj.OnTriggerExit(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnCollisionEnter2D(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
            // The 2D variants check for Collision2D instead of Collision; a 3D Collision passed
            // here fails the type check.
            UnityEngine.Collision2D arg0 = (UnityEngine.Collision2D)ToLua.CheckObject<UnityEngine.Collision2D>(L, 2);
            obj.OnCollisionEnter2D(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnCollisionExit2D(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
            // OnCollisionExit2D mirrors OnCollisionEnter2D, with Collision2D at index 2.
            UnityEngine.Collision2D arg0 = (UnityEngine.Collision2D)ToLua.CheckObject<UnityEngine.Collision2D>(L, 2);
            obj.OnCollisionExit2D(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnTriggerEnter2D(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
            // The 2D trigger variants take a Collider2D at index 2, which a 3D Collider does not
            // satisfy.
            UnityEngine.Collider2D arg0 = (UnityEngine.Collider2D)ToLua.CheckObject<UnityEngine.Collider2D>(L, 2);
            obj.OnTriggerEnter2D(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnTriggerExit2D(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
            // OnTriggerExit2D mirrors OnTriggerEnter2D.
            UnityEngine.Collider2D arg0 = (UnityEngine.Collider2D)ToLua.CheckObject<UnityEngine.Collider2D>(L, 2);
            obj.OnTriggerExit2D(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnControllerColliderHit(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
            // The argument at index 2 must be a ControllerColliderHit, the hit record type Unity
            // uses for CharacterController contacts.
            UnityEngine.ControllerColliderHit arg0 = (UnityEngine.ControllerColliderHit)ToLua.CheckObject<UnityEngine.ControllerColliderHit>(L, 2);
            obj.OnControllerColliderHit(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnAnimatorIK(IntPtr L)
    {
        try
        {
            // The C# OnAnimatorIK called here takes no layer index, so Lua passes only the
            // instance. b:OnAnimatorIK(0) fails the count check.
            ToLua.CheckArgsCount(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
            obj.OnAnimatorIK();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnDrawGizmos(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
            // The gizmo methods take no arguments, so Lua can call them with just the instance.
            obj.OnDrawGizmos();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnDrawGizmosSelected(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
            // OnDrawGizmosSelected follows the same single-argument shape as OnDrawGizmos.
            obj.OnDrawGizmosSelected();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int FindTaskWithName(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
            // The task name is read as a string at index 2 and handed to FindTaskWithName, which
            // returns one Task.
            string arg0 = ToLua.CheckString(L, 2);
            BehaviorDesigner.Runtime.Tasks.Task o = obj.FindTaskWithName(arg0);
            // PushObject pushes the Task as userdata so later calls such as StartTaskCoroutine can
            // take it back at their index 2.
            ToLua.PushObject(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int FindTasksWithName(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            // FindTasksWithName returns a List of tasks rather than a single Task, and PushSealed
            // pushes that list as one userdata.
            System.Collections.Generic.List<BehaviorDesigner.Runtime.Tasks.Task> o = obj.FindTasksWithName(arg0);
            ToLua.PushSealed(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetActiveTasks(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
            // GetActiveTasks takes no name, so only the instance is on the stack; the resulting
            // list is pushed the same way.
            System.Collections.Generic.List<BehaviorDesigner.Runtime.Tasks.Task> o = obj.GetActiveTasks();
            ToLua.PushSealed(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int StartTaskCoroutine(IntPtr L)
    {
        try
        {
            // StartTaskCoroutine has a two-parameter and a three-parameter overload, chosen by
            // stack size. b:StartTaskCoroutine(t, "Wait") gives count 3, and
            // b:StartTaskCoroutine(t, "Wait", 2) gives count 4.
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
                // The task at index 2 is type-checked as a Task; the coroutine method name follows
                // as a string at index 3.
                BehaviorDesigner.Runtime.Tasks.Task arg0 = (BehaviorDesigner.Runtime.Tasks.Task)ToLua.CheckObject<BehaviorDesigner.Runtime.Tasks.Task>(L, 2);
                string arg1 = ToLua.CheckString(L, 3);
                UnityEngine.Coroutine o = obj.StartTaskCoroutine(arg0, arg1);
                // The returned UnityEngine.Coroutine is pushed as one userdata that Lua can hold
                // and pass back to C#.
                ToLua.PushSealed(L, o);
                return 1;
            }
            else if (count == 4)
            {
                BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
                BehaviorDesigner.Runtime.Tasks.Task arg0 = (BehaviorDesigner.Runtime.Tasks.Task)ToLua.CheckObject<BehaviorDesigner.Runtime.Tasks.Task>(L, 2);
                string arg1 = ToLua.CheckString(L, 3);
                // The extra coroutine argument at index 4 goes through ToVarObject, so any Lua
                // value is accepted and converted without a type check.
                object arg2 = ToLua.ToVarObject(L, 4);
                UnityEngine.Coroutine o = obj.StartTaskCoroutine(arg0, arg1, arg2);
                ToLua.PushSealed(L, o);
                return 1;
            }
            else
            {
                // Any count other than 3 or 4 raises a Lua error naming the method, for example a
                // call that gives only the task.
                return LuaDLL.luaL_throw(L, "invalid arguments to method: BehaviorDesigner.Runtime.Behavior.StartTaskCoroutine");
            }

        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int StopTaskCoroutine(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
            // Coroutines are stopped by method name; this binding exposes no overload that takes
            // the Coroutine handle returned by StartTaskCoroutine.
            string arg0 = ToLua.CheckString(L, 2);
            obj.StopTaskCoroutine(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int StopAllTaskCoroutines(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
            // StopAllTaskCoroutines needs only the instance.
            obj.StopAllTaskCoroutines();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int TaskCoroutineEnded(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
            // TaskCoroutineEnded takes a TaskCoroutine object, not the UnityEngine.Coroutine
            // returned by StartTaskCoroutine, plus the coroutine name as a string.
            BehaviorDesigner.Runtime.TaskCoroutine arg0 = (BehaviorDesigner.Runtime.TaskCoroutine)ToLua.CheckObject<BehaviorDesigner.Runtime.TaskCoroutine>(L, 2);
            string arg1 = ToLua.CheckString(L, 3);
            obj.TaskCoroutineEnded(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnBehaviorStarted(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
            // OnBehaviorStarted, OnBehaviorRestarted and OnBehaviorEnded are plain methods called
            // with the instance alone. They are separate members from the OnBehaviorStart,
            // OnBehaviorRestart and OnBehaviorEnd events registered as vars.
            obj.OnBehaviorStarted();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnBehaviorRestarted(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
            // OnBehaviorRestarted, like OnBehaviorStarted, takes no arguments beyond the instance.
            obj.OnBehaviorRestarted();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnBehaviorEnded(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
            // OnBehaviorEnded follows the same single-argument shape.
            obj.OnBehaviorEnded();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int RegisterEvent(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            // CheckDelegate<Action> turns the value at index 3 into an Action, so the Lua handler
            // is called with no arguments. For example: b:RegisterEvent("Alarm", function()
            // print("hit") end).
            Action arg1 = (Action)ToLua.CheckDelegate<Action>(L, 3);
            // The event name and the handler go to the Behavior as a pair, so the same name can
            // carry several handlers depending on how RegisterEvent stores them.
            obj.RegisterEvent(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SendEvent(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            // Only the event name is passed; this binding has no overload that sends arguments
            // along with the event.
            obj.SendEvent(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int UnregisterEvent(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            // UnregisterEvent reads its handler at index 3 the same way RegisterEvent does,
            // producing an Action from the Lua value before handing it over.
            Action arg1 = (Action)ToLua.CheckDelegate<Action>(L, 3);
            obj.UnregisterEvent(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SaveResetValues(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
            // SaveResetValues takes no arguments beyond the instance.
            obj.SaveResetValues();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int ToString(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject<BehaviorDesigner.Runtime.Behavior>(L, 1);
            // The C# ToString result is pushed as a Lua string.
            string o = obj.ToString();
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int CreateBehaviorManager(IntPtr L)
    {
        try
        {
            // A count of 0 is required because the method is static. b:CreateBehaviorManager()
            // puts the instance on the stack, gives count 1 and fails, while
            // Behavior.CreateBehaviorManager() passes.
            ToLua.CheckArgsCount(L, 0);
            BehaviorDesigner.Runtime.BehaviorManager o = BehaviorDesigner.Runtime.Behavior.CreateBehaviorManager();
            // The new BehaviorManager is pushed through Push and returned as the single result.
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int op_Equality(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            // ToObject does no type check. A value that is not a UnityEngine.Object makes the cast
            // throw InvalidCastException, which the catch reports as a Lua error.
            UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
            UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
            // Because both operands are typed as UnityEngine.Object, this == uses Unity's
            // overloaded equality. Under it a destroyed object counts as null, so two different
            // destroyed Behaviors compare equal here.
            bool o = arg0 == arg1;
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_gizmoViewMode(IntPtr L)
    {
        // o is declared before try so the catch can pass it to toluaL_exception with a nil-index
        // message. A getter on a nil value is then reported as indexing nil instead of as a bare
        // C# exception.
        object o = null;

        try
        {
            // ToObject, unlike CheckObject, does no type check. A userdata of another type makes
            // the cast on the next line throw, and the catch reports that error.
            o = ToLua.ToObject(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)o;
            BehaviorDesigner.Runtime.Behavior.GizmoViewMode ret = obj.gizmoViewMode;
            // The enum value is pushed through Push, so Lua receives it as a value it can pass
            // back to set_gizmoViewMode.
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index gizmoViewMode on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_showBehaviorDesignerGizmo(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)o;
            // Boolean fields are pushed with lua_pushboolean, so Lua sees a true or false rather
            // than userdata.
            bool ret = obj.showBehaviorDesignerGizmo;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index showBehaviorDesignerGizmo on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_StartWhenEnabled(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)o;
            // StartWhenEnabled is read through the same ToObject-then-cast path as every getter
            // here.
            bool ret = obj.StartWhenEnabled;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index StartWhenEnabled on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_PauseWhenDisabled(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)o;
            // PauseWhenDisabled is read and pushed as a Lua boolean.
            bool ret = obj.PauseWhenDisabled;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index PauseWhenDisabled on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_RestartWhenComplete(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)o;
            // RestartWhenComplete is read and pushed as a Lua boolean.
            bool ret = obj.RestartWhenComplete;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index RestartWhenComplete on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_LogTaskChanges(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)o;
            // LogTaskChanges is read and pushed as a Lua boolean.
            bool ret = obj.LogTaskChanges;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index LogTaskChanges on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_Group(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)o;
            // Group is an int and is pushed with lua_pushinteger, so Lua gets a whole number.
            int ret = obj.Group;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index Group on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_ResetValuesOnRestart(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)o;
            // ResetValuesOnRestart is read and pushed as a Lua boolean.
            bool ret = obj.ResetValuesOnRestart;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index ResetValuesOnRestart on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_ExternalBehavior(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)o;
            // ExternalBehavior is pushed as an object reference through Push.
            BehaviorDesigner.Runtime.ExternalBehavior ret = obj.ExternalBehavior;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index ExternalBehavior on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_HasInheritedVariables(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)o;
            // HasInheritedVariables is read and pushed as a Lua boolean.
            bool ret = obj.HasInheritedVariables;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index HasInheritedVariables on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_BehaviorName(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)o;
            // BehaviorName is pushed as a Lua string.
            string ret = obj.BehaviorName;
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index BehaviorName on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_BehaviorDescription(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)o;
            // BehaviorDescription is pushed as a Lua string, like BehaviorName.
            string ret = obj.BehaviorDescription;
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index BehaviorDescription on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_ExecutionStatus(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)o;
            // ExecutionStatus is a TaskStatus enum, pushed the same way as gizmoViewMode.
            BehaviorDesigner.Runtime.Tasks.TaskStatus ret = obj.ExecutionStatus;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index ExecutionStatus on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_HasEvent(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)o;
            // The bool array is pushed as one value through Push. Since no setter is registered,
            // Lua can only read HasEvent, not replace the array.
            bool[] ret = obj.HasEvent;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index HasEvent on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_OnBehaviorStart(IntPtr L)
    {
        // The getter never reads the stack or the instance; it returns a fresh EventObject tagged
        // with the BehaviorHandler type. ToLua's operators on that object combine it with a
        // handler into an EventObject carrying the operation and the function, so
        // b.OnBehaviorStart = b.OnBehaviorStart + h is the form the setter accepts.
        ToLua.Push(L, new EventObject(typeof(BehaviorDesigner.Runtime.Behavior.BehaviorHandler)));
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_OnBehaviorRestart(IntPtr L)
    {
        // The restart event uses the same placeholder as OnBehaviorStart, tagged with the same
        // handler type.
        ToLua.Push(L, new EventObject(typeof(BehaviorDesigner.Runtime.Behavior.BehaviorHandler)));
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_OnBehaviorEnd(IntPtr L)
    {
        // The end event hands out the same kind of placeholder.
        ToLua.Push(L, new EventObject(typeof(BehaviorDesigner.Runtime.Behavior.BehaviorHandler)));
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_gizmoViewMode(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)o;
            // The enum is read with the non-generic CheckObject given the enum type, then unboxed
            // by the cast. A value of another type is rejected before the field changes.
            BehaviorDesigner.Runtime.Behavior.GizmoViewMode arg0 = (BehaviorDesigner.Runtime.Behavior.GizmoViewMode)ToLua.CheckObject(L, 2, typeof(BehaviorDesigner.Runtime.Behavior.GizmoViewMode));
            obj.gizmoViewMode = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index gizmoViewMode on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_showBehaviorDesignerGizmo(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)o;
            // luaL_checkboolean makes b.showBehaviorDesignerGizmo = 1 raise an error rather than
            // store true.
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.showBehaviorDesignerGizmo = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index showBehaviorDesignerGizmo on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_StartWhenEnabled(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)o;
            // StartWhenEnabled takes a boolean at index 2 like the other flag setters; the
            // instance is resolved without a type check before that.
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.StartWhenEnabled = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index StartWhenEnabled on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_PauseWhenDisabled(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)o;
            // PauseWhenDisabled is set from a checked boolean.
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.PauseWhenDisabled = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index PauseWhenDisabled on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_RestartWhenComplete(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)o;
            // RestartWhenComplete is set from a checked boolean.
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.RestartWhenComplete = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index RestartWhenComplete on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_LogTaskChanges(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)o;
            // LogTaskChanges is set from a checked boolean.
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.LogTaskChanges = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index LogTaskChanges on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_Group(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)o;
            // The Lua number is read as a double and cast to int, which truncates toward zero.
            // b.Group = 2.9 stores 2 and b.Group = -2.9 stores -2.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.Group = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index Group on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_ResetValuesOnRestart(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)o;
            // ResetValuesOnRestart is set from a checked boolean.
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.ResetValuesOnRestart = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index ResetValuesOnRestart on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_ExternalBehavior(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)o;
            // CheckObject<ExternalBehavior> raises an error for a value of an unrelated type at
            // index 2 before the property is assigned.
            BehaviorDesigner.Runtime.ExternalBehavior arg0 = (BehaviorDesigner.Runtime.ExternalBehavior)ToLua.CheckObject<BehaviorDesigner.Runtime.ExternalBehavior>(L, 2);
            obj.ExternalBehavior = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index ExternalBehavior on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_HasInheritedVariables(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)o;
            // HasInheritedVariables is set from a checked boolean.
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.HasInheritedVariables = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index HasInheritedVariables on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_BehaviorName(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)o;
            // BehaviorName is read with CheckString at index 2, so the value has to be a string.
            string arg0 = ToLua.CheckString(L, 2);
            obj.BehaviorName = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index BehaviorName on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_BehaviorDescription(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)o;
            // BehaviorDescription is read the same way as BehaviorName.
            string arg0 = ToLua.CheckString(L, 2);
            obj.BehaviorDescription = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index BehaviorDescription on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_ExecutionStatus(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)o;
            // The TaskStatus enum is read and unboxed the same way as gizmoViewMode in its setter.
            BehaviorDesigner.Runtime.Tasks.TaskStatus arg0 = (BehaviorDesigner.Runtime.Tasks.TaskStatus)ToLua.CheckObject(L, 2, typeof(BehaviorDesigner.Runtime.Tasks.TaskStatus));
            obj.ExecutionStatus = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index ExecutionStatus on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_OnBehaviorStart(IntPtr L)
    {
        try
        {
            // Unlike the field setters, the instance is type-checked with CheckObject. The catch
            // passes neither the object nor a nil-index message, so errors keep the exception's
            // own text.
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject(L, 1, typeof(BehaviorDesigner.Runtime.Behavior));
            EventObject op = null;

            // A Lua function or nil is not userdata, so b.OnBehaviorStart = h or b.OnBehaviorStart
            // = nil lands in the else branch and raises the error. Only a value built from the
            // getter's placeholder with + or - gets through.
            if (LuaDLL.lua_isuserdata(L, 2) != 0)
            {
                // A userdata that is not an EventObject passes the check above but makes this cast
                // throw, and the catch reports that as a Lua error.
                op = (EventObject)ToLua.ToObject(L, 2);
            }
            else
            {
                return LuaDLL.luaL_throw(L, "The event 'BehaviorDesigner.Runtime.Behavior.OnBehaviorStart' can only appear on the left hand side of += or -= when used outside of the type 'BehaviorDesigner.Runtime.Behavior'");
            }

            // Add subscribes the handler with += and Sub removes it with -=. An op of any other
            // kind matches neither branch, so the call returns 0 and leaves the event unchanged.
            if (op.op == EventOp.Add)
            {
                // op.func must already be a BehaviorHandler, for example one made with the
                // BehaviorHandler function registered above; a delegate of another type makes this
                // cast throw.
                BehaviorDesigner.Runtime.Behavior.BehaviorHandler ev = (BehaviorDesigner.Runtime.Behavior.BehaviorHandler)op.func;
                obj.OnBehaviorStart += ev;
            }
            else if (op.op == EventOp.Sub)
            {
                BehaviorDesigner.Runtime.Behavior.BehaviorHandler ev = (BehaviorDesigner.Runtime.Behavior.BehaviorHandler)op.func;
                obj.OnBehaviorStart -= ev;
            }

            // Event assignment produces no value for Lua, so 0 results are reported.
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_OnBehaviorRestart(IntPtr L)
    {
        try
        {
            // OnBehaviorRestart follows the same steps as OnBehaviorStart: check the instance,
            // require an EventObject at index 2, then add or remove.
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject(L, 1, typeof(BehaviorDesigner.Runtime.Behavior));
            EventObject op = null;

            if (LuaDLL.lua_isuserdata(L, 2) != 0)
            {
                op = (EventObject)ToLua.ToObject(L, 2);
            }
            else
            {
                return LuaDLL.luaL_throw(L, "The event 'BehaviorDesigner.Runtime.Behavior.OnBehaviorRestart' can only appear on the left hand side of += or -= when used outside of the type 'BehaviorDesigner.Runtime.Behavior'");
            }

            // As with the start event, only Add and Sub change the subscription; any other op
            // leaves it unchanged.
            if (op.op == EventOp.Add)
            {
                BehaviorDesigner.Runtime.Behavior.BehaviorHandler ev = (BehaviorDesigner.Runtime.Behavior.BehaviorHandler)op.func;
                obj.OnBehaviorRestart += ev;
            }
            else if (op.op == EventOp.Sub)
            {
                BehaviorDesigner.Runtime.Behavior.BehaviorHandler ev = (BehaviorDesigner.Runtime.Behavior.BehaviorHandler)op.func;
                obj.OnBehaviorRestart -= ev;
            }

            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_OnBehaviorEnd(IntPtr L)
    {
        try
        {
            // OnBehaviorEnd follows the same check, unwrap and dispatch steps as the other two
            // events.
            BehaviorDesigner.Runtime.Behavior obj = (BehaviorDesigner.Runtime.Behavior)ToLua.CheckObject(L, 1, typeof(BehaviorDesigner.Runtime.Behavior));
            EventObject op = null;

            if (LuaDLL.lua_isuserdata(L, 2) != 0)
            {
                op = (EventObject)ToLua.ToObject(L, 2);
            }
            else
            {
                return LuaDLL.luaL_throw(L, "The event 'BehaviorDesigner.Runtime.Behavior.OnBehaviorEnd' can only appear on the left hand side of += or -= when used outside of the type 'BehaviorDesigner.Runtime.Behavior'");
            }

            // The end event applies += or -= to its handler in the same way.
            if (op.op == EventOp.Add)
            {
                BehaviorDesigner.Runtime.Behavior.BehaviorHandler ev = (BehaviorDesigner.Runtime.Behavior.BehaviorHandler)op.func;
                obj.OnBehaviorEnd += ev;
            }
            else if (op.op == EventOp.Sub)
            {
                BehaviorDesigner.Runtime.Behavior.BehaviorHandler ev = (BehaviorDesigner.Runtime.Behavior.BehaviorHandler)op.func;
                obj.OnBehaviorEnd -= ev;
            }

            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int BehaviorDesigner_Runtime_Behavior_BehaviorHandler(IntPtr L)
    {
        try
        {
            // Builds a BehaviorHandler delegate from Lua. The stack count decides whether a self
            // table is bound along with the function.
            int count = LuaDLL.lua_gettop(L);
            // Index 1 must be a Lua function, so calling BehaviorHandler with a table first raises
            // an error before any delegate is made.
            LuaFunction func = ToLua.CheckLuaFunction(L, 1);

            if (count == 1)
            {
                // With only the function given, as in BehaviorHandler(f), the delegate wraps f
                // alone.
                Delegate obj = DelegateTraits<BehaviorDesigner.Runtime.Behavior.BehaviorHandler>.Create(func);
                ToLua.Push(L, obj);
            }
            else
            {
                // Any count of 2 or more lands here. Index 2 must be a table, which is bound to
                // the delegate as self, as in BehaviorHandler(obj.OnStart, obj); values past index
                // 2 are never read.
                LuaTable self = ToLua.CheckLuaTable(L, 2);
                Delegate obj = DelegateTraits<BehaviorDesigner.Runtime.Behavior.BehaviorHandler>.Create(func, self);
                ToLua.Push(L, obj);
            }

            // Either branch pushes exactly one delegate, so the function always reports one result
            // when no error occurs.
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
