/*
 * Plays the start-up video on a child VideoPlayer and exposes completion through the static
 * playEnd flag. Awake loads the clip and render texture from Resources in development mode, and
 * otherwise from an asset bundle under the persistent data path. It falls back to Resources when
 * that bundle file is absent.
 */
using System.IO;
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class StartVideo : MonoBehaviour
{
    private const string VideoPath = "Scenes/Start/Video";
    private const string VideoTexturePath = "Scenes/Start/VideoTexture";
    private const string BundlePath = "resources_scenes_start.ab";
    private const string PrefabName = "ExtractView";

    private AssetBundle assetBundle;
    private VideoPlayer videoPlayer;

    /// <summary>
    /// Starts true, so it reads as finished before any StartVideo wakes; Awake clears it.
    /// </summary>
    public static bool playEnd = true;

    void Awake()
    {
        playEnd = false;
        VideoClip videoClip = null;
        RenderTexture renderTexture = null;

        if (LuaFramework.AppConst.DevelopMode)
        {
            videoClip = Resources.Load<VideoClip>(VideoPath);
            renderTexture = Resources.Load<RenderTexture>(VideoTexturePath);
        }
        else
        {
            string bundleFullPath = LuaFramework.AppConst.PersistentDataPath + "/AssetBundles/" + BundlePath;
            if (File.Exists(bundleFullPath))
            {
                // Bundle assets are looked up by the last path segment, "Video" and
                // "VideoTexture".
                string videoName = Path.GetFileName(VideoPath);
                string texName = Path.GetFileName(VideoTexturePath);
                // Kept in a field so OnDestroy can unload it; Unload(true) also destroys the clip
                // and texture loaded from it.
                assetBundle = UnityEngine.AssetBundle.LoadFromFile(bundleFullPath);
                videoClip = assetBundle.LoadAsset<VideoClip>(videoName);
                renderTexture = assetBundle.LoadAsset<RenderTexture>(texName);
            }
            else
            {
                videoClip = Resources.Load<VideoClip>(VideoPath);
                renderTexture = Resources.Load<RenderTexture>(VideoTexturePath);
            }
        }

        videoPlayer = GetComponentInChildren<VideoPlayer>();
        videoPlayer.clip = videoClip;
        // Routes the clip's first audio track, index 0, to an AudioSource on the player's own
        // GameObject.
        videoPlayer.SetTargetAudioSource(0, videoPlayer.GetComponent<AudioSource>());
        videoPlayer.targetTexture = renderTexture;
        RawImage rawImage = GetComponentInChildren<RawImage>();
        rawImage.texture = renderTexture;
        videoPlayer.Play();
    }

    void Start()
    {
    }

    void Update()
    {
        // Once reached, playEnd stays true; only Awake sets it back to false. The frame is -1
        // until the player has prepared, so it is compared signed.
        if (videoPlayer.frame >= (long)videoPlayer.frameCount)
        {
            playEnd = true;
        }
    }

    void OnDestroy()
    {
        // Null when Resources supplied the video, so nothing is unloaded in that case.
        if (assetBundle != null)
        {
            assetBundle.Unload(true);
        }
    }
}
