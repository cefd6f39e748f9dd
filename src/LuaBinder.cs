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
        IAPManagerWrap.Register(L);
        ItemsJitterWrap.Register(L);
        JPushComWrap.Register(L);
        LeanTweenPathWrap.Register(L);
        LeanTweenTypeWrap.Register(L);
        MyBrushDataWrap.Register(L);
        MyPhysics2DTriggerWrap.Register(L);
        MyUtilWrap.Register(L);
        TalkingDataScriptWrap.Register(L);
        UpdateViewWrap.Register(L);
        L.BeginModule("UnityEngine");
        UnityEngine_ComponentWrap.Register(L);
        L.EndModule();
        L.BeginModule("LuaFramework");
        LuaFramework_ResourceManagerWrap.Register(L);
        L.EndModule();
        L.BeginModule("PianoProject");
        PianoProject_PianoEventMessageWrap.Register(L);
        L.EndModule();
        L.BeginModule("Es");
        L.BeginModule("InkPainter");
        Es_InkPainter_BrushWrap.Register(L);
        L.BeginModule("Brush");
        Es_InkPainter_Brush_ColorBlendTypeWrap.Register(L);
        Es_InkPainter_Brush_NormalBlendTypeWrap.Register(L);
        Es_InkPainter_Brush_HeightBlendTypeWrap.Register(L);
        L.EndModule();
        L.BeginModule("Sample");
        Es_InkPainter_Sample_MousePainterWrap.Register(L);
        L.EndModule();
        L.EndModule();
        L.EndModule();
        L.BeginModule("DrawingSpace");
        DrawingSpace_DrawingTouchCSharpWrap.Register(L);
        L.EndModule();
        L.BeginModule("Cinemachine");
        L.BeginModule("CinemachineBrain");
        Cinemachine_CinemachineBrain_UpdateMethodWrap.Register(L);
        L.EndModule();
        L.EndModule();
        L.BeginModule("Picker");
        L.BeginModule("MassivePickerScrollRect");
        Picker_MassivePickerScrollRect_ItemSelectEventWrap.Register(L);
        L.EndModule();
        L.EndModule();
        L.EndModule();
    }
}
