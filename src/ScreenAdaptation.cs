/*
 * Configures the sibling CanvasScaler once at Start so the UI scales with screen size, matching
 * width on screens narrower than the reference aspect and height otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 屏幕适配。
/// </summary>
[ExecuteInEditMode]
[DisallowMultipleComponent]
public class ScreenAdaptation : MonoBehaviour
{
    private CanvasScaler canvasScaler;

    private void OnAdaptation()
    {
        canvasScaler.screenMatchMode = CanvasScaler.ScreenMatchMode.MatchWidthOrHeight;
        canvasScaler.uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;

        float scale = 0;

        float referenceAspect = canvasScaler.referenceResolution.x / canvasScaler.referenceResolution.y;//横/纵
        float screenAspect = (float)Screen.width / Screen.height;//横/纵
        if (screenAspect < referenceAspect)
        {
            // scale only acts as a flag; for example, a 1920x1080 reference (1.78) on a 4:3 screen
            // (1.33) gives 1.33, so width is matched.
            scale = referenceAspect / screenAspect;
        }
        if (scale == 0)
        {
            canvasScaler.matchWidthOrHeight = 1;
        }
        else
        {
            canvasScaler.matchWidthOrHeight = 0;
        }
    }

    private void Awake()
    {
        canvasScaler = transform.GetComponent<CanvasScaler>();
    }

    private void Start()
    {
        OnAdaptation();
    }

    void Update()
    {
    }
}
