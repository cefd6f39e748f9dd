/*
 * Fills four registries for a fixed list of 71 delegate types from the engine, its UI event
 * system, the project's own panel code and several bundled libraries, pairing each type with
 * methods reached through factory. Register first empties the Type-keyed table dict and refills it
 * with DelegateCreate wrappers. It then passes the same creation methods to
 * DelegateTraits<T>.Init, the Check_ methods to TypeTraits<T>.Init, and the Push_ methods to
 * StackTraits<T>.Push. All four blocks list the same types in the same order, so each type can be
 * reached both by a runtime Type key and through its own closed generic class. Register takes no
 * input and writes only static state.
 */
using UnityEngine;
using System;
using LuaInterface;
using System.Runtime.CompilerServices;

public partial class DelegateFactory {
    /// <summary>
    /// Takes no arguments and reads nothing but dict and factory. dict must already exist, or the
    /// first statement throws a NullReferenceException. A repeat call rebuilds dict from empty
    /// because of the Clear below, and sets every StackTraits Push member to the same method again.
    /// To add a delegate type, follow the pattern: add one line in each of the four blocks and
    /// provide the matching creation, Check_ and Push_ methods on factory.
    /// </summary>
    public static void Register()
    {
		// Emptying dict first means that after Register returns it holds exactly the 71 entries
		// added below, whatever it held before. Without this step, a second call would run every
		// Add against keys that are already present.
		dict.Clear();
		
		// Each entry keys dict by the exact runtime Type of a delegate and stores a DelegateCreate
		// wrapping the factory method named after that type. The method name is the full type name
		// with dots turned into underscores, for example System.Action becomes System_Action.
		// Because the method group is converted to DelegateCreate, a factory method whose
		// signature does not fit DelegateCreate fails at compile time, not when the entry is first
		// used.
		dict.Add(typeof(System.Action), new DelegateCreate(factory.System_Action));
		// UnityEngine.Events.UnityAction and System.Action have the same shape, no parameters and
		// no return value, but they are distinct delegate types. They therefore get two separate
		// keys and two separate factory methods, and a lookup by one type never finds the other's
		// entry.
		dict.Add(typeof(UnityEngine.Events.UnityAction), new DelegateCreate(factory.UnityEngine_Events_UnityAction));
		// Nested delegate types are keyed by the nested type itself. The name for the factory
		// method joins the outer and inner names with an underscore, so
		// UnityEngine.Application.LowMemoryCallback maps to
		// UnityEngine_Application_LowMemoryCallback. The same rule covers the
		// AdvertisingIdentifierCallback and LogCallback entries that follow.
		dict.Add(typeof(UnityEngine.Application.LowMemoryCallback), new DelegateCreate(factory.UnityEngine_Application_LowMemoryCallback));
		dict.Add(typeof(UnityEngine.Application.AdvertisingIdentifierCallback), new DelegateCreate(factory.UnityEngine_Application_AdvertisingIdentifierCallback));
		dict.Add(typeof(UnityEngine.Application.LogCallback), new DelegateCreate(factory.UnityEngine_Application_LogCallback));
		// A closed generic delegate is its own key. Action<AsyncOperation> here, Action<float> and
		// Action<Vector3> further down are three different Types, and each needs its own entry.
		// The generic argument's full name is appended to the method name, giving
		// System_Action_UnityEngine_AsyncOperation.
		dict.Add(typeof(System.Action<UnityEngine.AsyncOperation>), new DelegateCreate(factory.System_Action_UnityEngine_AsyncOperation));
		// Two callbacks nested in AudioClip get separate entries because they are separate
		// delegate types, even though both are declared inside the same class.
		dict.Add(typeof(UnityEngine.AudioClip.PCMReaderCallback), new DelegateCreate(factory.UnityEngine_AudioClip_PCMReaderCallback));
		dict.Add(typeof(UnityEngine.AudioClip.PCMSetPositionCallback), new DelegateCreate(factory.UnityEngine_AudioClip_PCMSetPositionCallback));
		dict.Add(typeof(UnityEngine.Camera.CameraCallback), new DelegateCreate(factory.UnityEngine_Camera_CameraCallback));
		dict.Add(typeof(UnityEngine.Canvas.WillRenderCanvases), new DelegateCreate(factory.UnityEngine_Canvas_WillRenderCanvases));
		// For built-in type arguments, the method name uses the C# keyword rather than the
		// framework name. UnityAction<bool> becomes UnityEngine_Events_UnityAction_bool, and
		// UnityAction<string> on the next line ends in _string.
		dict.Add(typeof(UnityEngine.Events.UnityAction<bool>), new DelegateCreate(factory.UnityEngine_Events_UnityAction_bool));
		dict.Add(typeof(UnityEngine.Events.UnityAction<string>), new DelegateCreate(factory.UnityEngine_Events_UnityAction_string));
		dict.Add(typeof(UnityEngine.RectTransform.ReapplyDrivenProperties), new DelegateCreate(factory.UnityEngine_RectTransform_ReapplyDrivenProperties));
		// When there are several generic arguments, their names are appended in declaration order.
		// UnityAction<Scene, LoadSceneMode> therefore yields the long name ending in
		// Scene_UnityEngine_SceneManagement_LoadSceneMode. The next two lines show that the
		// argument count and the argument types both change the key. UnityAction<Scene> has one
		// argument and UnityAction<Scene, Scene> has two, so all three are distinct Types.
		dict.Add(typeof(UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode>), new DelegateCreate(factory.UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode));
		dict.Add(typeof(UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene>), new DelegateCreate(factory.UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene));
		dict.Add(typeof(UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene>), new DelegateCreate(factory.UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene));
		// The next seventeen entries close ExecuteEvents.EventFunction<T> over a different handler
		// interface each, from IPointerEnterHandler through ICancelHandler. Every closed form is
		// its own Type, so each interface needs its own line here and its own factory method. A
		// handler interface that is left out has no entry in dict.
		dict.Add(typeof(UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerEnterHandler>), new DelegateCreate(factory.UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerEnterHandler));
		dict.Add(typeof(UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerExitHandler>), new DelegateCreate(factory.UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerExitHandler));
		dict.Add(typeof(UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerDownHandler>), new DelegateCreate(factory.UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerDownHandler));
		dict.Add(typeof(UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerUpHandler>), new DelegateCreate(factory.UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerUpHandler));
		dict.Add(typeof(UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerClickHandler>), new DelegateCreate(factory.UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerClickHandler));
		dict.Add(typeof(UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IInitializePotentialDragHandler>), new DelegateCreate(factory.UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IInitializePotentialDragHandler));
		dict.Add(typeof(UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IBeginDragHandler>), new DelegateCreate(factory.UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IBeginDragHandler));
		dict.Add(typeof(UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDragHandler>), new DelegateCreate(factory.UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IDragHandler));
		dict.Add(typeof(UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IEndDragHandler>), new DelegateCreate(factory.UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IEndDragHandler));
		dict.Add(typeof(UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDropHandler>), new DelegateCreate(factory.UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IDropHandler));
		dict.Add(typeof(UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IScrollHandler>), new DelegateCreate(factory.UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IScrollHandler));
		dict.Add(typeof(UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IUpdateSelectedHandler>), new DelegateCreate(factory.UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IUpdateSelectedHandler));
		dict.Add(typeof(UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ISelectHandler>), new DelegateCreate(factory.UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_ISelectHandler));
		dict.Add(typeof(UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDeselectHandler>), new DelegateCreate(factory.UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IDeselectHandler));
		dict.Add(typeof(UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IMoveHandler>), new DelegateCreate(factory.UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IMoveHandler));
		dict.Add(typeof(UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ISubmitHandler>), new DelegateCreate(factory.UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_ISubmitHandler));
		dict.Add(typeof(UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ICancelHandler>), new DelegateCreate(factory.UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_ICancelHandler));
		// A nested delegate from the UI InputField is registered with the same
		// outer-underscore-inner naming as the engine callbacks above.
		dict.Add(typeof(UnityEngine.UI.InputField.OnValidateInput), new DelegateCreate(factory.UnityEngine_UI_InputField_OnValidateInput));
		// A delegate nested in the project's LuaFramework.PanelManager is registered alongside the
		// library types. The lookup treats it no differently from any other entry.
		dict.Add(typeof(LuaFramework.PanelManager.PanelHandler), new DelegateCreate(factory.LuaFramework_PanelManager_PanelHandler));
		// Array type arguments are named with a trailing s in place of the brackets, so
		// Action<UnityEngine.Object[]> maps to System_Action_UnityEngine_Objects. Likewise, Byte[]
		// further down becomes bytes. This key is distinct from Action<System.Object> a few lines
		// below, because an array of objects and a single object are different type arguments.
		dict.Add(typeof(System.Action<UnityEngine.Object[]>), new DelegateCreate(factory.System_Action_UnityEngine_Objects));
		// The delegate nested in the base class CinemachineVirtualCameraBase and the two nested in
		// the derived CinemachineVirtualCamera are all separate Types. Each method name keeps the
		// class that actually declares the delegate.
		dict.Add(typeof(Cinemachine.CinemachineVirtualCameraBase.OnPostPipelineStageDelegate), new DelegateCreate(factory.Cinemachine_CinemachineVirtualCameraBase_OnPostPipelineStageDelegate));
		dict.Add(typeof(Cinemachine.CinemachineVirtualCamera.CreatePipelineDelegate), new DelegateCreate(factory.Cinemachine_CinemachineVirtualCamera_CreatePipelineDelegate));
		dict.Add(typeof(Cinemachine.CinemachineVirtualCamera.DestroyPipelineDelegate), new DelegateCreate(factory.Cinemachine_CinemachineVirtualCamera_DestroyPipelineDelegate));
		// This behaviour-tree handler delegate follows the same rule for nested types, so its
		// three namespace parts and two type names all appear in the method name.
		dict.Add(typeof(BehaviorDesigner.Runtime.Behavior.BehaviorHandler), new DelegateCreate(factory.BehaviorDesigner_Runtime_Behavior_BehaviorHandler));
		// System.Object and the keyword object name the same type, so this key equals
		// typeof(Action<object>), and the method name uses the keyword form, object.
		dict.Add(typeof(System.Action<System.Object>), new DelegateCreate(factory.System_Action_object));
		// Action<float> and Action<float, float> differ in arity and are separate keys. The method
		// name repeats the keyword once per argument, as in System_Action_float_float.
		dict.Add(typeof(System.Action<float>), new DelegateCreate(factory.System_Action_float));
		dict.Add(typeof(System.Action<float, float>), new DelegateCreate(factory.System_Action_float_float));
		// Value-type arguments such as Color, Vector2 and Vector3 each close Action into a
		// distinct Type. Pairing one with System.Object, as in Action<Color, object>, makes yet
		// another key, which is why the Color, Vector3 and float families each appear twice.
		dict.Add(typeof(System.Action<UnityEngine.Color>), new DelegateCreate(factory.System_Action_UnityEngine_Color));
		dict.Add(typeof(System.Action<UnityEngine.Color, System.Object>), new DelegateCreate(factory.System_Action_UnityEngine_Color_object));
		dict.Add(typeof(System.Action<UnityEngine.Vector2>), new DelegateCreate(factory.System_Action_UnityEngine_Vector2));
		dict.Add(typeof(System.Action<UnityEngine.Vector3>), new DelegateCreate(factory.System_Action_UnityEngine_Vector3));
		dict.Add(typeof(System.Action<float, System.Object>), new DelegateCreate(factory.System_Action_float_object));
		// LTEvent and LTDescr are written without a namespace, so their method names start
		// directly with the type name, as in System_Action_LTEvent and LTDescr_EaseTypeDelegate.
		dict.Add(typeof(System.Action<LTEvent>), new DelegateCreate(factory.System_Action_LTEvent));
		dict.Add(typeof(LTDescr.EaseTypeDelegate), new DelegateCreate(factory.LTDescr_EaseTypeDelegate));
		dict.Add(typeof(LTDescr.ActionMethodDelegate), new DelegateCreate(factory.LTDescr_ActionMethodDelegate));
		dict.Add(typeof(System.Action<UnityEngine.Vector3, System.Object>), new DelegateCreate(factory.System_Action_UnityEngine_Vector3_object));
		// Action<InkCanvas> and Action<InkCanvas, Brush> are separate keys. Each argument's full
		// namespace is kept in the method name, which is why Es_InkPainter appears twice in the
		// second name.
		dict.Add(typeof(System.Action<Es.InkPainter.InkCanvas>), new DelegateCreate(factory.System_Action_Es_InkPainter_InkCanvas));
		dict.Add(typeof(System.Action<Es.InkPainter.InkCanvas, Es.InkPainter.Brush>), new DelegateCreate(factory.System_Action_Es_InkPainter_InkCanvas_Es_InkPainter_Brush));
		// This is the only Func in the list, so its delegate returns a value. System.Boolean is
		// written as bool in the method name, and the nested PaintSet keeps its outer class,
		// giving Es_InkPainter_InkCanvas_PaintSet_bool.
		dict.Add(typeof(System.Func<Es.InkPainter.InkCanvas.PaintSet, System.Boolean>), new DelegateCreate(factory.System_Func_Es_InkPainter_InkCanvas_PaintSet_bool));
		// String and Int32 are resolved through the using System directive and are the same types
		// as string and int, so the method names use the keywords. Adding Byte[] as a third
		// argument on the next line makes a different Type, named with the suffix
		// string_int_bytes.
		dict.Add(typeof(System.Action<String, Int32>), new DelegateCreate(factory.System_Action_string_int));
		dict.Add(typeof(System.Action<String, Int32, Byte[]>), new DelegateCreate(factory.System_Action_string_int_bytes));
		dict.Add(typeof(System.Action<String, String>), new DelegateCreate(factory.System_Action_string_string));
		// Eight delegates nested in UniWebView follow, one per callback. Each is a distinct nested
		// Type, so none of them shares an entry even where two might have the same parameter list.
		dict.Add(typeof(UniWebView.PageStartedDelegate), new DelegateCreate(factory.UniWebView_PageStartedDelegate));
		dict.Add(typeof(UniWebView.PageFinishedDelegate), new DelegateCreate(factory.UniWebView_PageFinishedDelegate));
		dict.Add(typeof(UniWebView.PageErrorReceivedDelegate), new DelegateCreate(factory.UniWebView_PageErrorReceivedDelegate));
		dict.Add(typeof(UniWebView.MessageReceivedDelegate), new DelegateCreate(factory.UniWebView_MessageReceivedDelegate));
		dict.Add(typeof(UniWebView.ShouldCloseDelegate), new DelegateCreate(factory.UniWebView_ShouldCloseDelegate));
		dict.Add(typeof(UniWebView.KeyCodeReceivedDelegate), new DelegateCreate(factory.UniWebView_KeyCodeReceivedDelegate));
		dict.Add(typeof(UniWebView.OrientationChangedDelegate), new DelegateCreate(factory.UniWebView_OrientationChangedDelegate));
		dict.Add(typeof(UniWebView.OnWebContentProcessTerminatedDelegate), new DelegateCreate(factory.UniWebView_OnWebContentProcessTerminatedDelegate));
		// This callback delegate is a closed Action over a payload type from the same web-view
		// library, rather than a nested delegate. Its name follows the generic-argument rule.
		dict.Add(typeof(System.Action<UniWebViewNativeResultPayload>), new DelegateCreate(factory.System_Action_UniWebViewNativeResultPayload));
		// Action<string> is a different Type from UnityAction<string>, registered near the top,
		// even though both take a single string. Code that holds one cannot use the other's entry,
		// so both lines are kept.
		dict.Add(typeof(System.Action<string>), new DelegateCreate(factory.System_Action_string));
		// The last three entries close UnityAction over an event-data class, a 2D collider and
		// int. Each closed form is one more distinct key.
		dict.Add(typeof(UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData>), new DelegateCreate(factory.UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData));
		dict.Add(typeof(UnityEngine.Events.UnityAction<UnityEngine.Collider2D>), new DelegateCreate(factory.UnityEngine_Events_UnityAction_UnityEngine_Collider2D));
		dict.Add(typeof(UnityEngine.Events.UnityAction<int>), new DelegateCreate(factory.UnityEngine_Events_UnityAction_int));
		// The same creation methods as in dict are now passed as method groups to the generic
		// class DelegateTraits<T>. Every closed generic class has its own static members, so each
		// Init call below writes to a separate slot that is chosen by T at compile time, not by a
		// Type value at run time. T must be exactly the delegate type that the method is meant
		// for.
		DelegateTraits<System.Action>.Init(factory.System_Action);
		DelegateTraits<UnityEngine.Events.UnityAction>.Init(factory.UnityEngine_Events_UnityAction);
		DelegateTraits<UnityEngine.Application.LowMemoryCallback>.Init(factory.UnityEngine_Application_LowMemoryCallback);
		DelegateTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Init(factory.UnityEngine_Application_AdvertisingIdentifierCallback);
		DelegateTraits<UnityEngine.Application.LogCallback>.Init(factory.UnityEngine_Application_LogCallback);
		DelegateTraits<System.Action<UnityEngine.AsyncOperation>>.Init(factory.System_Action_UnityEngine_AsyncOperation);
		DelegateTraits<UnityEngine.AudioClip.PCMReaderCallback>.Init(factory.UnityEngine_AudioClip_PCMReaderCallback);
		DelegateTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Init(factory.UnityEngine_AudioClip_PCMSetPositionCallback);
		DelegateTraits<UnityEngine.Camera.CameraCallback>.Init(factory.UnityEngine_Camera_CameraCallback);
		DelegateTraits<UnityEngine.Canvas.WillRenderCanvases>.Init(factory.UnityEngine_Canvas_WillRenderCanvases);
		DelegateTraits<UnityEngine.Events.UnityAction<bool>>.Init(factory.UnityEngine_Events_UnityAction_bool);
		DelegateTraits<UnityEngine.Events.UnityAction<string>>.Init(factory.UnityEngine_Events_UnityAction_string);
		DelegateTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Init(factory.UnityEngine_RectTransform_ReapplyDrivenProperties);
		DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode>>.Init(factory.UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode);
		DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene>>.Init(factory.UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene);
		DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene>>.Init(factory.UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene);
		// The EventFunction block repeats the seventeen handler interfaces, in the same order as
		// the dict block, so the two lists can be compared line by line when a handler type is
		// added or removed.
		DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerEnterHandler>>.Init(factory.UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerEnterHandler);
		DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerExitHandler>>.Init(factory.UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerExitHandler);
		DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerDownHandler>>.Init(factory.UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerDownHandler);
		DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerUpHandler>>.Init(factory.UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerUpHandler);
		DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerClickHandler>>.Init(factory.UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerClickHandler);
		DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IInitializePotentialDragHandler>>.Init(factory.UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IInitializePotentialDragHandler);
		DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IBeginDragHandler>>.Init(factory.UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IBeginDragHandler);
		DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDragHandler>>.Init(factory.UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IDragHandler);
		DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IEndDragHandler>>.Init(factory.UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IEndDragHandler);
		DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDropHandler>>.Init(factory.UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IDropHandler);
		DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IScrollHandler>>.Init(factory.UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IScrollHandler);
		DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IUpdateSelectedHandler>>.Init(factory.UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IUpdateSelectedHandler);
		DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ISelectHandler>>.Init(factory.UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_ISelectHandler);
		DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDeselectHandler>>.Init(factory.UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IDeselectHandler);
		DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IMoveHandler>>.Init(factory.UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IMoveHandler);
		DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ISubmitHandler>>.Init(factory.UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_ISubmitHandler);
		DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ICancelHandler>>.Init(factory.UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_ICancelHandler);
		DelegateTraits<UnityEngine.UI.InputField.OnValidateInput>.Init(factory.UnityEngine_UI_InputField_OnValidateInput);
		// The panel delegate and the library delegates that follow keep the same relative order as
		// in dict. This lets each DelegateTraits line sit at the same offset from the start of its
		// block as its dict line.
		DelegateTraits<LuaFramework.PanelManager.PanelHandler>.Init(factory.LuaFramework_PanelManager_PanelHandler);
		DelegateTraits<System.Action<UnityEngine.Object[]>>.Init(factory.System_Action_UnityEngine_Objects);
		DelegateTraits<Cinemachine.CinemachineVirtualCameraBase.OnPostPipelineStageDelegate>.Init(factory.Cinemachine_CinemachineVirtualCameraBase_OnPostPipelineStageDelegate);
		DelegateTraits<Cinemachine.CinemachineVirtualCamera.CreatePipelineDelegate>.Init(factory.Cinemachine_CinemachineVirtualCamera_CreatePipelineDelegate);
		DelegateTraits<Cinemachine.CinemachineVirtualCamera.DestroyPipelineDelegate>.Init(factory.Cinemachine_CinemachineVirtualCamera_DestroyPipelineDelegate);
		DelegateTraits<BehaviorDesigner.Runtime.Behavior.BehaviorHandler>.Init(factory.BehaviorDesigner_Runtime_Behavior_BehaviorHandler);
		DelegateTraits<System.Action<System.Object>>.Init(factory.System_Action_object);
		DelegateTraits<System.Action<float>>.Init(factory.System_Action_float);
		DelegateTraits<System.Action<float, float>>.Init(factory.System_Action_float_float);
		DelegateTraits<System.Action<UnityEngine.Color>>.Init(factory.System_Action_UnityEngine_Color);
		DelegateTraits<System.Action<UnityEngine.Color, System.Object>>.Init(factory.System_Action_UnityEngine_Color_object);
		DelegateTraits<System.Action<UnityEngine.Vector2>>.Init(factory.System_Action_UnityEngine_Vector2);
		DelegateTraits<System.Action<UnityEngine.Vector3>>.Init(factory.System_Action_UnityEngine_Vector3);
		DelegateTraits<System.Action<float, System.Object>>.Init(factory.System_Action_float_object);
		DelegateTraits<System.Action<LTEvent>>.Init(factory.System_Action_LTEvent);
		DelegateTraits<LTDescr.EaseTypeDelegate>.Init(factory.LTDescr_EaseTypeDelegate);
		DelegateTraits<LTDescr.ActionMethodDelegate>.Init(factory.LTDescr_ActionMethodDelegate);
		DelegateTraits<System.Action<UnityEngine.Vector3, System.Object>>.Init(factory.System_Action_UnityEngine_Vector3_object);
		DelegateTraits<System.Action<Es.InkPainter.InkCanvas>>.Init(factory.System_Action_Es_InkPainter_InkCanvas);
		DelegateTraits<System.Action<Es.InkPainter.InkCanvas, Es.InkPainter.Brush>>.Init(factory.System_Action_Es_InkPainter_InkCanvas_Es_InkPainter_Brush);
		// The Func entry takes the same creation method as its dict entry. Closing DelegateTraits
		// over Func<PaintSet, bool> gives it a slot of its own, apart from every Action-based
		// slot.
		DelegateTraits<System.Func<Es.InkPainter.InkCanvas.PaintSet, System.Boolean>>.Init(factory.System_Func_Es_InkPainter_InkCanvas_PaintSet_bool);
		DelegateTraits<System.Action<String, Int32>>.Init(factory.System_Action_string_int);
		DelegateTraits<System.Action<String, Int32, Byte[]>>.Init(factory.System_Action_string_int_bytes);
		DelegateTraits<System.Action<String, String>>.Init(factory.System_Action_string_string);
		DelegateTraits<UniWebView.PageStartedDelegate>.Init(factory.UniWebView_PageStartedDelegate);
		DelegateTraits<UniWebView.PageFinishedDelegate>.Init(factory.UniWebView_PageFinishedDelegate);
		DelegateTraits<UniWebView.PageErrorReceivedDelegate>.Init(factory.UniWebView_PageErrorReceivedDelegate);
		DelegateTraits<UniWebView.MessageReceivedDelegate>.Init(factory.UniWebView_MessageReceivedDelegate);
		DelegateTraits<UniWebView.ShouldCloseDelegate>.Init(factory.UniWebView_ShouldCloseDelegate);
		DelegateTraits<UniWebView.KeyCodeReceivedDelegate>.Init(factory.UniWebView_KeyCodeReceivedDelegate);
		DelegateTraits<UniWebView.OrientationChangedDelegate>.Init(factory.UniWebView_OrientationChangedDelegate);
		DelegateTraits<UniWebView.OnWebContentProcessTerminatedDelegate>.Init(factory.UniWebView_OnWebContentProcessTerminatedDelegate);
		DelegateTraits<System.Action<UniWebViewNativeResultPayload>>.Init(factory.System_Action_UniWebViewNativeResultPayload);
		// Here as in dict, Action<string> and UnityAction<string> are two closed generic classes
		// with separate static state. Initialising one does not initialise the other.
		DelegateTraits<System.Action<string>>.Init(factory.System_Action_string);
		DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData>>.Init(factory.UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData);
		DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.Collider2D>>.Init(factory.UnityEngine_Events_UnityAction_UnityEngine_Collider2D);
		DelegateTraits<UnityEngine.Events.UnityAction<int>>.Init(factory.UnityEngine_Events_UnityAction_int);
		// The third block hands TypeTraits<T> the Check_ method for each type, named with a Check_
		// prefix on the same name as the creation method. The per-T static rule holds here too.
		// Each Check_ method must be convertible to the parameter type that Init expects, so a
		// signature mismatch is caught when the code compiles.
		TypeTraits<System.Action>.Init(factory.Check_System_Action);
		TypeTraits<UnityEngine.Events.UnityAction>.Init(factory.Check_UnityEngine_Events_UnityAction);
		TypeTraits<UnityEngine.Application.LowMemoryCallback>.Init(factory.Check_UnityEngine_Application_LowMemoryCallback);
		TypeTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Init(factory.Check_UnityEngine_Application_AdvertisingIdentifierCallback);
		TypeTraits<UnityEngine.Application.LogCallback>.Init(factory.Check_UnityEngine_Application_LogCallback);
		TypeTraits<System.Action<UnityEngine.AsyncOperation>>.Init(factory.Check_System_Action_UnityEngine_AsyncOperation);
		TypeTraits<UnityEngine.AudioClip.PCMReaderCallback>.Init(factory.Check_UnityEngine_AudioClip_PCMReaderCallback);
		TypeTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Init(factory.Check_UnityEngine_AudioClip_PCMSetPositionCallback);
		TypeTraits<UnityEngine.Camera.CameraCallback>.Init(factory.Check_UnityEngine_Camera_CameraCallback);
		TypeTraits<UnityEngine.Canvas.WillRenderCanvases>.Init(factory.Check_UnityEngine_Canvas_WillRenderCanvases);
		TypeTraits<UnityEngine.Events.UnityAction<bool>>.Init(factory.Check_UnityEngine_Events_UnityAction_bool);
		TypeTraits<UnityEngine.Events.UnityAction<string>>.Init(factory.Check_UnityEngine_Events_UnityAction_string);
		TypeTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Init(factory.Check_UnityEngine_RectTransform_ReapplyDrivenProperties);
		TypeTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode>>.Init(factory.Check_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode);
		TypeTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene>>.Init(factory.Check_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene);
		TypeTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene>>.Init(factory.Check_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene);
		// The seventeen EventFunction check methods follow in the same interface order as above,
		// from pointer enter down to cancel.
		TypeTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerEnterHandler>>.Init(factory.Check_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerEnterHandler);
		TypeTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerExitHandler>>.Init(factory.Check_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerExitHandler);
		TypeTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerDownHandler>>.Init(factory.Check_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerDownHandler);
		TypeTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerUpHandler>>.Init(factory.Check_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerUpHandler);
		TypeTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerClickHandler>>.Init(factory.Check_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerClickHandler);
		TypeTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IInitializePotentialDragHandler>>.Init(factory.Check_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IInitializePotentialDragHandler);
		TypeTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IBeginDragHandler>>.Init(factory.Check_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IBeginDragHandler);
		TypeTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDragHandler>>.Init(factory.Check_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IDragHandler);
		TypeTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IEndDragHandler>>.Init(factory.Check_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IEndDragHandler);
		TypeTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDropHandler>>.Init(factory.Check_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IDropHandler);
		TypeTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IScrollHandler>>.Init(factory.Check_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IScrollHandler);
		TypeTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IUpdateSelectedHandler>>.Init(factory.Check_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IUpdateSelectedHandler);
		TypeTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ISelectHandler>>.Init(factory.Check_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_ISelectHandler);
		TypeTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDeselectHandler>>.Init(factory.Check_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IDeselectHandler);
		TypeTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IMoveHandler>>.Init(factory.Check_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IMoveHandler);
		TypeTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ISubmitHandler>>.Init(factory.Check_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_ISubmitHandler);
		TypeTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ICancelHandler>>.Init(factory.Check_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_ICancelHandler);
		TypeTraits<UnityEngine.UI.InputField.OnValidateInput>.Init(factory.Check_UnityEngine_UI_InputField_OnValidateInput);
		// The project's panel delegate gets its check method here, keeping the same position
		// relative to the library types as in the earlier blocks.
		TypeTraits<LuaFramework.PanelManager.PanelHandler>.Init(factory.Check_LuaFramework_PanelManager_PanelHandler);
		TypeTraits<System.Action<UnityEngine.Object[]>>.Init(factory.Check_System_Action_UnityEngine_Objects);
		TypeTraits<Cinemachine.CinemachineVirtualCameraBase.OnPostPipelineStageDelegate>.Init(factory.Check_Cinemachine_CinemachineVirtualCameraBase_OnPostPipelineStageDelegate);
		TypeTraits<Cinemachine.CinemachineVirtualCamera.CreatePipelineDelegate>.Init(factory.Check_Cinemachine_CinemachineVirtualCamera_CreatePipelineDelegate);
		TypeTraits<Cinemachine.CinemachineVirtualCamera.DestroyPipelineDelegate>.Init(factory.Check_Cinemachine_CinemachineVirtualCamera_DestroyPipelineDelegate);
		TypeTraits<BehaviorDesigner.Runtime.Behavior.BehaviorHandler>.Init(factory.Check_BehaviorDesigner_Runtime_Behavior_BehaviorHandler);
		TypeTraits<System.Action<System.Object>>.Init(factory.Check_System_Action_object);
		TypeTraits<System.Action<float>>.Init(factory.Check_System_Action_float);
		TypeTraits<System.Action<float, float>>.Init(factory.Check_System_Action_float_float);
		TypeTraits<System.Action<UnityEngine.Color>>.Init(factory.Check_System_Action_UnityEngine_Color);
		TypeTraits<System.Action<UnityEngine.Color, System.Object>>.Init(factory.Check_System_Action_UnityEngine_Color_object);
		TypeTraits<System.Action<UnityEngine.Vector2>>.Init(factory.Check_System_Action_UnityEngine_Vector2);
		TypeTraits<System.Action<UnityEngine.Vector3>>.Init(factory.Check_System_Action_UnityEngine_Vector3);
		TypeTraits<System.Action<float, System.Object>>.Init(factory.Check_System_Action_float_object);
		TypeTraits<System.Action<LTEvent>>.Init(factory.Check_System_Action_LTEvent);
		TypeTraits<LTDescr.EaseTypeDelegate>.Init(factory.Check_LTDescr_EaseTypeDelegate);
		TypeTraits<LTDescr.ActionMethodDelegate>.Init(factory.Check_LTDescr_ActionMethodDelegate);
		TypeTraits<System.Action<UnityEngine.Vector3, System.Object>>.Init(factory.Check_System_Action_UnityEngine_Vector3_object);
		TypeTraits<System.Action<Es.InkPainter.InkCanvas>>.Init(factory.Check_System_Action_Es_InkPainter_InkCanvas);
		TypeTraits<System.Action<Es.InkPainter.InkCanvas, Es.InkPainter.Brush>>.Init(factory.Check_System_Action_Es_InkPainter_InkCanvas_Es_InkPainter_Brush);
		// The Func check method follows the same naming as the others: Check_ plus the full
		// encoded type name, with bool for the return type argument.
		TypeTraits<System.Func<Es.InkPainter.InkCanvas.PaintSet, System.Boolean>>.Init(factory.Check_System_Func_Es_InkPainter_InkCanvas_PaintSet_bool);
		TypeTraits<System.Action<String, Int32>>.Init(factory.Check_System_Action_string_int);
		TypeTraits<System.Action<String, Int32, Byte[]>>.Init(factory.Check_System_Action_string_int_bytes);
		TypeTraits<System.Action<String, String>>.Init(factory.Check_System_Action_string_string);
		TypeTraits<UniWebView.PageStartedDelegate>.Init(factory.Check_UniWebView_PageStartedDelegate);
		TypeTraits<UniWebView.PageFinishedDelegate>.Init(factory.Check_UniWebView_PageFinishedDelegate);
		TypeTraits<UniWebView.PageErrorReceivedDelegate>.Init(factory.Check_UniWebView_PageErrorReceivedDelegate);
		TypeTraits<UniWebView.MessageReceivedDelegate>.Init(factory.Check_UniWebView_MessageReceivedDelegate);
		TypeTraits<UniWebView.ShouldCloseDelegate>.Init(factory.Check_UniWebView_ShouldCloseDelegate);
		TypeTraits<UniWebView.KeyCodeReceivedDelegate>.Init(factory.Check_UniWebView_KeyCodeReceivedDelegate);
		TypeTraits<UniWebView.OrientationChangedDelegate>.Init(factory.Check_UniWebView_OrientationChangedDelegate);
		TypeTraits<UniWebView.OnWebContentProcessTerminatedDelegate>.Init(factory.Check_UniWebView_OnWebContentProcessTerminatedDelegate);
		TypeTraits<System.Action<UniWebViewNativeResultPayload>>.Init(factory.Check_System_Action_UniWebViewNativeResultPayload);
		// This is the check for Action<string>. It is separate from the check for
		// UnityAction<string>, registered near the top of this block.
		TypeTraits<System.Action<string>>.Init(factory.Check_System_Action_string);
		TypeTraits<UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData>>.Init(factory.Check_UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData);
		TypeTraits<UnityEngine.Events.UnityAction<UnityEngine.Collider2D>>.Init(factory.Check_UnityEngine_Events_UnityAction_UnityEngine_Collider2D);
		TypeTraits<UnityEngine.Events.UnityAction<int>>.Init(factory.Check_UnityEngine_Events_UnityAction_int);
		// The last block assigns the Push_ method for each type to StackTraits<T>.Push. Unlike the
		// Init calls, this is a plain assignment rather than +=, so each call leaves the member
		// set to exactly this method, and a repeat Register sets it again to the same one. The
		// method name is the creation-method name with a Push_ prefix.
		StackTraits<System.Action>.Push = factory.Push_System_Action;
		StackTraits<UnityEngine.Events.UnityAction>.Push = factory.Push_UnityEngine_Events_UnityAction;
		StackTraits<UnityEngine.Application.LowMemoryCallback>.Push = factory.Push_UnityEngine_Application_LowMemoryCallback;
		StackTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Push = factory.Push_UnityEngine_Application_AdvertisingIdentifierCallback;
		StackTraits<UnityEngine.Application.LogCallback>.Push = factory.Push_UnityEngine_Application_LogCallback;
		StackTraits<System.Action<UnityEngine.AsyncOperation>>.Push = factory.Push_System_Action_UnityEngine_AsyncOperation;
		StackTraits<UnityEngine.AudioClip.PCMReaderCallback>.Push = factory.Push_UnityEngine_AudioClip_PCMReaderCallback;
		StackTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Push = factory.Push_UnityEngine_AudioClip_PCMSetPositionCallback;
		StackTraits<UnityEngine.Camera.CameraCallback>.Push = factory.Push_UnityEngine_Camera_CameraCallback;
		StackTraits<UnityEngine.Canvas.WillRenderCanvases>.Push = factory.Push_UnityEngine_Canvas_WillRenderCanvases;
		StackTraits<UnityEngine.Events.UnityAction<bool>>.Push = factory.Push_UnityEngine_Events_UnityAction_bool;
		StackTraits<UnityEngine.Events.UnityAction<string>>.Push = factory.Push_UnityEngine_Events_UnityAction_string;
		StackTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Push = factory.Push_UnityEngine_RectTransform_ReapplyDrivenProperties;
		StackTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode>>.Push = factory.Push_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode;
		StackTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene>>.Push = factory.Push_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene;
		StackTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene>>.Push = factory.Push_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene;
		// The EventFunction Push methods appear in the same seventeen-interface order as in the
		// three earlier blocks.
		StackTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerEnterHandler>>.Push = factory.Push_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerEnterHandler;
		StackTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerExitHandler>>.Push = factory.Push_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerExitHandler;
		StackTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerDownHandler>>.Push = factory.Push_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerDownHandler;
		StackTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerUpHandler>>.Push = factory.Push_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerUpHandler;
		StackTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerClickHandler>>.Push = factory.Push_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerClickHandler;
		StackTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IInitializePotentialDragHandler>>.Push = factory.Push_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IInitializePotentialDragHandler;
		StackTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IBeginDragHandler>>.Push = factory.Push_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IBeginDragHandler;
		StackTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDragHandler>>.Push = factory.Push_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IDragHandler;
		StackTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IEndDragHandler>>.Push = factory.Push_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IEndDragHandler;
		StackTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDropHandler>>.Push = factory.Push_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IDropHandler;
		StackTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IScrollHandler>>.Push = factory.Push_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IScrollHandler;
		StackTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IUpdateSelectedHandler>>.Push = factory.Push_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IUpdateSelectedHandler;
		StackTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ISelectHandler>>.Push = factory.Push_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_ISelectHandler;
		StackTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDeselectHandler>>.Push = factory.Push_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IDeselectHandler;
		StackTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IMoveHandler>>.Push = factory.Push_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IMoveHandler;
		StackTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ISubmitHandler>>.Push = factory.Push_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_ISubmitHandler;
		StackTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ICancelHandler>>.Push = factory.Push_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_ICancelHandler;
		StackTraits<UnityEngine.UI.InputField.OnValidateInput>.Push = factory.Push_UnityEngine_UI_InputField_OnValidateInput;
		// The panel, array, camera and behaviour-tree delegates follow, mirroring their positions
		// in the dict, DelegateTraits and TypeTraits blocks.
		StackTraits<LuaFramework.PanelManager.PanelHandler>.Push = factory.Push_LuaFramework_PanelManager_PanelHandler;
		StackTraits<System.Action<UnityEngine.Object[]>>.Push = factory.Push_System_Action_UnityEngine_Objects;
		StackTraits<Cinemachine.CinemachineVirtualCameraBase.OnPostPipelineStageDelegate>.Push = factory.Push_Cinemachine_CinemachineVirtualCameraBase_OnPostPipelineStageDelegate;
		StackTraits<Cinemachine.CinemachineVirtualCamera.CreatePipelineDelegate>.Push = factory.Push_Cinemachine_CinemachineVirtualCamera_CreatePipelineDelegate;
		StackTraits<Cinemachine.CinemachineVirtualCamera.DestroyPipelineDelegate>.Push = factory.Push_Cinemachine_CinemachineVirtualCamera_DestroyPipelineDelegate;
		StackTraits<BehaviorDesigner.Runtime.Behavior.BehaviorHandler>.Push = factory.Push_BehaviorDesigner_Runtime_Behavior_BehaviorHandler;
		StackTraits<System.Action<System.Object>>.Push = factory.Push_System_Action_object;
		StackTraits<System.Action<float>>.Push = factory.Push_System_Action_float;
		StackTraits<System.Action<float, float>>.Push = factory.Push_System_Action_float_float;
		StackTraits<System.Action<UnityEngine.Color>>.Push = factory.Push_System_Action_UnityEngine_Color;
		StackTraits<System.Action<UnityEngine.Color, System.Object>>.Push = factory.Push_System_Action_UnityEngine_Color_object;
		StackTraits<System.Action<UnityEngine.Vector2>>.Push = factory.Push_System_Action_UnityEngine_Vector2;
		StackTraits<System.Action<UnityEngine.Vector3>>.Push = factory.Push_System_Action_UnityEngine_Vector3;
		StackTraits<System.Action<float, System.Object>>.Push = factory.Push_System_Action_float_object;
		StackTraits<System.Action<LTEvent>>.Push = factory.Push_System_Action_LTEvent;
		StackTraits<LTDescr.EaseTypeDelegate>.Push = factory.Push_LTDescr_EaseTypeDelegate;
		StackTraits<LTDescr.ActionMethodDelegate>.Push = factory.Push_LTDescr_ActionMethodDelegate;
		StackTraits<System.Action<UnityEngine.Vector3, System.Object>>.Push = factory.Push_System_Action_UnityEngine_Vector3_object;
		StackTraits<System.Action<Es.InkPainter.InkCanvas>>.Push = factory.Push_System_Action_Es_InkPainter_InkCanvas;
		StackTraits<System.Action<Es.InkPainter.InkCanvas, Es.InkPainter.Brush>>.Push = factory.Push_System_Action_Es_InkPainter_InkCanvas_Es_InkPainter_Brush;
		// The Func gets its Push method like every Action. The closed type Func<PaintSet, bool>
		// picks the StackTraits slot, so this assignment touches no other delegate type.
		StackTraits<System.Func<Es.InkPainter.InkCanvas.PaintSet, System.Boolean>>.Push = factory.Push_System_Func_Es_InkPainter_InkCanvas_PaintSet_bool;
		StackTraits<System.Action<String, Int32>>.Push = factory.Push_System_Action_string_int;
		StackTraits<System.Action<String, Int32, Byte[]>>.Push = factory.Push_System_Action_string_int_bytes;
		StackTraits<System.Action<String, String>>.Push = factory.Push_System_Action_string_string;
		StackTraits<UniWebView.PageStartedDelegate>.Push = factory.Push_UniWebView_PageStartedDelegate;
		StackTraits<UniWebView.PageFinishedDelegate>.Push = factory.Push_UniWebView_PageFinishedDelegate;
		StackTraits<UniWebView.PageErrorReceivedDelegate>.Push = factory.Push_UniWebView_PageErrorReceivedDelegate;
		StackTraits<UniWebView.MessageReceivedDelegate>.Push = factory.Push_UniWebView_MessageReceivedDelegate;
		StackTraits<UniWebView.ShouldCloseDelegate>.Push = factory.Push_UniWebView_ShouldCloseDelegate;
		StackTraits<UniWebView.KeyCodeReceivedDelegate>.Push = factory.Push_UniWebView_KeyCodeReceivedDelegate;
		StackTraits<UniWebView.OrientationChangedDelegate>.Push = factory.Push_UniWebView_OrientationChangedDelegate;
		StackTraits<UniWebView.OnWebContentProcessTerminatedDelegate>.Push = factory.Push_UniWebView_OnWebContentProcessTerminatedDelegate;
		StackTraits<System.Action<UniWebViewNativeResultPayload>>.Push = factory.Push_System_Action_UniWebViewNativeResultPayload;
		StackTraits<System.Action<string>>.Push = factory.Push_System_Action_string;
		StackTraits<UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData>>.Push = factory.Push_UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData;
		StackTraits<UnityEngine.Events.UnityAction<UnityEngine.Collider2D>>.Push = factory.Push_UnityEngine_Events_UnityAction_UnityEngine_Collider2D;
		// This final assignment closes the fourth block. With it, each of the 71 types has one
		// entry in dict and one member set in each of DelegateTraits, TypeTraits and StackTraits.
		StackTraits<UnityEngine.Events.UnityAction<int>>.Push = factory.Push_UnityEngine_Events_UnityAction_int;
    }
}
