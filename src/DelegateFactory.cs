using System;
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
    /// <summary>
    /// Each field is a single static slot for one delegate type. It is shared across the whole
    /// AppDomain and starts out null until something assigns it, so readers must allow for null
    /// before the first assignment.
    /// </summary>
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
    /// <summary>
    /// These slots are typed per EventSystems handler interface, so each one can only be used with
    /// ExecuteEvents for that handler. For example, the pointer-enter slot cannot be passed where
    /// an IDragHandler function is expected.
    /// </summary>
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
    /// <summary>
    /// Cinemachine pipeline hooks are kept apart from the generic Action slots because their
    /// delegate signatures are declared by Cinemachine itself.
    /// </summary>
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
    /// <summary>
    /// LeanTween event, easing and action-method delegates come next. The easing delegate has its
    /// own LTDescr type, so a System.Func cannot stand in for it.
    /// </summary>
    private static System.Action<LTEvent> ltEventAction;
    private static LTDescr.EaseTypeDelegate easeTypeDelegate;
    private static LTDescr.ActionMethodDelegate actionMethodDelegate;
    private static System.Action<UnityEngine.Vector3, object> vector3ObjectAction;
    private static System.Action<Es.InkPainter.InkCanvas> inkCanvasAction;
    private static System.Action<Es.InkPainter.InkCanvas, Es.InkPainter.Brush> inkCanvasBrushAction;
    /// <summary>
    /// This slot is a predicate that returns bool, unlike the Action slots around it. It must
    /// return a result for every PaintSet it receives.
    /// </summary>
    private static System.Func<Es.InkPainter.InkCanvas.PaintSet, bool> paintSetFilter;
    private static System.Action<string, int> stringIntAction;
    private static System.Action<string, int, byte[]> stringIntBytesAction;
    private static System.Action<string, string> stringStringAction;
    /// <summary>
    /// UniWebView page, message, close, key, orientation and process-termination hooks each use the
    /// delegate type UniWebView declares. Each needs its own slot even where the parameters look
    /// alike.
    /// </summary>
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
    /// <summary>
    /// UnityAction slots such as these are distinct from System.Action slots with the same
    /// arguments. The two delegate types do not convert to each other.
    /// </summary>
    private static UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData> baseEventDataAction;
    private static UnityEngine.Events.UnityAction<UnityEngine.Collider2D> collider2DAction;
    private static UnityEngine.Events.UnityAction<int> intUnityAction;
    /// <summary>
    /// All state in this class is static, so an instance holds nothing. Every instance, and every
    /// caller, sees the same slots.
    /// </summary>
    public DelegateFactory() { }
    /// <summary>
    /// Entry point called at game startup. It only forwards to Register, so any startup-ordering
    /// rule for the callback slots belongs with Register, not here.
    /// </summary>
    public static void Init()
    {
        // Each call to Init calls Register again. Calling Init more than once repeats that work,
        // and these static slots are not reset here first.
        DelegateFactory.Register();
        return;
    }
}
