/*
 * Wraps Lua functions as typed .NET delegates so Lua code can be handed to Unity, UI, camera,
 * tweening, painting and web-view callbacks. Each supported delegate type has three matching
 * instance methods. The first turns a LuaFunction, with an optional LuaTable as self, into a
 * delegate of that type through the generic Create. The second asks TypeChecker whether the Lua
 * stack value at a position fits that type. The third pushes an existing delegate onto the Lua
 * stack through ToLua.Push. Create uses expression trees to build one factory per delegate type,
 * compiles it and caches it in makers, so later wraps of the same type only allocate a LuaDelegate
 * and a closure.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using LuaInterface;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using BehaviorDesigner.Runtime;
using Cinemachine;
using Es.InkPainter;

public partial class DelegateFactory
{
    private static System.Action actionCallback;
    private static UnityEngine.Events.UnityAction unityActionCallback;
    private static UnityEngine.Application.LowMemoryCallback lowMemoryCallback;
    private static UnityEngine.Application.AdvertisingIdentifierCallback advertisingIdentifierCallback;
    private static UnityEngine.Application.LogCallback logCallback;
    private static System.Action<UnityEngine.AsyncOperation> asyncOperationAction;
    private static UnityEngine.AudioClip.PCMReaderCallback pcmReaderCallback;
    private static UnityEngine.AudioClip.PCMSetPositionCallback pcmSetPositionCallback;
    private static UnityEngine.Camera.CameraCallback cameraCallback;
    private static UnityEngine.Canvas.WillRenderCanvases willRenderCanvases;
    private static UnityEngine.Events.UnityAction<bool> boolUnityAction;
    private static UnityEngine.Events.UnityAction<string> stringUnityAction;
    private static UnityEngine.RectTransform.ReapplyDrivenProperties reapplyDrivenProperties;
    private static UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode> sceneLoadModeAction;
    private static UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene> sceneAction;
    private static UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene> sceneChangedAction;
    private static UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerEnterHandler> pointerEnterFunction;
    private static UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerExitHandler> pointerExitFunction;
    private static UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerDownHandler> pointerDownFunction;
    private static UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerUpHandler> pointerUpFunction;
    private static UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerClickHandler> pointerClickFunction;
    private static UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IInitializePotentialDragHandler> initializePotentialDragFunction;
    private static UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IBeginDragHandler> beginDragFunction;
    private static UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDragHandler> dragFunction;
    private static UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IEndDragHandler> endDragFunction;
    private static UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDropHandler> dropFunction;
    private static UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IScrollHandler> scrollFunction;
    private static UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IUpdateSelectedHandler> updateSelectedFunction;
    private static UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ISelectHandler> selectFunction;
    private static UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDeselectHandler> deselectFunction;
    private static UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IMoveHandler> moveFunction;
    private static UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ISubmitHandler> submitFunction;
    private static UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ICancelHandler> cancelFunction;
    private static UnityEngine.UI.InputField.OnValidateInput onValidateInput;
    private static LuaFramework.PanelManager.PanelHandler panelHandler;
    private static System.Action<UnityEngine.Object[]> objectArrayAction;
    private static Cinemachine.CinemachineVirtualCameraBase.OnPostPipelineStageDelegate onPostPipelineStage;
    private static Cinemachine.CinemachineVirtualCamera.CreatePipelineDelegate createPipeline;
    private static Cinemachine.CinemachineVirtualCamera.DestroyPipelineDelegate destroyPipeline;
    private static BehaviorDesigner.Runtime.Behavior.BehaviorHandler behaviorHandler;
    private static System.Action<object> objectAction;
    private static System.Action<float> floatAction;
    private static System.Action<float, float> floatFloatAction;
    private static System.Action<UnityEngine.Color> colorAction;
    private static System.Action<UnityEngine.Color, object> colorObjectAction;
    private static System.Action<UnityEngine.Vector2> vector2Action;
    private static System.Action<UnityEngine.Vector3> vector3Action;
    private static System.Action<float, object> floatObjectAction;
    private static System.Action<LTEvent> ltEventAction;
    private static LTDescr.EaseTypeDelegate easeTypeDelegate;
    private static LTDescr.ActionMethodDelegate actionMethodDelegate;
    private static System.Action<UnityEngine.Vector3, object> vector3ObjectAction;
    private static System.Action<Es.InkPainter.InkCanvas> inkCanvasAction;
    private static System.Action<Es.InkPainter.InkCanvas, Es.InkPainter.Brush> inkCanvasBrushAction;
    private static System.Func<Es.InkPainter.InkCanvas.PaintSet, bool> paintSetFilter;
    private static System.Action<string, int> stringIntAction;
    private static System.Action<string, int, byte[]> stringIntBytesAction;
    private static System.Action<string, string> stringStringAction;
    private static UniWebView.PageStartedDelegate pageStarted;
    private static UniWebView.PageFinishedDelegate pageFinished;
    private static UniWebView.PageErrorReceivedDelegate pageErrorReceived;
    private static UniWebView.MessageReceivedDelegate messageReceived;
    private static UniWebView.ShouldCloseDelegate shouldClose;
    private static UniWebView.KeyCodeReceivedDelegate keyCodeReceived;
    private static UniWebView.OrientationChangedDelegate orientationChanged;
    private static UniWebView.OnWebContentProcessTerminatedDelegate webContentProcessTerminated;
    private static System.Action<UniWebViewNativeResultPayload> nativeResultAction;
    private static System.Action<string> stringAction;
    private static UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData> baseEventDataAction;
    private static UnityEngine.Events.UnityAction<UnityEngine.Collider2D> collider2DAction;
    private static UnityEngine.Events.UnityAction<int> intUnityAction;
    /// <summary>
    /// Parameterless constructor, used by the static factory field below; the class has no instance
    /// fields for it to set up.
    /// </summary>
    public DelegateFactory() { }
    /// <summary>
    /// Entry point with no work of its own: calling Init is exactly the same as calling Register.
    /// </summary>
    public static void Init()
    {
        DelegateFactory.Register();
    }

    /// <summary>
    /// Common shape of every wrapping method below: the Lua function, the table that may be bound
    /// as self, and flag, which decides whether that table is actually passed on. Each wrapper
    /// returns a concrete delegate type, and method-group conversion still lets it fit this
    /// Delegate-returning signature because every delegate type is a reference type deriving from
    /// Delegate.
    /// </summary>
    public delegate Delegate DelegateCreate(LuaFunction func, LuaTable self, bool flag);

    /// <summary>
    /// Keyed by delegate Type, and each value turns a Lua function into a delegate of that key
    /// type. Being public and static, one table is shared process-wide; Dictionary.Add throws on a
    /// duplicate key, while the indexer silently replaces the earlier creator.
    /// </summary>
    public static Dictionary<Type, DelegateCreate> dict = new Dictionary<Type, DelegateCreate>();
    /// <summary>
    /// A single shared receiver, needed because the wrapping, Check_ and Push_ methods are instance
    /// methods; since every field is static, one instance serves all calls.
    /// </summary>
    static DelegateFactory factory = new DelegateFactory();
    /// <summary>
    /// Cache of compiled factories. Each value is really a Func&lt;LuaDelegate, T&gt; for its key
    /// T, stored as plain Delegate so one dictionary can hold every type, and Create casts it back.
    /// Entries are added on first use of a type and are never removed.
    /// </summary>
    static readonly Dictionary<Type, Delegate> makers = new Dictionary<Type, Delegate>();

    /// <summary>
    /// A delegate of type T whose call passes its arguments (after self, when flag is set) to the Lua
    /// function and hands back the function's first result. A null function gives null.
    /// </summary>
    static T Create<T>(LuaFunction func, LuaTable self, bool flag) where T : class
    {
        // A null function returns before any reflection or caching, so a nil Lua callback becomes
        // a null delegate and creates no cache entry for T.
        if (func == null) return null;
        Delegate maker;
        // Only the first request for a given T pays for reflection and expression compilation;
        // later calls for the same T take the cached factory straight away.
        if (!makers.TryGetValue(typeof(T), out maker))
        {
            // Every delegate type has a generated Invoke method whose parameters and return type
            // give the signature to mirror; for UnityAction<bool> that is Invoke(bool) returning
            // void.
            MethodInfo invoke = typeof(T).GetMethod("Invoke");
            // Parameter of the outer lambda: the LuaDelegate the generated delegate will call
            // into. Because it is a parameter and not a constant, the compiled code does not
            // depend on any particular Lua function and can be reused for all of them.
            ParameterExpression target = Expression.Parameter(typeof(LuaDelegate), "target");
            // Holds the inner lambda's parameters, which must be the same objects used in the call
            // body and in Expression.Lambda<T>, or the expression tree would not bind them.
            List<ParameterExpression> args = new List<ParameterExpression>();
            // One parameter per Invoke parameter, with the same type and name, in declaration
            // order; for Action<string, int, byte[]> that gives three parameters of types string,
            // int and byte[].
            foreach (ParameterInfo p in invoke.GetParameters()) args.Add(Expression.Parameter(p.ParameterType, p.Name));
            // Builds target.Invoke(args, returnType). Each parameter is converted to object, which
            // boxes value types such as float, Color or Scene, and all are packed into a new array
            // on every call. The delegate's return type goes along as a constant. Calling an
            // Action<float, float> with (1.5f, 2f) yields the array { 1.5f, 2f } of boxed floats
            // plus typeof(void).
            Expression call = Expression.Call(target, typeof(LuaDelegate).GetMethod("Invoke"),
                Expression.NewArrayInit(typeof(object), args.ConvertAll(a => (Expression)Expression.Convert(a, typeof(object)))),
                Expression.Constant(invoke.ReturnType, typeof(Type)));
            // A void delegate uses the call as is, and a lambda of a void delegate type discards
            // whatever the body yields. Otherwise the result is converted to the return type,
            // which unboxes for value types: for a char return the value must be a boxed char, and
            // if it is not, the unboxing throws when the delegate runs.
            Expression body = invoke.ReturnType == typeof(void) ? call : Expression.Convert(call, invoke.ReturnType);
            // Two nested lambdas: the inner one has T's exact signature and closes over target,
            // and the outer one takes target and returns that inner delegate. Compiling once gives
            // a factory that can make a T for any LuaDelegate without compiling again.
            maker = Expression.Lambda<Func<LuaDelegate, T>>(Expression.Lambda<T>(body, args), target).Compile();
            // Stored under typeof(T), the same key used in the lookup above, so the next Create<T>
            // finds it.
            makers[typeof(T)] = maker;
        }
        // Each call builds a fresh LuaDelegate, so wrapping the same function twice gives two
        // distinct delegates that are not equal for removal from an event. self reaches the Lua
        // side only when flag is true; with flag false, null is passed even when a table was
        // supplied.
        return ((Func<LuaDelegate, T>)maker)(new LuaDelegate(func, flag ? self : null));
    }

    /// <summary>
    /// System.Action has no parameters, so the generated delegate passes an empty object array
    /// along with typeof(void).
    /// </summary>
    public System.Action System_Action(LuaFunction func, LuaTable self, bool flag) { return Create<System.Action>(func, self, flag); }
    /// <summary>
    /// True when TypeChecker accepts the Lua value at stack index pos as System.Action. Every
    /// Check_ method below follows this one-line pattern with its own exact closed type.
    /// </summary>
    public bool Check_System_Action(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(System.Action), L, pos); }
    /// <summary>
    /// Hands an existing delegate to ToLua.Push for state L. Every Push_ method below does the same
    /// and differs only in the static type of o.
    /// </summary>
    public void Push_System_Action(IntPtr L, System.Action o) { ToLua.Push(L, o); }
    /// <summary>
    /// Same empty-argument, void shape as System.Action, but makers is keyed by delegate type and
    /// not by signature, so this type gets its own compiled factory and the two delegates are not
    /// interchangeable.
    /// </summary>
    public UnityEngine.Events.UnityAction UnityEngine_Events_UnityAction(LuaFunction func, LuaTable self, bool flag) { return Create<UnityEngine.Events.UnityAction>(func, self, flag); }
    public bool Check_UnityEngine_Events_UnityAction(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UnityEngine.Events.UnityAction), L, pos); }
    public void Push_UnityEngine_Events_UnityAction(IntPtr L, UnityEngine.Events.UnityAction o) { ToLua.Push(L, o); }
    /// <summary>
    /// LowMemoryCallback takes no arguments and returns void, so the Lua function is called with an
    /// empty argument array.
    /// </summary>
    public UnityEngine.Application.LowMemoryCallback UnityEngine_Application_LowMemoryCallback(LuaFunction func, LuaTable self, bool flag) { return Create<UnityEngine.Application.LowMemoryCallback>(func, self, flag); }
    public bool Check_UnityEngine_Application_LowMemoryCallback(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UnityEngine.Application.LowMemoryCallback), L, pos); }
    public void Push_UnityEngine_Application_LowMemoryCallback(IntPtr L, UnityEngine.Application.LowMemoryCallback o) { ToLua.Push(L, o); }
    /// <summary>
    /// Invoke takes two strings around a bool; they are packed in that order, and only the bool is
    /// boxed.
    /// </summary>
    public UnityEngine.Application.AdvertisingIdentifierCallback UnityEngine_Application_AdvertisingIdentifierCallback(LuaFunction func, LuaTable self, bool flag) { return Create<UnityEngine.Application.AdvertisingIdentifierCallback>(func, self, flag); }
    public bool Check_UnityEngine_Application_AdvertisingIdentifierCallback(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UnityEngine.Application.AdvertisingIdentifierCallback), L, pos); }
    public void Push_UnityEngine_Application_AdvertisingIdentifierCallback(IntPtr L, UnityEngine.Application.AdvertisingIdentifierCallback o) { ToLua.Push(L, o); }
    /// <summary>
    /// LogCallback passes the message text, the stack trace and a LogType; the enum value is boxed
    /// into the third element of the array.
    /// </summary>
    public UnityEngine.Application.LogCallback UnityEngine_Application_LogCallback(LuaFunction func, LuaTable self, bool flag) { return Create<UnityEngine.Application.LogCallback>(func, self, flag); }
    public bool Check_UnityEngine_Application_LogCallback(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UnityEngine.Application.LogCallback), L, pos); }
    public void Push_UnityEngine_Application_LogCallback(IntPtr L, UnityEngine.Application.LogCallback o) { ToLua.Push(L, o); }
    /// <summary>
    /// A single reference argument: the AsyncOperation is placed in a one-element array by
    /// reference conversion, without boxing.
    /// </summary>
    public System.Action<UnityEngine.AsyncOperation> System_Action_UnityEngine_AsyncOperation(LuaFunction func, LuaTable self, bool flag) { return Create<System.Action<UnityEngine.AsyncOperation>>(func, self, flag); }
    public bool Check_System_Action_UnityEngine_AsyncOperation(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(System.Action<UnityEngine.AsyncOperation>), L, pos); }
    public void Push_System_Action_UnityEngine_AsyncOperation(IntPtr L, System.Action<UnityEngine.AsyncOperation> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Its single float[] parameter becomes one element of the argument array, holding the same
    /// array reference.
    /// </summary>
    public UnityEngine.AudioClip.PCMReaderCallback UnityEngine_AudioClip_PCMReaderCallback(LuaFunction func, LuaTable self, bool flag) { return Create<UnityEngine.AudioClip.PCMReaderCallback>(func, self, flag); }
    public bool Check_UnityEngine_AudioClip_PCMReaderCallback(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UnityEngine.AudioClip.PCMReaderCallback), L, pos); }
    public void Push_UnityEngine_AudioClip_PCMReaderCallback(IntPtr L, UnityEngine.AudioClip.PCMReaderCallback o) { ToLua.Push(L, o); }
    /// <summary>
    /// A single int parameter, boxed into a one-element array on every call.
    /// </summary>
    public UnityEngine.AudioClip.PCMSetPositionCallback UnityEngine_AudioClip_PCMSetPositionCallback(LuaFunction func, LuaTable self, bool flag) { return Create<UnityEngine.AudioClip.PCMSetPositionCallback>(func, self, flag); }
    public bool Check_UnityEngine_AudioClip_PCMSetPositionCallback(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UnityEngine.AudioClip.PCMSetPositionCallback), L, pos); }
    public void Push_UnityEngine_AudioClip_PCMSetPositionCallback(IntPtr L, UnityEngine.AudioClip.PCMSetPositionCallback o) { ToLua.Push(L, o); }
    /// <summary>
    /// A single Camera argument, placed in the array without boxing.
    /// </summary>
    public UnityEngine.Camera.CameraCallback UnityEngine_Camera_CameraCallback(LuaFunction func, LuaTable self, bool flag) { return Create<UnityEngine.Camera.CameraCallback>(func, self, flag); }
    public bool Check_UnityEngine_Camera_CameraCallback(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UnityEngine.Camera.CameraCallback), L, pos); }
    public void Push_UnityEngine_Camera_CameraCallback(IntPtr L, UnityEngine.Camera.CameraCallback o) { ToLua.Push(L, o); }
    /// <summary>
    /// No parameters and a void return, so the Lua function gets an empty argument array.
    /// </summary>
    public UnityEngine.Canvas.WillRenderCanvases UnityEngine_Canvas_WillRenderCanvases(LuaFunction func, LuaTable self, bool flag) { return Create<UnityEngine.Canvas.WillRenderCanvases>(func, self, flag); }
    public bool Check_UnityEngine_Canvas_WillRenderCanvases(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UnityEngine.Canvas.WillRenderCanvases), L, pos); }
    public void Push_UnityEngine_Canvas_WillRenderCanvases(IntPtr L, UnityEngine.Canvas.WillRenderCanvases o) { ToLua.Push(L, o); }
    /// <summary>
    /// A single bool, boxed; invoking with true gives the array { (object)true }.
    /// </summary>
    public UnityEngine.Events.UnityAction<bool> UnityEngine_Events_UnityAction_bool(LuaFunction func, LuaTable self, bool flag) { return Create<UnityEngine.Events.UnityAction<bool>>(func, self, flag); }
    public bool Check_UnityEngine_Events_UnityAction_bool(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UnityEngine.Events.UnityAction<bool>), L, pos); }
    public void Push_UnityEngine_Events_UnityAction_bool(IntPtr L, UnityEngine.Events.UnityAction<bool> o) { ToLua.Push(L, o); }
    /// <summary>
    /// A single string; a null string goes into the array as a null element.
    /// </summary>
    public UnityEngine.Events.UnityAction<string> UnityEngine_Events_UnityAction_string(LuaFunction func, LuaTable self, bool flag) { return Create<UnityEngine.Events.UnityAction<string>>(func, self, flag); }
    public bool Check_UnityEngine_Events_UnityAction_string(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UnityEngine.Events.UnityAction<string>), L, pos); }
    public void Push_UnityEngine_Events_UnityAction_string(IntPtr L, UnityEngine.Events.UnityAction<string> o) { ToLua.Push(L, o); }
    /// <summary>
    /// A single RectTransform argument, passed by reference conversion.
    /// </summary>
    public UnityEngine.RectTransform.ReapplyDrivenProperties UnityEngine_RectTransform_ReapplyDrivenProperties(LuaFunction func, LuaTable self, bool flag) { return Create<UnityEngine.RectTransform.ReapplyDrivenProperties>(func, self, flag); }
    public bool Check_UnityEngine_RectTransform_ReapplyDrivenProperties(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UnityEngine.RectTransform.ReapplyDrivenProperties), L, pos); }
    public void Push_UnityEngine_RectTransform_ReapplyDrivenProperties(IntPtr L, UnityEngine.RectTransform.ReapplyDrivenProperties o) { ToLua.Push(L, o); }
    /// <summary>
    /// Scene is a struct and LoadSceneMode an enum, so each invocation allocates two boxes as well
    /// as the array itself.
    /// </summary>
    public UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode> UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode(LuaFunction func, LuaTable self, bool flag) { return Create<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode>>(func, self, flag); }
    public bool Check_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode>), L, pos); }
    public void Push_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode(IntPtr L, UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode> o) { ToLua.Push(L, o); }
    /// <summary>
    /// One boxed Scene struct per call.
    /// </summary>
    public UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene> UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene(LuaFunction func, LuaTable self, bool flag) { return Create<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene>>(func, self, flag); }
    public bool Check_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene>), L, pos); }
    public void Push_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene(IntPtr L, UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Two boxed Scene values, packed in the order of the Invoke parameters.
    /// </summary>
    public UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene> UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene(LuaFunction func, LuaTable self, bool flag) { return Create<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene>>(func, self, flag); }
    public bool Check_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene>), L, pos); }
    public void Push_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene(IntPtr L, UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene> o) { ToLua.Push(L, o); }
    /// <summary>
    /// EventFunction&lt;T&gt; takes the handler and the BaseEventData and returns void, so both go
    /// into a two-element array. Each handler interface closes the generic type differently, so
    /// each of these wrappers gets its own compiled factory.
    /// </summary>
    public UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerEnterHandler> UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerEnterHandler(LuaFunction func, LuaTable self, bool flag) { return Create<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerEnterHandler>>(func, self, flag); }
    public bool Check_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerEnterHandler(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerEnterHandler>), L, pos); }
    public void Push_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerEnterHandler(IntPtr L, UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerEnterHandler> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Same two-argument shape with IPointerExitHandler as the handler type, and a separate cache
    /// entry from the enter variant.
    /// </summary>
    public UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerExitHandler> UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerExitHandler(LuaFunction func, LuaTable self, bool flag) { return Create<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerExitHandler>>(func, self, flag); }
    public bool Check_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerExitHandler(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerExitHandler>), L, pos); }
    public void Push_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerExitHandler(IntPtr L, UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerExitHandler> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Handler plus event data for IPointerDownHandler; the handler argument is an interface
    /// reference and is not boxed.
    /// </summary>
    public UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerDownHandler> UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerDownHandler(LuaFunction func, LuaTable self, bool flag) { return Create<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerDownHandler>>(func, self, flag); }
    public bool Check_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerDownHandler(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerDownHandler>), L, pos); }
    public void Push_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerDownHandler(IntPtr L, UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerDownHandler> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Same pattern with IPointerUpHandler; it is a different closed type, so it is compiled
    /// separately on first use.
    /// </summary>
    public UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerUpHandler> UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerUpHandler(LuaFunction func, LuaTable self, bool flag) { return Create<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerUpHandler>>(func, self, flag); }
    public bool Check_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerUpHandler(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerUpHandler>), L, pos); }
    public void Push_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerUpHandler(IntPtr L, UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerUpHandler> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Same pattern with IPointerClickHandler; the event data is the second element of the array.
    /// </summary>
    public UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerClickHandler> UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerClickHandler(LuaFunction func, LuaTable self, bool flag) { return Create<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerClickHandler>>(func, self, flag); }
    public bool Check_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerClickHandler(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerClickHandler>), L, pos); }
    public void Push_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerClickHandler(IntPtr L, UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerClickHandler> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Same pattern with IInitializePotentialDragHandler as the first argument.
    /// </summary>
    public UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IInitializePotentialDragHandler> UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IInitializePotentialDragHandler(LuaFunction func, LuaTable self, bool flag) { return Create<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IInitializePotentialDragHandler>>(func, self, flag); }
    public bool Check_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IInitializePotentialDragHandler(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IInitializePotentialDragHandler>), L, pos); }
    public void Push_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IInitializePotentialDragHandler(IntPtr L, UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IInitializePotentialDragHandler> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Same pattern with IBeginDragHandler; nothing is returned to the caller.
    /// </summary>
    public UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IBeginDragHandler> UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IBeginDragHandler(LuaFunction func, LuaTable self, bool flag) { return Create<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IBeginDragHandler>>(func, self, flag); }
    public bool Check_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IBeginDragHandler(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IBeginDragHandler>), L, pos); }
    public void Push_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IBeginDragHandler(IntPtr L, UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IBeginDragHandler> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Same pattern with IDragHandler; since a new argument array is allocated on every invocation,
    /// frequent calls allocate frequently.
    /// </summary>
    public UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDragHandler> UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IDragHandler(LuaFunction func, LuaTable self, bool flag) { return Create<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDragHandler>>(func, self, flag); }
    public bool Check_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IDragHandler(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDragHandler>), L, pos); }
    public void Push_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IDragHandler(IntPtr L, UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDragHandler> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Same pattern with IEndDragHandler.
    /// </summary>
    public UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IEndDragHandler> UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IEndDragHandler(LuaFunction func, LuaTable self, bool flag) { return Create<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IEndDragHandler>>(func, self, flag); }
    public bool Check_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IEndDragHandler(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IEndDragHandler>), L, pos); }
    public void Push_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IEndDragHandler(IntPtr L, UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IEndDragHandler> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Same pattern with IDropHandler.
    /// </summary>
    public UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDropHandler> UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IDropHandler(LuaFunction func, LuaTable self, bool flag) { return Create<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDropHandler>>(func, self, flag); }
    public bool Check_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IDropHandler(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDropHandler>), L, pos); }
    public void Push_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IDropHandler(IntPtr L, UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDropHandler> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Same pattern with IScrollHandler.
    /// </summary>
    public UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IScrollHandler> UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IScrollHandler(LuaFunction func, LuaTable self, bool flag) { return Create<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IScrollHandler>>(func, self, flag); }
    public bool Check_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IScrollHandler(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IScrollHandler>), L, pos); }
    public void Push_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IScrollHandler(IntPtr L, UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IScrollHandler> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Same pattern with IUpdateSelectedHandler.
    /// </summary>
    public UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IUpdateSelectedHandler> UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IUpdateSelectedHandler(LuaFunction func, LuaTable self, bool flag) { return Create<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IUpdateSelectedHandler>>(func, self, flag); }
    public bool Check_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IUpdateSelectedHandler(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IUpdateSelectedHandler>), L, pos); }
    public void Push_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IUpdateSelectedHandler(IntPtr L, UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IUpdateSelectedHandler> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Same pattern with ISelectHandler.
    /// </summary>
    public UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ISelectHandler> UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_ISelectHandler(LuaFunction func, LuaTable self, bool flag) { return Create<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ISelectHandler>>(func, self, flag); }
    public bool Check_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_ISelectHandler(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ISelectHandler>), L, pos); }
    public void Push_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_ISelectHandler(IntPtr L, UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ISelectHandler> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Same pattern with IDeselectHandler.
    /// </summary>
    public UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDeselectHandler> UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IDeselectHandler(LuaFunction func, LuaTable self, bool flag) { return Create<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDeselectHandler>>(func, self, flag); }
    public bool Check_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IDeselectHandler(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDeselectHandler>), L, pos); }
    public void Push_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IDeselectHandler(IntPtr L, UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDeselectHandler> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Same pattern with IMoveHandler.
    /// </summary>
    public UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IMoveHandler> UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IMoveHandler(LuaFunction func, LuaTable self, bool flag) { return Create<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IMoveHandler>>(func, self, flag); }
    public bool Check_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IMoveHandler(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IMoveHandler>), L, pos); }
    public void Push_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IMoveHandler(IntPtr L, UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IMoveHandler> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Same pattern with ISubmitHandler.
    /// </summary>
    public UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ISubmitHandler> UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_ISubmitHandler(LuaFunction func, LuaTable self, bool flag) { return Create<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ISubmitHandler>>(func, self, flag); }
    public bool Check_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_ISubmitHandler(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ISubmitHandler>), L, pos); }
    public void Push_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_ISubmitHandler(IntPtr L, UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ISubmitHandler> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Same pattern with ICancelHandler, the last EventFunction variant wrapped here.
    /// </summary>
    public UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ICancelHandler> UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_ICancelHandler(LuaFunction func, LuaTable self, bool flag) { return Create<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ICancelHandler>>(func, self, flag); }
    public bool Check_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_ICancelHandler(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ICancelHandler>), L, pos); }
    public void Push_UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_ICancelHandler(IntPtr L, UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ICancelHandler> o) { ToLua.Push(L, o); }
    /// <summary>
    /// A non-void case: Invoke(string, int, char) returns char, so typeof(char) is sent with the
    /// call and the result is unboxed to char. For ("ab", 2, 'c') the array is { "ab", 2, 'c' }
    /// with the int and the char boxed, and the Lua result must come back as a boxed char.
    /// </summary>
    public UnityEngine.UI.InputField.OnValidateInput UnityEngine_UI_InputField_OnValidateInput(LuaFunction func, LuaTable self, bool flag) { return Create<UnityEngine.UI.InputField.OnValidateInput>(func, self, flag); }
    public bool Check_UnityEngine_UI_InputField_OnValidateInput(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UnityEngine.UI.InputField.OnValidateInput), L, pos); }
    public void Push_UnityEngine_UI_InputField_OnValidateInput(IntPtr L, UnityEngine.UI.InputField.OnValidateInput o) { ToLua.Push(L, o); }
    /// <summary>
    /// Create mirrors whatever parameters and return type PanelHandler's Invoke declares; nothing
    /// here is specific to this type.
    /// </summary>
    public LuaFramework.PanelManager.PanelHandler LuaFramework_PanelManager_PanelHandler(LuaFunction func, LuaTable self, bool flag) { return Create<LuaFramework.PanelManager.PanelHandler>(func, self, flag); }
    public bool Check_LuaFramework_PanelManager_PanelHandler(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(LuaFramework.PanelManager.PanelHandler), L, pos); }
    public void Push_LuaFramework_PanelManager_PanelHandler(IntPtr L, LuaFramework.PanelManager.PanelHandler o) { ToLua.Push(L, o); }
    /// <summary>
    /// The whole UnityEngine.Object[] becomes a single element of the argument array; it is not
    /// spread into separate arguments.
    /// </summary>
    public System.Action<UnityEngine.Object[]> System_Action_UnityEngine_Objects(LuaFunction func, LuaTable self, bool flag) { return Create<System.Action<UnityEngine.Object[]>>(func, self, flag); }
    public bool Check_System_Action_UnityEngine_Objects(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(System.Action<UnityEngine.Object[]>), L, pos); }
    public void Push_System_Action_UnityEngine_Objects(IntPtr L, System.Action<UnityEngine.Object[]> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Handled like the others: only the types in this delegate's Invoke decide which arguments are
    /// boxed and whether a return conversion is added.
    /// </summary>
    public Cinemachine.CinemachineVirtualCameraBase.OnPostPipelineStageDelegate Cinemachine_CinemachineVirtualCameraBase_OnPostPipelineStageDelegate(LuaFunction func, LuaTable self, bool flag) { return Create<Cinemachine.CinemachineVirtualCameraBase.OnPostPipelineStageDelegate>(func, self, flag); }
    public bool Check_Cinemachine_CinemachineVirtualCameraBase_OnPostPipelineStageDelegate(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(Cinemachine.CinemachineVirtualCameraBase.OnPostPipelineStageDelegate), L, pos); }
    public void Push_Cinemachine_CinemachineVirtualCameraBase_OnPostPipelineStageDelegate(IntPtr L, Cinemachine.CinemachineVirtualCameraBase.OnPostPipelineStageDelegate o) { ToLua.Push(L, o); }
    /// <summary>
    /// Same generic wrapping; if this delegate's Invoke returns a value, the Lua result is
    /// converted to that type.
    /// </summary>
    public Cinemachine.CinemachineVirtualCamera.CreatePipelineDelegate Cinemachine_CinemachineVirtualCamera_CreatePipelineDelegate(LuaFunction func, LuaTable self, bool flag) { return Create<Cinemachine.CinemachineVirtualCamera.CreatePipelineDelegate>(func, self, flag); }
    public bool Check_Cinemachine_CinemachineVirtualCamera_CreatePipelineDelegate(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(Cinemachine.CinemachineVirtualCamera.CreatePipelineDelegate), L, pos); }
    public void Push_Cinemachine_CinemachineVirtualCamera_CreatePipelineDelegate(IntPtr L, Cinemachine.CinemachineVirtualCamera.CreatePipelineDelegate o) { ToLua.Push(L, o); }
    /// <summary>
    /// Same generic wrapping, with its own entry in makers.
    /// </summary>
    public Cinemachine.CinemachineVirtualCamera.DestroyPipelineDelegate Cinemachine_CinemachineVirtualCamera_DestroyPipelineDelegate(LuaFunction func, LuaTable self, bool flag) { return Create<Cinemachine.CinemachineVirtualCamera.DestroyPipelineDelegate>(func, self, flag); }
    public bool Check_Cinemachine_CinemachineVirtualCamera_DestroyPipelineDelegate(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(Cinemachine.CinemachineVirtualCamera.DestroyPipelineDelegate), L, pos); }
    public void Push_Cinemachine_CinemachineVirtualCamera_DestroyPipelineDelegate(IntPtr L, Cinemachine.CinemachineVirtualCamera.DestroyPipelineDelegate o) { ToLua.Push(L, o); }
    /// <summary>
    /// Same generic wrapping; the delegate's Invoke signature alone shapes the generated code.
    /// </summary>
    public BehaviorDesigner.Runtime.Behavior.BehaviorHandler BehaviorDesigner_Runtime_Behavior_BehaviorHandler(LuaFunction func, LuaTable self, bool flag) { return Create<BehaviorDesigner.Runtime.Behavior.BehaviorHandler>(func, self, flag); }
    public bool Check_BehaviorDesigner_Runtime_Behavior_BehaviorHandler(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(BehaviorDesigner.Runtime.Behavior.BehaviorHandler), L, pos); }
    public void Push_BehaviorDesigner_Runtime_Behavior_BehaviorHandler(IntPtr L, BehaviorDesigner.Runtime.Behavior.BehaviorHandler o) { ToLua.Push(L, o); }
    /// <summary>
    /// Converting object to object changes nothing, so the argument goes into the array unchanged,
    /// null included.
    /// </summary>
    public System.Action<System.Object> System_Action_object(LuaFunction func, LuaTable self, bool flag) { return Create<System.Action<System.Object>>(func, self, flag); }
    public bool Check_System_Action_object(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(System.Action<System.Object>), L, pos); }
    public void Push_System_Action_object(IntPtr L, System.Action<System.Object> o) { ToLua.Push(L, o); }
    /// <summary>
    /// A single float, boxed; 0.25f arrives as { (object)0.25f }.
    /// </summary>
    public System.Action<float> System_Action_float(LuaFunction func, LuaTable self, bool flag) { return Create<System.Action<float>>(func, self, flag); }
    public bool Check_System_Action_float(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(System.Action<float>), L, pos); }
    public void Push_System_Action_float(IntPtr L, System.Action<float> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Two floats, each boxed separately, in parameter order.
    /// </summary>
    public System.Action<float, float> System_Action_float_float(LuaFunction func, LuaTable self, bool flag) { return Create<System.Action<float, float>>(func, self, flag); }
    public bool Check_System_Action_float_float(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(System.Action<float, float>), L, pos); }
    public void Push_System_Action_float_float(IntPtr L, System.Action<float, float> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Color is a struct, so it is boxed and the Lua side receives a copy of the value.
    /// </summary>
    public System.Action<UnityEngine.Color> System_Action_UnityEngine_Color(LuaFunction func, LuaTable self, bool flag) { return Create<System.Action<UnityEngine.Color>>(func, self, flag); }
    public bool Check_System_Action_UnityEngine_Color(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(System.Action<UnityEngine.Color>), L, pos); }
    public void Push_System_Action_UnityEngine_Color(IntPtr L, System.Action<UnityEngine.Color> o) { ToLua.Push(L, o); }
    /// <summary>
    /// A boxed Color first, then the object argument as is.
    /// </summary>
    public System.Action<UnityEngine.Color, System.Object> System_Action_UnityEngine_Color_object(LuaFunction func, LuaTable self, bool flag) { return Create<System.Action<UnityEngine.Color, System.Object>>(func, self, flag); }
    public bool Check_System_Action_UnityEngine_Color_object(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(System.Action<UnityEngine.Color, System.Object>), L, pos); }
    public void Push_System_Action_UnityEngine_Color_object(IntPtr L, System.Action<UnityEngine.Color, System.Object> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Vector2 is a struct and is boxed into the single array element.
    /// </summary>
    public System.Action<UnityEngine.Vector2> System_Action_UnityEngine_Vector2(LuaFunction func, LuaTable self, bool flag) { return Create<System.Action<UnityEngine.Vector2>>(func, self, flag); }
    public bool Check_System_Action_UnityEngine_Vector2(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(System.Action<UnityEngine.Vector2>), L, pos); }
    public void Push_System_Action_UnityEngine_Vector2(IntPtr L, System.Action<UnityEngine.Vector2> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Vector3 is a struct and is boxed into the single array element.
    /// </summary>
    public System.Action<UnityEngine.Vector3> System_Action_UnityEngine_Vector3(LuaFunction func, LuaTable self, bool flag) { return Create<System.Action<UnityEngine.Vector3>>(func, self, flag); }
    public bool Check_System_Action_UnityEngine_Vector3(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(System.Action<UnityEngine.Vector3>), L, pos); }
    public void Push_System_Action_UnityEngine_Vector3(IntPtr L, System.Action<UnityEngine.Vector3> o) { ToLua.Push(L, o); }
    /// <summary>
    /// A boxed float followed by the object argument unchanged.
    /// </summary>
    public System.Action<float, System.Object> System_Action_float_object(LuaFunction func, LuaTable self, bool flag) { return Create<System.Action<float, System.Object>>(func, self, flag); }
    public bool Check_System_Action_float_object(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(System.Action<float, System.Object>), L, pos); }
    public void Push_System_Action_float_object(IntPtr L, System.Action<float, System.Object> o) { ToLua.Push(L, o); }
    /// <summary>
    /// A single LTEvent argument in a one-element array.
    /// </summary>
    public System.Action<LTEvent> System_Action_LTEvent(LuaFunction func, LuaTable self, bool flag) { return Create<System.Action<LTEvent>>(func, self, flag); }
    public bool Check_System_Action_LTEvent(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(System.Action<LTEvent>), L, pos); }
    public void Push_System_Action_LTEvent(IntPtr L, System.Action<LTEvent> o) { ToLua.Push(L, o); }
    /// <summary>
    /// If this delegate's Invoke returns a value type, the Lua result must unbox to exactly that
    /// type.
    /// </summary>
    public LTDescr.EaseTypeDelegate LTDescr_EaseTypeDelegate(LuaFunction func, LuaTable self, bool flag) { return Create<LTDescr.EaseTypeDelegate>(func, self, flag); }
    public bool Check_LTDescr_EaseTypeDelegate(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(LTDescr.EaseTypeDelegate), L, pos); }
    public void Push_LTDescr_EaseTypeDelegate(IntPtr L, LTDescr.EaseTypeDelegate o) { ToLua.Push(L, o); }
    /// <summary>
    /// Same generic wrapping; the return conversion is added only when Invoke is not void.
    /// </summary>
    public LTDescr.ActionMethodDelegate LTDescr_ActionMethodDelegate(LuaFunction func, LuaTable self, bool flag) { return Create<LTDescr.ActionMethodDelegate>(func, self, flag); }
    public bool Check_LTDescr_ActionMethodDelegate(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(LTDescr.ActionMethodDelegate), L, pos); }
    public void Push_LTDescr_ActionMethodDelegate(IntPtr L, LTDescr.ActionMethodDelegate o) { ToLua.Push(L, o); }
    /// <summary>
    /// A boxed Vector3 followed by the object argument unchanged.
    /// </summary>
    public System.Action<UnityEngine.Vector3, System.Object> System_Action_UnityEngine_Vector3_object(LuaFunction func, LuaTable self, bool flag) { return Create<System.Action<UnityEngine.Vector3, System.Object>>(func, self, flag); }
    public bool Check_System_Action_UnityEngine_Vector3_object(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(System.Action<UnityEngine.Vector3, System.Object>), L, pos); }
    public void Push_System_Action_UnityEngine_Vector3_object(IntPtr L, System.Action<UnityEngine.Vector3, System.Object> o) { ToLua.Push(L, o); }
    /// <summary>
    /// A single InkCanvas reference in a one-element array.
    /// </summary>
    public System.Action<Es.InkPainter.InkCanvas> System_Action_Es_InkPainter_InkCanvas(LuaFunction func, LuaTable self, bool flag) { return Create<System.Action<Es.InkPainter.InkCanvas>>(func, self, flag); }
    public bool Check_System_Action_Es_InkPainter_InkCanvas(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(System.Action<Es.InkPainter.InkCanvas>), L, pos); }
    public void Push_System_Action_Es_InkPainter_InkCanvas(IntPtr L, System.Action<Es.InkPainter.InkCanvas> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Canvas first, brush second, matching the Invoke parameter order.
    /// </summary>
    public System.Action<Es.InkPainter.InkCanvas, Es.InkPainter.Brush> System_Action_Es_InkPainter_InkCanvas_Es_InkPainter_Brush(LuaFunction func, LuaTable self, bool flag) { return Create<System.Action<Es.InkPainter.InkCanvas, Es.InkPainter.Brush>>(func, self, flag); }
    public bool Check_System_Action_Es_InkPainter_InkCanvas_Es_InkPainter_Brush(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(System.Action<Es.InkPainter.InkCanvas, Es.InkPainter.Brush>), L, pos); }
    public void Push_System_Action_Es_InkPainter_InkCanvas_Es_InkPainter_Brush(IntPtr L, System.Action<Es.InkPainter.InkCanvas, Es.InkPainter.Brush> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Returns bool, so typeof(bool) is sent and the Lua result is unboxed to bool; anything other
    /// than a boxed bool makes the unboxing throw when the filter runs.
    /// </summary>
    public System.Func<Es.InkPainter.InkCanvas.PaintSet, System.Boolean> System_Func_Es_InkPainter_InkCanvas_PaintSet_bool(LuaFunction func, LuaTable self, bool flag) { return Create<System.Func<Es.InkPainter.InkCanvas.PaintSet, System.Boolean>>(func, self, flag); }
    public bool Check_System_Func_Es_InkPainter_InkCanvas_PaintSet_bool(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(System.Func<Es.InkPainter.InkCanvas.PaintSet, System.Boolean>), L, pos); }
    public void Push_System_Func_Es_InkPainter_InkCanvas_PaintSet_bool(IntPtr L, System.Func<Es.InkPainter.InkCanvas.PaintSet, System.Boolean> o) { ToLua.Push(L, o); }
    /// <summary>
    /// A string then a boxed int, for example ("a", 3) becomes { "a", (object)3 }.
    /// </summary>
    public System.Action<String, Int32> System_Action_string_int(LuaFunction func, LuaTable self, bool flag) { return Create<System.Action<String, Int32>>(func, self, flag); }
    public bool Check_System_Action_string_int(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(System.Action<String, Int32>), L, pos); }
    public void Push_System_Action_string_int(IntPtr L, System.Action<String, Int32> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Three elements: string, boxed int and the byte[] as one element, not expanded byte by byte.
    /// </summary>
    public System.Action<String, Int32, Byte[]> System_Action_string_int_bytes(LuaFunction func, LuaTable self, bool flag) { return Create<System.Action<String, Int32, Byte[]>>(func, self, flag); }
    public bool Check_System_Action_string_int_bytes(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(System.Action<String, Int32, Byte[]>), L, pos); }
    public void Push_System_Action_string_int_bytes(IntPtr L, System.Action<String, Int32, Byte[]> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Two strings, passed by reference conversion, with no boxing.
    /// </summary>
    public System.Action<String, String> System_Action_string_string(LuaFunction func, LuaTable self, bool flag) { return Create<System.Action<String, String>>(func, self, flag); }
    public bool Check_System_Action_string_string(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(System.Action<String, String>), L, pos); }
    public void Push_System_Action_string_string(IntPtr L, System.Action<String, String> o) { ToLua.Push(L, o); }
    /// <summary>
    /// The web-view delegates are wrapped generically like all the others; their own Invoke
    /// signatures decide the argument array.
    /// </summary>
    public UniWebView.PageStartedDelegate UniWebView_PageStartedDelegate(LuaFunction func, LuaTable self, bool flag) { return Create<UniWebView.PageStartedDelegate>(func, self, flag); }
    public bool Check_UniWebView_PageStartedDelegate(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UniWebView.PageStartedDelegate), L, pos); }
    public void Push_UniWebView_PageStartedDelegate(IntPtr L, UniWebView.PageStartedDelegate o) { ToLua.Push(L, o); }
    /// <summary>
    /// Same generic wrapping, with a separate cached factory.
    /// </summary>
    public UniWebView.PageFinishedDelegate UniWebView_PageFinishedDelegate(LuaFunction func, LuaTable self, bool flag) { return Create<UniWebView.PageFinishedDelegate>(func, self, flag); }
    public bool Check_UniWebView_PageFinishedDelegate(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UniWebView.PageFinishedDelegate), L, pos); }
    public void Push_UniWebView_PageFinishedDelegate(IntPtr L, UniWebView.PageFinishedDelegate o) { ToLua.Push(L, o); }
    /// <summary>
    /// Same generic wrapping; value-type parameters, if any, are boxed.
    /// </summary>
    public UniWebView.PageErrorReceivedDelegate UniWebView_PageErrorReceivedDelegate(LuaFunction func, LuaTable self, bool flag) { return Create<UniWebView.PageErrorReceivedDelegate>(func, self, flag); }
    public bool Check_UniWebView_PageErrorReceivedDelegate(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UniWebView.PageErrorReceivedDelegate), L, pos); }
    public void Push_UniWebView_PageErrorReceivedDelegate(IntPtr L, UniWebView.PageErrorReceivedDelegate o) { ToLua.Push(L, o); }
    /// <summary>
    /// Same generic wrapping; each invocation builds a fresh argument array.
    /// </summary>
    public UniWebView.MessageReceivedDelegate UniWebView_MessageReceivedDelegate(LuaFunction func, LuaTable self, bool flag) { return Create<UniWebView.MessageReceivedDelegate>(func, self, flag); }
    public bool Check_UniWebView_MessageReceivedDelegate(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UniWebView.MessageReceivedDelegate), L, pos); }
    public void Push_UniWebView_MessageReceivedDelegate(IntPtr L, UniWebView.MessageReceivedDelegate o) { ToLua.Push(L, o); }
    /// <summary>
    /// Same generic wrapping; a non-void return is converted from the Lua result.
    /// </summary>
    public UniWebView.ShouldCloseDelegate UniWebView_ShouldCloseDelegate(LuaFunction func, LuaTable self, bool flag) { return Create<UniWebView.ShouldCloseDelegate>(func, self, flag); }
    public bool Check_UniWebView_ShouldCloseDelegate(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UniWebView.ShouldCloseDelegate), L, pos); }
    public void Push_UniWebView_ShouldCloseDelegate(IntPtr L, UniWebView.ShouldCloseDelegate o) { ToLua.Push(L, o); }
    /// <summary>
    /// Same generic wrapping, keyed by its own type in makers.
    /// </summary>
    public UniWebView.KeyCodeReceivedDelegate UniWebView_KeyCodeReceivedDelegate(LuaFunction func, LuaTable self, bool flag) { return Create<UniWebView.KeyCodeReceivedDelegate>(func, self, flag); }
    public bool Check_UniWebView_KeyCodeReceivedDelegate(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UniWebView.KeyCodeReceivedDelegate), L, pos); }
    public void Push_UniWebView_KeyCodeReceivedDelegate(IntPtr L, UniWebView.KeyCodeReceivedDelegate o) { ToLua.Push(L, o); }
    /// <summary>
    /// Same generic wrapping; the parameter order follows Invoke.
    /// </summary>
    public UniWebView.OrientationChangedDelegate UniWebView_OrientationChangedDelegate(LuaFunction func, LuaTable self, bool flag) { return Create<UniWebView.OrientationChangedDelegate>(func, self, flag); }
    public bool Check_UniWebView_OrientationChangedDelegate(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UniWebView.OrientationChangedDelegate), L, pos); }
    public void Push_UniWebView_OrientationChangedDelegate(IntPtr L, UniWebView.OrientationChangedDelegate o) { ToLua.Push(L, o); }
    /// <summary>
    /// Same generic wrapping, with one compiled factory reused for every Lua function.
    /// </summary>
    public UniWebView.OnWebContentProcessTerminatedDelegate UniWebView_OnWebContentProcessTerminatedDelegate(LuaFunction func, LuaTable self, bool flag) { return Create<UniWebView.OnWebContentProcessTerminatedDelegate>(func, self, flag); }
    public bool Check_UniWebView_OnWebContentProcessTerminatedDelegate(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UniWebView.OnWebContentProcessTerminatedDelegate), L, pos); }
    public void Push_UniWebView_OnWebContentProcessTerminatedDelegate(IntPtr L, UniWebView.OnWebContentProcessTerminatedDelegate o) { ToLua.Push(L, o); }
    /// <summary>
    /// A single UniWebViewNativeResultPayload argument in a one-element array.
    /// </summary>
    public System.Action<UniWebViewNativeResultPayload> System_Action_UniWebViewNativeResultPayload(LuaFunction func, LuaTable self, bool flag) { return Create<System.Action<UniWebViewNativeResultPayload>>(func, self, flag); }
    public bool Check_System_Action_UniWebViewNativeResultPayload(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(System.Action<UniWebViewNativeResultPayload>), L, pos); }
    public void Push_System_Action_UniWebViewNativeResultPayload(IntPtr L, System.Action<UniWebViewNativeResultPayload> o) { ToLua.Push(L, o); }
    /// <summary>
    /// Same argument shape as UnityAction&lt;string&gt;, but a different delegate type, so it has
    /// its own cache entry and its own Check_ type.
    /// </summary>
    public System.Action<string> System_Action_string(LuaFunction func, LuaTable self, bool flag) { return Create<System.Action<string>>(func, self, flag); }
    public bool Check_System_Action_string(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(System.Action<string>), L, pos); }
    public void Push_System_Action_string(IntPtr L, System.Action<string> o) { ToLua.Push(L, o); }
    /// <summary>
    /// A single BaseEventData argument, passed by reference conversion.
    /// </summary>
    public UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData> UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData(LuaFunction func, LuaTable self, bool flag) { return Create<UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData>>(func, self, flag); }
    public bool Check_UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData>), L, pos); }
    public void Push_UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData(IntPtr L, UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData> o) { ToLua.Push(L, o); }
    /// <summary>
    /// A single Collider2D argument in a one-element array.
    /// </summary>
    public UnityEngine.Events.UnityAction<UnityEngine.Collider2D> UnityEngine_Events_UnityAction_UnityEngine_Collider2D(LuaFunction func, LuaTable self, bool flag) { return Create<UnityEngine.Events.UnityAction<UnityEngine.Collider2D>>(func, self, flag); }
    public bool Check_UnityEngine_Events_UnityAction_UnityEngine_Collider2D(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UnityEngine.Events.UnityAction<UnityEngine.Collider2D>), L, pos); }
    public void Push_UnityEngine_Events_UnityAction_UnityEngine_Collider2D(IntPtr L, UnityEngine.Events.UnityAction<UnityEngine.Collider2D> o) { ToLua.Push(L, o); }
    /// <summary>
    /// A single int, boxed; 7 arrives as { (object)7 }.
    /// </summary>
    public UnityEngine.Events.UnityAction<int> UnityEngine_Events_UnityAction_int(LuaFunction func, LuaTable self, bool flag) { return Create<UnityEngine.Events.UnityAction<int>>(func, self, flag); }
    /// <summary>
    /// Checks against the exact closed type UnityAction&lt;int&gt;, so the check does not treat a
    /// UnityAction&lt;string&gt; or any other closed type as a match.
    /// </summary>
    public bool Check_UnityEngine_Events_UnityAction_int(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(UnityEngine.Events.UnityAction<int>), L, pos); }
    /// <summary>
    /// Like every Push_ method, this adds no null check of its own and leaves null handling to
    /// ToLua.Push.
    /// </summary>
    public void Push_UnityEngine_Events_UnityAction_int(IntPtr L, UnityEngine.Events.UnityAction<int> o) { ToLua.Push(L, o); }
}
