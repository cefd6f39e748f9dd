// The start scene, as the host loads it (no scene files here): the intro "StartVideo" with the
// StartVideo component, and below it "Video" with the VideoPlayer, its AudioSource and the RawImage
// that shows it; then "Main" with the Main component. Each object's Awake runs as it is loaded.
// play/ loads it, and the tests start the game through it.
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

static class StartScene
{
    public static void Load()
    {
        GameObject intro = new GameObject("StartVideo");
        GameObject video = new GameObject("Video");
        video.transform.SetParent(intro.transform, false);
        video.AddComponent<VideoPlayer>();
        video.AddComponent<AudioSource>();
        video.AddComponent<RawImage>();
        intro.AddComponent<StartVideo>();
        new GameObject("Main").AddComponent<Main>();
    }
}
