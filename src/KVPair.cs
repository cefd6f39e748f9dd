/// <summary>
/// A serializable string key and value pair, used by LuaKVData's list.
/// </summary>
[System.Serializable]
public class KVPair
{
    public string key = string.Empty;
    public string value = string.Empty;
}
