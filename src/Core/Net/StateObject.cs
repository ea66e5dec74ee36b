namespace Core.Net
{
    /// <summary> A byte buffer and how many of its bytes are used (to send, or received). </summary>
    public class StateObject
    {
        public StateObject(int bufferSize)
        {
            Buffer = new byte[bufferSize];
        }

        public StateObject(byte[] bytes)
        {
            Buffer = bytes;
            Count = bytes.Length;
        }

        public byte[] Buffer { get; private set; }

        public int Count { get; set; }
    }
}
