/*
 * Message contract: a read-only Name, plus a settable Body object and Type string.
 */
namespace LuaFramework {
    public interface IMessage {
        string Name { get; }
        object Body { set; get; }
        string Type { set; get; }

        string ToString();
    }
}
