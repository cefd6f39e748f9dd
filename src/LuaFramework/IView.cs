/*
 * View contract with one callback, OnMessage, for handling an IMessage.
 */
namespace LuaFramework {
    public interface IView {
        void OnMessage(IMessage message);              //处理分发的消息事件
    }
}
