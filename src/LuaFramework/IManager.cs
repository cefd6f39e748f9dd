namespace LuaFramework {
    /// <summary>
    /// Marks the managers that the facade holds by name.
    /// </summary>
    public interface IManager {
    }
}
