/*
 * Forwards a network message to Lua's Network.OnSocket as a protocol number and ByteBuffer;
 * messages with a null body are ignored.
 */
using System.Collections.Generic;

namespace LuaFramework {
    /// <summary>
    /// 网络消息分发命令
    /// </summary>
    public class SocketCommand : ControllerCommand {
        public SocketCommand() {

        }

        public override void Execute(IMessage message) {
            object data = message.Body;
            if (data == null) return;

            // Any other body type makes this unboxing cast throw.
            KeyValuePair<int, ByteBuffer> buffer = (KeyValuePair<int, ByteBuffer>)data;
            int protocal = buffer.Key;
            ByteBuffer buff = buffer.Value;
            Util.CallMethod("Network", "OnSocket", protocal, buff);      //分发Lua消息
        }
    }
}
