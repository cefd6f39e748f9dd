/*
 * Non-generic static wrappers over Unity's PlayableExtensions, each forwarding a plain Playable
 * handle to the matching generic extension with its type arguments fixed to Playable. Every method
 * only delegates, so validity checks, port ranges and errors come from the Playables API itself.
 * Callers get closed, non-generic signatures for inputs and weights, timing, play state and
 * destruction.
 */
using UnityEngine;
using UnityEngine.Playables;
public class MyPlayableEx
{
    /// <summary>
    /// Adds one input port, connects output sourceOutputIndex of sourcePlayable to it with the
    /// given weight and returns the new port's index; on a playable with 2 inputs it returns 2.
    /// </summary>
    public static int AddInput(Playable playable, Playable sourcePlayable, int sourceOutputIndex, float weight = 0.0f)
    {
        return PlayableExtensions.AddInput<Playable, Playable>(playable, sourcePlayable, sourceOutputIndex, weight);
    }
    /// <summary>
    /// These three report what the API allows for this handle before ConnectInput, Destroy or
    /// SetInputWeight is called on it.
    /// </summary>
    public static bool CanChangeInputs(Playable playable)
    {
        return PlayableExtensions.CanChangeInputs<Playable>(playable);
    }
    public static bool CanDestroy(Playable playable)
    {
        return PlayableExtensions.CanDestroy<Playable>(playable);
    }
    public static bool CanSetWeights(Playable playable)
    {
        return PlayableExtensions.CanSetWeights<Playable>(playable);
    }
    /// <summary>
    /// Connects to an existing port, so inputIndex must be below GetInputCount; unlike AddInput it
    /// does not create the port or set a weight.
    /// </summary>
    public static void ConnectInput(Playable playable, int inputIndex, Playable sourcePlayable, int sourceOutputIndex)
    {
        PlayableExtensions.ConnectInput<Playable, Playable>(playable, inputIndex, sourcePlayable, sourceOutputIndex);
    }
    /// <summary>
    /// Same connection as above, then the port weight is set as well.
    /// </summary>
    public static void ConnectInput(Playable playable, int inputIndex, Playable sourcePlayable, int sourceOutputIndex, float weight)
    {
        PlayableExtensions.ConnectInput<Playable, Playable>(playable, inputIndex, sourcePlayable, sourceOutputIndex, weight);
    }

    /// <summary>
    /// After this call the handle no longer refers to a live playable and IsValid returns false for
    /// it.
    /// </summary>
    public static void Destroy(Playable playable)
    {
        PlayableExtensions.Destroy<Playable>(playable);
    }

    public static double GetDelay(Playable playable)
    {
        return PlayableExtensions.GetDelay<Playable>(playable);
    }

    /// <summary>
    /// Duration is in seconds of the playable's local time.
    /// </summary>
    public static double GetDuration(Playable playable)
    {
        return PlayableExtensions.GetDuration<Playable>(playable);
    }

    public static PlayableGraph GetGraph(Playable playable)
    {
        return PlayableExtensions.GetGraph<Playable>(playable);
    }

    /// <summary>
    /// Returns the playable connected to the given input port; ports run from 0 to GetInputCount
    /// minus 1.
    /// </summary>
    public static Playable GetInput(Playable playable, int inputPort)
    {
        return PlayableExtensions.GetInput<Playable>(playable, inputPort);
    }

    public static int GetInputCount(Playable playable)
    {
        return PlayableExtensions.GetInputCount<Playable>(playable);
    }

    /// <summary>
    /// Weights are what a mixer uses to blend inputs; two inputs at 0.5 each contribute equally.
    /// </summary>
    public static float GetInputWeight(Playable playable, int inputIndex)
    {
        return PlayableExtensions.GetInputWeight<Playable>(playable, inputIndex);
    }

    public static Playable GetOutput(Playable playable, int outputPort)
    {
        return PlayableExtensions.GetOutput<Playable>(playable, outputPort);
    }

    public static int GetOutputCount(Playable playable)
    {
        return PlayableExtensions.GetOutputCount<Playable>(playable);
    }

    public static PlayState GetPlayState(Playable playable)
    {
        return PlayableExtensions.GetPlayState<Playable>(playable);
    }

    public static double GetPreviousTime(Playable playable)
    {
        return PlayableExtensions.GetPreviousTime<Playable>(playable);
    }

    /// <summary>
    /// When true, SetTime on this playable also sets the same time on its inputs.
    /// </summary>
    public static bool GetPropagateSetTime(Playable playable)
    {
        return PlayableExtensions.GetPropagateSetTime<Playable>(playable);
    }

    /// <summary>
    /// Speed scales how fast local time advances; at 2.0, 0.5 s of graph time moves local time by
    /// 1.0 s.
    /// </summary>
    public static double GetSpeed(Playable playable)
    {
        return PlayableExtensions.GetSpeed<Playable>(playable);
    }

    public static double GetTime(Playable playable)
    {
        return PlayableExtensions.GetTime<Playable>(playable);
    }

    public static bool IsDelayed(Playable playable)
    {
        return PlayableExtensions.IsDelayed<Playable>(playable);
    }

    public static bool IsDone(Playable playable)
    {
        return PlayableExtensions.IsDone<Playable>(playable);
    }

    /// <summary>
    /// True while the handle refers to a playable that exists in a valid graph; the other wrappers
    /// need this.
    /// </summary>
    public static bool IsValid(Playable playable)
    {
        return PlayableExtensions.IsValid<Playable>(playable);
    }

    public static void Pause(Playable playable)
    {
        PlayableExtensions.Pause<Playable>(playable);
    }

    public static void Play(Playable playable)
    {
        PlayableExtensions.Play<Playable>(playable);
    }

    public static void SetDelay(Playable playable, double delay)
    {
        PlayableExtensions.SetDelay<Playable>(playable, delay);
    }

    public static void SetDone(Playable playable, bool value)
    {
        PlayableExtensions.SetDone<Playable>(playable, value);
    }

    public static void SetDuration(Playable playable, double value)
    {
        PlayableExtensions.SetDuration<Playable>(playable, value);
    }

    /// <summary>
    /// Sets the number of input ports directly, where AddInput grows them one at a time.
    /// </summary>
    public static void SetInputCount(Playable playable, int value)
    {
        PlayableExtensions.SetInputCount<Playable>(playable, value);
    }

    public static void SetInputWeight(Playable playable, int inputIndex, float weight)
    {
        PlayableExtensions.SetInputWeight<Playable>(playable, inputIndex, weight);
    }

    /// <summary>
    /// Finds the port by the connected input playable instead of by index, then sets its weight.
    /// </summary>
    public static void SetInputWeight<U, V>(Playable playable, Playable input, float weight)
    {
        PlayableExtensions.SetInputWeight<Playable, Playable>(playable, input, weight);
    }

    public static void SetOutputCount(Playable playable, int value)
    {
        PlayableExtensions.SetOutputCount<Playable>(playable, value);
    }

    public static void SetPropagateSetTime(Playable playable, bool value)
    {
        PlayableExtensions.SetPropagateSetTime<Playable>(playable, value);
    }

    public static void SetSpeed(Playable playable, double value)
    {
        PlayableExtensions.SetSpeed<Playable>(playable, value);
    }

    /// <summary>
    /// Sets local time; with SetPropagateSetTime true the same time is pushed to the inputs.
    /// </summary>
    public static void SetTime(Playable playable, double value)
    {
        PlayableExtensions.SetTime<Playable>(playable, value);
    }
}
