using LuaInterface;

/// <summary>
/// Registers every Wrap of the build into a Lua state, each in the module of its type's namespace.
/// </summary>
public static class LuaBinder
{
    public static void Bind(LuaState L)
    {
        L.BeginModule(null);
        ConfigWrap.Register(L);
        ExtractViewWrap.Register(L);
        ItemsJitterWrap.Register(L);
        JPushComWrap.Register(L);
        MyPhysics2DTriggerWrap.Register(L);
        MyUtilWrap.Register(L);
        TalkingDataScriptWrap.Register(L);
        UpdateViewWrap.Register(L);
        L.BeginModule("MyPhysics2DTrigger");
        MyPhysics2DTrigger_Physics2DTriggerTypeWrap.Register(L);
        L.EndModule();
        L.BeginModule("UnityEngine");
        UnityEngine_AnimatorTransitionInfoWrap.Register(L);
        UnityEngine_ComponentWrap.Register(L);
        UnityEngine_SortingLayerWrap.Register(L);
        L.BeginModule("EventSystems");
        UnityEngine_EventSystems_ExecuteEventsWrap.Register(L);
        L.EndModule();
        L.EndModule();
        L.BeginModule("LuaFramework");
        LuaFramework_ResourceManagerWrap.Register(L);
        L.EndModule();
        L.BeginModule("PianoProject");
        PianoProject_PianoEventMessageWrap.Register(L);
        L.EndModule();
        L.BeginModule("BehaviorDesigner");
        L.BeginModule("Runtime");
        BehaviorDesigner_Runtime_BehaviorWrap.Register(L);
        BehaviorDesigner_Runtime_SharedGameObjectWrap.Register(L);
        BehaviorDesigner_Runtime_SharedIntWrap.Register(L);
        BehaviorDesigner_Runtime_SharedStringWrap.Register(L);
        BehaviorDesigner_Runtime_SharedTransformWrap.Register(L);
        BehaviorDesigner_Runtime_SharedVariable_UnityEngine_GameObjectWrap.Register(L);
        BehaviorDesigner_Runtime_SharedVariable_intWrap.Register(L);
        BehaviorDesigner_Runtime_SharedVariable_stringWrap.Register(L);
        L.EndModule();
        L.EndModule();
        L.BeginModule("Cinemachine");
        L.BeginModule("CinemachineBrain");
        Cinemachine_CinemachineBrain_UpdateMethodWrap.Register(L);
        L.EndModule();
        L.EndModule();
        L.EndModule();
    }
}
