/*
 * Test hooks, meant for UI buttons, that play and stop a fixed sound and music track through
 * MySoundManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundTest : MonoBehaviour
{

    string musicPath = "Sounds/livingroommusic";
    string soundPath = "Sounds/home_hehehe";

    /// <summary>
    /// Holds -1 until PlaySound runs, so an earlier StopSound passes -1.
    /// </summary>
    int soundID = -1;

    void Start()
    {
    }

    void Update()
    {
    }
    
    
    public void  PlaySound()
    {
        soundID = MySoundManager.PlaySound(soundPath);
    }

    public void StopSound()
    {
        MySoundManager.StopSound(soundID);
    }

    public void PlayMusic()
    {
        MySoundManager.PlayMusic(musicPath);
    }

    public void StopMusic()
    {
        MySoundManager.StopMusic();
    }

}
