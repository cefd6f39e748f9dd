/*
 * Groups one demo sound's clip, audio handle and the UI widgets that control it as a single
 * Inspector-serializable value.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public struct EazySoundDemoAudioControls
{
    public AudioClip audioclip;
    public EazyTools.SoundManager.Audio audio;
    public Button playButton;
    public Button pauseButton;
    public Button stopButton;
    public Slider volumeSlider;
    public Text pausedStatusTxt;
}
