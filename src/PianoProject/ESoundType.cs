namespace PianoProject
{
    /// <summary>The instruments of the piano's keys (PianoSoundManager's clip sets A to D).</summary>
    public enum ESoundType
    {
        GangQin,
        MuQin,
        GuZheng,
        JiTa
    }
}
