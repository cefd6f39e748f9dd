/*
 * Routes each Timeline playable callback to a Lua object that a subclass builds, and falls back to
 * the PlayableBehaviour base method when the Lua side lacks that function. OnPlayableCreate builds
 * the Lua object only while the application is playing and looks up the nine handler functions
 * once. Each later callback calls its cached function with the Lua object as first argument, so
 * Lua receives it as self. OnPlayableDestroy runs the Lua destroy handler first and only then
 * disposes every cached function and the object. After that, later callbacks take the base path.
 */
using UnityEngine;
using UnityEngine.Playables;
using LuaInterface;
using LuaFramework;

public abstract class LuaPlayableBehaviour : PlayableBehaviour
{
    /// <summary>
    /// Lua object returned by CreateLuaClass. It is null outside play mode or when the subclass
    /// cannot build it, and then every callback uses the base behaviour.
    /// </summary>
    protected LuaTable luaClsInst = null;
    protected LuaFunction luaOnPlayableCreate = null;
    protected LuaFunction luaOnPlayableDestroy = null;
    protected LuaFunction luaOnBehaviourDelay = null;
    protected LuaFunction luaOnBehaviourPause = null;
    protected LuaFunction luaOnBehaviourPlay = null;
    protected LuaFunction luaOnGraphStart = null;
    protected LuaFunction luaOnGraphStop = null;
    protected LuaFunction luaPrepareData = null;
    protected LuaFunction luaPrepareFrame = null;

    /// <summary>
    /// Called only in play mode, from OnPlayableCreate. Returning null is allowed and leaves every
    /// hook unset.
    /// </summary>
    protected abstract LuaTable CreateLuaClass();

    public override void OnPlayableCreate(Playable playable)
    {
        Debug.Log ("OnPlayableCreate");

        // In edit mode, such as a Timeline preview, no Lua object is created, so all callbacks
        // fall through to the base class.
        if (Application.isPlaying) {
            luaClsInst = CreateLuaClass ();
        }

        if (luaClsInst != null)
        {
            luaOnPlayableCreate = luaClsInst.GetLuaFunction ("OnPlayableCreate");
            luaOnPlayableDestroy = luaClsInst.GetLuaFunction ("OnPlayableDestroy");
            luaOnBehaviourDelay = luaClsInst.GetLuaFunction ("OnBehaviourDelay");
            luaOnBehaviourPause = luaClsInst.GetLuaFunction ("OnBehaviourPause");
            luaOnBehaviourPlay = luaClsInst.GetLuaFunction ("OnBehaviourPlay");
            luaOnGraphStart = luaClsInst.GetLuaFunction ("OnGraphStart");
            luaOnGraphStop = luaClsInst.GetLuaFunction ("OnGraphStop");
            luaPrepareData = luaClsInst.GetLuaFunction ("PrepareData");
            luaPrepareFrame = luaClsInst.GetLuaFunction ("PrepareFrame");
        }

        // Each hook is checked on its own, so the Lua class may define any subset of them. A
        // missing one simply means the default behaviour.
        if (luaOnPlayableCreate != null)
        {
            luaOnPlayableCreate.Call<LuaTable, Playable> (luaClsInst, playable);
        } else{
            base.OnPlayableCreate (playable);
        }
    }

    public override void OnPlayableDestroy(Playable playable)
    {
        Debug.Log ("OnPlayableDestroy");
        if (luaOnPlayableDestroy != null)
        {
            luaOnPlayableDestroy.Call<LuaTable, Playable> (luaClsInst, playable);
        } else {
            base.OnPlayableDestroy (playable);
        }

        // Disposal comes after the Lua destroy handler has run, because that handler needs
        // luaOnPlayableDestroy and luaClsInst alive. Nulling each field makes any later callback
        // take the base path instead of touching a disposed reference.
        if (luaOnPlayableCreate != null)
        {
            luaOnPlayableCreate.Dispose ();
            luaOnPlayableCreate = null;
        }

        if (luaOnPlayableDestroy != null)
        {
            luaOnPlayableDestroy.Dispose ();
            luaOnPlayableDestroy = null;
        }

        if (luaOnBehaviourDelay != null)
        {
            luaOnBehaviourDelay.Dispose ();
            luaOnBehaviourDelay = null;
        }

        if (luaOnBehaviourPause != null)
        {
            luaOnBehaviourPause.Dispose ();
            luaOnBehaviourPause = null;
        }

        if (luaOnBehaviourPlay != null)
        {
            luaOnBehaviourPlay.Dispose ();
            luaOnBehaviourPlay = null;
        }

        if (luaOnGraphStart != null)
        {
            luaOnGraphStart.Dispose ();
            luaOnGraphStart = null;
        }

        if (luaOnGraphStop != null)
        {
            luaOnGraphStop.Dispose ();
            luaOnGraphStop = null;
        }

        if (luaPrepareData != null)
        {
            luaPrepareData.Dispose ();
            luaPrepareData = null;
        }

        if (luaPrepareFrame != null)
        {
            luaPrepareFrame.Dispose ();
            luaPrepareFrame = null;
        }

        if (luaClsInst != null)
        {
            luaClsInst.Dispose ();
            luaClsInst = null;
        }
    }

    /// <summary>
    /// Unlike the pause and play handlers, the Lua delay handler gets only the instance and the
    /// playable, without the FrameData.
    /// </summary>
    public override void OnBehaviourDelay(Playable playable, FrameData info)
    {
        Debug.Log ("OnBehaviourDelay");
        if (luaOnBehaviourDelay != null)
        {
            luaOnBehaviourDelay.Call<LuaTable, Playable> (luaClsInst, playable);
        } else{
            base.OnBehaviourDelay (playable, info);
        }
    }

    public override void OnBehaviourPause(Playable playable, FrameData info)
    {
        Debug.Log ("OnBehaviourPause");
        if (luaOnBehaviourPause != null)
        {
            // Pause, play, PrepareData and PrepareFrame pass the FrameData to Lua as a third
            // argument.
            luaOnBehaviourPause.Call<LuaTable, Playable, FrameData> (luaClsInst, playable, info);
        } else {
            base.OnBehaviourPause (playable, info);
        }
    }

    public override void OnBehaviourPlay(Playable playable, FrameData info)
    {
        Debug.Log ("OnBehaviourPlay");
        if (luaOnBehaviourPlay != null)
        {
            luaOnBehaviourPlay.Call<LuaTable, Playable, FrameData> (luaClsInst, playable, info);
        } else {
            base.OnBehaviourPlay (playable, info);
        }
    }

    public override void OnGraphStart(Playable playable)
    {
        Debug.Log ("OnGraphStart");
        if (luaOnGraphStart != null)
        {
            luaOnGraphStart.Call<LuaTable, Playable> (luaClsInst, playable);
        } else {
            base.OnGraphStart (playable);
        }
    }

    public override void OnGraphStop(Playable playable)
    {
        Debug.Log ("OnGraphStop");
        if (luaOnGraphStop != null)
        {
            luaOnGraphStop.Call<LuaTable, Playable> (luaClsInst, playable);
        } else {
            base.OnGraphStop (playable);
        }
    }

    public override void PrepareData(Playable playable, FrameData info)
    {
        Debug.Log ("PrepareData");
        if (luaPrepareData != null)
        {
            luaPrepareData.Call<LuaTable, Playable, FrameData> (luaClsInst, playable, info);
        } else {
            base.PrepareData (playable, info);
        }
    }

    /// <summary>
    /// PrepareFrame runs on every graph evaluation, so this Debug.Log writes a line per frame while
    /// the playable is active.
    /// </summary>
    public override void PrepareFrame(Playable playable, FrameData info)
    {
        Debug.Log ("PrepareFrame");
        if (luaPrepareFrame != null)
        {
            luaPrepareFrame.Call<LuaTable, Playable, FrameData> (luaClsInst, playable, info);
        } else {
            base.PrepareFrame (playable, info);
        }
    }
}
