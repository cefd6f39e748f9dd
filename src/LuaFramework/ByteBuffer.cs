namespace LuaFramework {
    /// <summary>
    /// The body of a socket message.
    /// </summary>
    public class ByteBuffer {
        private readonly byte[] data;

        public ByteBuffer(byte[] data) {
            this.data = data;
        }
    }
}
