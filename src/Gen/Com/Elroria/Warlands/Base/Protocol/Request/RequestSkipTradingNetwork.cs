/*
 * Holds a start area id as a single-field protocol buffer message and converts it to and from
 * bytes. The public Deserialize overloads create or accept an instance and pass it to one of three
 * stream loops: read to end of stream, read up to a length prefix taken from the stream, or read
 * up to a caller-given length. Byte arrays and ToObject go through a MemoryStream into the
 * end-of-stream loop. Serialize writes the single varint field while holding, and then returning,
 * a scratch stream from the shared ProtocolParser.Stack; the byte-array and length-prefixed
 * writers call it.
 */
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Request {
  
  #region Messages
  [global::System.Serializable]
  public class RequestSkipTradingNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {

    #region Properties
    public int StartAreaId { get; set; }

    /// <summary>
    /// Reads into this object. Values that the buffer does not contain are kept.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
      return Deserialize(buffer, this);
    }
    #endregion

    #region Serializer (RequestSkipTradingNetwork)
    public static RequestSkipTradingNetwork Deserialize(global::System.IO.Stream stream) {
      var instance = new RequestSkipTradingNetwork();
      Deserialize(stream, instance);
      return instance;
    }

    public static RequestSkipTradingNetwork DeserializeLengthDelimited(global::System.IO.Stream stream) {
      var instance = new RequestSkipTradingNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static RequestSkipTradingNetwork DeserializeLength(global::System.IO.Stream stream, int length) {
      var instance = new RequestSkipTradingNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static RequestSkipTradingNetwork Deserialize(byte[] buffer) {
      var instance = new RequestSkipTradingNetwork();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static RequestSkipTradingNetwork Deserialize(byte[] buffer, RequestSkipTradingNetwork instance) {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Treats everything up to ReadByte returning -1 as one message, so trailing data in the stream
    /// would be read as more fields. A repeated field 1 leaves the last value.
    /// </summary>
    public static RequestSkipTradingNetwork Deserialize(global::System.IO.Stream stream, RequestSkipTradingNetwork instance) {
      while (true)
      {
        int key = stream.ReadByte();
        if (key == -1)
          break;
        switch (key) {
          // Key 8 means field 1, varint. The cast to int keeps the low 32 bits, so a negative
          // StartAreaId written as a sign-extended 64-bit varint reads back as the same number.
          case 8:
            instance.StartAreaId = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            // Unrecognised key bytes are completed by ReadKey, field 0 is treated as corrupt, and
            // any other field is skipped by its wire type so that extra fields do not break the
            // read.
            var Key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
            if (Key.Field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, Key);
            continue;
        }
      }
      return instance;
    }

    public static RequestSkipTradingNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, RequestSkipTradingNetwork instance) {
      // Converts the prefix into an end position. Example: 02 08 03 starting at position 0 yields
      // length 2 and an end of 3, and StartAreaId becomes 3.
      long length = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      length += stream.Position;

      while (true) {
        // Reaching the end exactly stops the loop. Passing it means the last field ran over the
        // boundary, which raises an error.
        if (stream.Position >= length) {
          if (stream.Position == length)
            break;
          else
            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        int key = stream.ReadByte();
        // The stream ending before the declared length is an error, unlike the unbounded loop,
        // where it simply ends the message.
        if (key == -1)
          throw new global::System.IO.EndOfStreamException();
        switch (key) {
          case 8:
            instance.StartAreaId = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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

    public static RequestSkipTradingNetwork DeserializeLength(global::System.IO.Stream stream, int length, RequestSkipTradingNetwork instance) {
      // Same as the prefixed loop, with the byte count passed in rather than read from the stream.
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
            instance.StartAreaId = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
    /// Field 1 is written unconditionally, so 0 becomes 08 00 and 300 becomes 08 AC 02.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, RequestSkipTradingNetwork instance) {
      // The scratch stream is popped from the shared stack and pushed back before returning so the
      // stack stays balanced.
      var msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      stream.WriteByte(8);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.StartAreaId);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
    }

    public static byte[] SerializeToBytes(RequestSkipTradingNetwork instance) {
      using (var ms = new global::System.IO.MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    /// <summary>
    /// The body is produced first so its byte count can be written as a varint ahead of it, which
    /// is the framing DeserializeLengthDelimited expects.
    /// </summary>
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, RequestSkipTradingNetwork instance) {
      byte[] buffer = SerializeToBytes (instance);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32 (stream, (uint)buffer.Length);
      stream.Write (buffer, 0, buffer.Length);
    }
    #endregion

  }
  #endregion

}
