using LuaFramework;
using LuaInterface;
using System;
using System.Collections.Generic;
using UnityEngine;
using EazyTools.SoundManager;
using SoundManager = EazyTools.SoundManager.SoundManager;
public static class MySoundManager
{
    static int musicID = -1;
    static bool bMusicSwitch = true;
    static bool bSoundSwitch = true;
    static Dictionary<int,string> id2clipDict = new Dictionary<int, string>();
    static System.Action<int> hzr;
    public static bool musicSwitch 
    {
        get
        {
            return bMusicSwitch;
        }
        set
        {
            bMusicSwitch = value;
            if (bMusicSwitch)
            {
                ResumeMusic ();
            }
            else
            {
                PauseMusic();
            }
        }
    }
    public static bool soundSwitch 
    {
        get
        {
            return bSoundSwitch;
        }
        set
        {
            bSoundSwitch = value;
        }
    }
    public static float globalVolume
    {
        get
        {
            return SoundManager.globalVolume;
        }
        set
        {
            SoundManager.globalVolume = value;
        }
    }


    public static float globalMusicVolume
    {
        get
        {
            return SoundManager.globalMusicVolume;
        }
        set
        {
            SoundManager.globalMusicVolume = value;
        }
    }

    public static float globalSoundsVolume {
        get
        {
            return SoundManager.globalSoundsVolume;
        }
        set
        {
            SoundManager.globalSoundsVolume = value;
        }
    }

    public static void PauseMusic()
    {
        SoundManager.PauseMusic (musicID);
    }

    public static  void ResumeMusic()
    {
        SoundManager.ResumeMusic (musicID);
    }

    public static int  PlayMusic(string clipPath)
    {
        musicID = PlayMusic (clipPath, 1, false, false);
        return musicID;
    }

    public static int  PlayMusic(string clipPath, float volume)
    {
        musicID = PlayMusic (clipPath, volume, false, false);
        return musicID;
    }

    public static int  PlayMusic(string clipPath,bool loop)
    {
        musicID = PlayMusic (clipPath, 1, loop, false);
        return musicID;
    }

    public static int  PlayMusic(string clipPath, float volume, bool loop, bool persist)
    {
        if (!bMusicSwitch)
        {
            return musicID;
        }
        LuaHelper.GetResManager ().LoadAssetAsync ( new string[]{ clipPath },new Type[]{typeof(AudioClip)},(objArr)=>
        {
            AudioClip ac = (AudioClip)objArr[0];
            if(ac)
            {
                musicID = SoundManager.PlayMusic(ac, volume,  loop, persist);
            }
            else
            {
                Debug.LogFormat("*********文件 {0} 不存在",clipPath);
            }
            Util.ClearMemory();
        });

        return musicID;
    }

    public static void  StopMusic()
    {
        if(musicID==-1)
        {
            return;
        }
        SoundManager.StopMusic (musicID);
    }



    public static void  PauseSound(int id)
    {
        SoundManager.PauseSound (id);
    }

    public static void  ResumeSound(int id)
    {
        SoundManager.ResumeSound (id);
    }


    public static void SetSoundPersist(string clipPath)
    {
        int sid = -1;
        if(id2clipDict.ContainsValue(clipPath))
        {
            foreach(var kv in id2clipDict)
            {
                if(kv.Value.Equals(clipPath))
                {
                    sid = kv.Key;
                }
            }
        }
        if(sid!=-1)
        {
            Audio au = EazyTools.SoundManager.SoundManager.GetAudio(sid);
            if(au!=null)
            {
                au.persist = true;
            }
        }
    }

    public static int  PlaySound(AudioClip clip)
    {
        int soundID = -1;
        if (!bSoundSwitch)
        {
            return soundID;
        }
        soundID = SoundManager.PlaySound (clip);
        return soundID;
    }


    public static int  PlaySound(string clipPath)
    {
        return PlaySound(clipPath, 1, false, null);
    }

    public static int  PlaySound(string clipPath, bool loop)
    {
        return PlaySound(clipPath, 1, loop, null);
    }

    public static int  PlaySound(string clipPath, float volume, bool loop, Transform sourceTransform)
    {
        int soundID = -1;
        if (!bSoundSwitch)
        {
            return soundID;
        }

        #if UNITY_WEBGL
        LuaHelper.GetResManager ().LoadAssetAsync ( new string[]{ clipPath },new Type[]{typeof(AudioClip)},(objArr)=>
        {
            AudioClip ac = (AudioClip)objArr[0];
            if(ac)
            {
                soundID = SoundManager.PlaySound(ac, volume, loop, sourceTransform);
            }
            else
            {
                Debug.LogFormat("*********文件 {0} 不存在",clipPath);
            }
            Util.ClearMemory();
        });
        #else
        LuaHelper.GetResManager ().LoadAssetSync ( new string[]{ clipPath },new Type[]{typeof(AudioClip)},(objArr)=>
        {
            AudioClip ac = (AudioClip)objArr[0];
            if(ac)
            {
                soundID = SoundManager.PlaySound(ac, volume, loop, sourceTransform);
            }
            else
            {
                Debug.LogFormat("*********文件 {0} 不存在",clipPath);
            }
            Util.ClearMemory();
        });
        #endif

        return soundID;
    }


    public static void  StopSound(int id)
    {
        SoundManager.StopSound (id);
    }

    public static void  StopSound(string clipPath)
    {
        List<int> ids = new List<int> ();
        foreach(var kv in id2clipDict)
        {
            if(kv.Value.Equals(clipPath))
            {
                SoundManager.StopSound (kv.Key);
                ids.Add (kv.Key);
            }
        }
        foreach(var key in ids)
        {
            id2clipDict.Remove (key);
        }
    }

    public static bool  IsPlaySound(int id)
    {
        if(SoundManager.GetAudio(id)!=null)
        {
            return true;
        }
        return false;
    }

    public static bool  IsPlaySound(string clipPath)
    {
        if(id2clipDict.ContainsValue(clipPath))
        {
            return true;
        }
        return false;
    }

    public static float  GetSoundLength(int id)
    {
        float soundLength = -1;
        Audio au = SoundManager.GetAudio (id);
        if (au != null) {
            return au.clip.length;
        }
        Debug.LogError ("需要获取的声音片段长度失败，原因：该声音片段不存在。。。");
        return soundLength;
    }

    public static float  GetSoundLength(string clipPath)
    {
        float soundLength = -1;
        LuaHelper.GetResManager ().LoadAssetSync ( new string[]{ clipPath },new Type[]{typeof(AudioClip)},(objArr)=>
        {
            AudioClip ac = (AudioClip)objArr[0];
            if(ac!=null)
            {
                soundLength = ac.length;
            }
            else
            {
                Debug.LogError("需要获取的声音片段长度失败，原因：该声音片段不存在。。。" +clipPath );
            }
        });

        return soundLength;
    }


    public static void PlaySoundOnce(string clipPath)
    {
        PlaySoundOnce (clipPath, false);
    }

    public static void  PlaySoundOnce(string clipPath, bool force)
    {
        PlaySoundOnce (clipPath, force, false);
    }

    public static void  PlaySoundOnce(string clipPath, bool force, bool loop)
    {
        if (!bSoundSwitch)
        {
            return;
        }
        if (SoundManager.handleDestroySound == null)
        {
            SoundManager.handleDestroySound = DestroySoundHandle;
        }
        if (id2clipDict.ContainsValue(clipPath))
        {
            if (force)
            {
                StopSound (clipPath);
            }
            else
            {
                return;
            }
        }
        LuaHelper.GetResManager ().LoadAssetSync ( new string[]{ clipPath },new Type[]{typeof(AudioClip)},(objArr)=>
        {
            if(id2clipDict.ContainsValue(clipPath)&&!force)
            {
                return;
            }
            AudioClip ac = (AudioClip)objArr[0];
            if(ac)
            {
                int soundId = SoundManager.PlaySound(ac, 1, loop, null);
                id2clipDict.Add(soundId, clipPath);
            }
            else
            {
                Debug.LogFormat("*********文件 {0} 不存在",clipPath);
            }
            Util.ClearMemory();
        });
    }

    public static void DestroySoundHandle(Int32 soundId)
    {
        if(id2clipDict.ContainsKey(soundId))
        {
            id2clipDict.Remove (soundId);
        }
    }



}
