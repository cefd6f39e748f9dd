/*
 * Connection-loss kinds: the abnormal Exception first, then the normal Disconnect.
 */
namespace LuaFramework {
    public enum DisType {
        Exception,          //异常掉线
        Disconnect,         //正常掉线
    }
}
