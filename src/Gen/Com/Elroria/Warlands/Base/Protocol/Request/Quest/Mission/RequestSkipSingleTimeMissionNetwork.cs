/*
 * Holds one mission id as a protocol buffer message and converts it to and from bytes. Every read
 * path ends in one of three stream loops, which differ only in where they stop: at end of stream,
 * at a length prefix read from the stream, or at a length the caller passes in. The byte-array and
 * ToObject entry points wrap the array in a MemoryStream and use the end-of-stream loop. Writing
 * goes through Serialize, which borrows a scratch MemoryStream from the shared
 * ProtocolParser.Stack and returns it before leaving. SerializeToBytes and
 * SerializeLengthDelimited are built on Serialize.
 */
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Request.Quest.Mission {
  
  #region Messages
  [global::System.Serializable]
  public class RequestSkipSingleTimeMissionNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {

    #region Properties
    public int MissionId { get; set; }

    /// <summary>
    /// Reads the bytes into this object rather than a new one. Fields present in the buffer
    /// overwrite the current values, and absent ones keep them.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
      return Deserialize(buffer, this);
    }
    #endregion

    #region Serializer (RequestSkipSingleTimeMissionNetwork)
    public static RequestSkipSingleTimeMissionNetwork Deserialize(global::System.IO.Stream stream) {
      var instance = new RequestSkipSingleTimeMissionNetwork();
      Deserialize(stream, instance);
      return instance;
    }

    public static RequestSkipSingleTimeMissionNetwork DeserializeLengthDelimited(global::System.IO.Stream stream) {
      var instance = new RequestSkipSingleTimeMissionNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static RequestSkipSingleTimeMissionNetwork DeserializeLength(global::System.IO.Stream stream, int length) {
      var instance = new RequestSkipSingleTimeMissionNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static RequestSkipSingleTimeMissionNetwork Deserialize(byte[] buffer) {
      var instance = new RequestSkipSingleTimeMissionNetwork();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static RequestSkipSingleTimeMissionNetwork Deserialize(byte[] buffer, RequestSkipSingleTimeMissionNetwork instance) {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Reads until ReadByte returns -1, so the whole rest of the stream is taken as this one
    /// message. If field 1 appears twice, the later value overwrites the earlier, so the last one
    /// wins.
    /// </summary>
    public static RequestSkipSingleTimeMissionNetwork Deserialize(global::System.IO.Stream stream, RequestSkipSingleTimeMissionNetwork instance) {
      while (true)
      {
        int key = stream.ReadByte();
        if (key == -1)
          break;
        switch (key) {
          // Key byte 8 is field 1 with varint wire type ((1 << 3) | 0). The int cast keeps the low
          // 32 bits, so a MissionId of -1, written as the 64-bit value 0xFFFFFFFFFFFFFFFF, reads
          // back as -1.
          case 8:
            instance.MissionId = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            // Any other key byte goes to ReadKey, which can finish a key that takes more than one
            // byte. Field 0 never occurs in valid data. Unknown fields are skipped according to
            // their wire type instead of failing the read.
            var Key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
            if (Key.Field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, Key);
            continue;
        }
      }
      return instance;
    }

    public static RequestSkipSingleTimeMissionNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, RequestSkipSingleTimeMissionNetwork instance) {
      // Turns the varint prefix into an absolute end position. Example: the bytes 02 08 05 read
      // from position 0 give length 2 and position 1 after the prefix, so the end is 3, which is
      // reached after key 08 and value 05. The stream must support Position.
      long length = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      length += stream.Position;

      while (true) {
        // Landing exactly on the end finishes the message. Going past it means a field crossed the
        // message boundary, so the read is rejected.
        if (stream.Position >= length) {
          if (stream.Position == length)
            break;
          else
            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        int key = stream.ReadByte();
        // Running out of bytes before the declared end means the message was cut short.
        if (key == -1)
          throw new global::System.IO.EndOfStreamException();
        switch (key) {
          case 8:
            instance.MissionId = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            var Key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
            if (Key.Field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, Key);
            continue;
        }
      }

      return instance;
    }

    public static RequestSkipSingleTimeMissionNetwork DeserializeLength(global::System.IO.Stream stream, int length, RequestSkipSingleTimeMissionNetwork instance) {
      // Same bounded loop as the length-delimited form, except the caller supplies the byte count
      // and the stream holds no prefix.
      long limit = stream.Position + length;
      while (true) {
        if (stream.Position >= limit) {
          if (stream.Position == limit)
            break;
          else
            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        int key = stream.ReadByte();
        if (key == -1)
          throw new global::System.IO.EndOfStreamException();
        switch (key) {
          case 8:
            instance.MissionId = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            var Key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
            if (Key.Field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, Key);
            continue;
        }
      }

      return instance;
    }
    public byte[] ToBytes() {
      return SerializeToBytes(this);
    }
    /// <summary>
    /// Field 1 is always written, even when it is 0, so a default message is the two bytes 08 00
    /// and a MissionId of 5 gives 08 05.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, RequestSkipSingleTimeMissionNetwork instance) {
      // Takes a scratch stream from the shared ProtocolParser.Stack and pushes it back at the end
      // so later Serialize calls can reuse it.
      var msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      stream.WriteByte(8);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.MissionId);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
    }

    public static byte[] SerializeToBytes(RequestSkipSingleTimeMissionNetwork instance) {
      using (var ms = new global::System.IO.MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    /// <summary>
    /// Serializes into a separate array first because the varint length prefix has to be known
    /// before the body is written. DeserializeLengthDelimited reads this framing back.
    /// </summary>
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, RequestSkipSingleTimeMissionNetwork instance) {
      byte[] buffer = SerializeToBytes (instance);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32 (stream, (uint)buffer.Length);
      stream.Write (buffer, 0, buffer.Length);
    }
    #endregion

  }
  #endregion

}
