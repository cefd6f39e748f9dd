using System.Collections.Generic;

namespace LuaFramework {
    /// <summary>
    /// Hands received socket messages, once a frame, to the command registered for DispatchMessage.
    /// </summary>
    public class NetworkManager : Manager {
        public const string DispatchMessage = "DispatchMessage";
        private static readonly Queue<KeyValuePair<int, ByteBuffer>> sEvents = new Queue<KeyValuePair<int, ByteBuffer>>();

        public static void AddEvent(int protocal, ByteBuffer data) {
            lock (sEvents) {
                sEvents.Enqueue(new KeyValuePair<int, ByteBuffer>(protocal, data));
            }
        }

        void Update() {
            while (true) {
                KeyValuePair<int, ByteBuffer> ev;
                lock (sEvents) {
                    if (sEvents.Count == 0) break;
                    ev = sEvents.Dequeue();
                }
                facade.SendMessageCommand(DispatchMessage, ev);
            }
        }

        /// <summary>
        /// Drops the messages not yet dispatched.
        /// </summary>
        public void Unload() {
            lock (sEvents) {
                sEvents.Clear();
            }
        }
    }
}
