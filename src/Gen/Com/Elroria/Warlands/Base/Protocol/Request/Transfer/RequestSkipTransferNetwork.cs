/*
 * Holds a transfer id as a one-field protocol buffer message and converts it to and from bytes.
 * Reads start from a stream or a byte array and land in one of three loops: until end of stream,
 * until a length prefix read from the stream is used up, or until a length passed by the caller is
 * used up. ToObject and the byte-array overloads use a MemoryStream with the end-of-stream loop.
 * Serialize writes the varint field while holding a scratch stream from the shared
 * ProtocolParser.Stack, which it returns; SerializeToBytes and SerializeLengthDelimited wrap it.
 */
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Request.Transfer {
  
  #region Messages
  [global::System.Serializable]
  public class RequestSkipTransferNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {

    #region Properties
    public int TransferId { get; set; }

    /// <summary>
    /// Fills this object from the buffer. A buffer without field 1 leaves TransferId unchanged.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
      return Deserialize(buffer, this);
    }
    #endregion

    #region Serializer (RequestSkipTransferNetwork)
    public static RequestSkipTransferNetwork Deserialize(global::System.IO.Stream stream) {
      var instance = new RequestSkipTransferNetwork();
      Deserialize(stream, instance);
      return instance;
    }

    public static RequestSkipTransferNetwork DeserializeLengthDelimited(global::System.IO.Stream stream) {
      var instance = new RequestSkipTransferNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static RequestSkipTransferNetwork DeserializeLength(global::System.IO.Stream stream, int length) {
      var instance = new RequestSkipTransferNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static RequestSkipTransferNetwork Deserialize(byte[] buffer) {
      var instance = new RequestSkipTransferNetwork();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static RequestSkipTransferNetwork Deserialize(byte[] buffer, RequestSkipTransferNetwork instance) {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Consumes the stream to its end as one message. If field 1 repeats, the last occurrence
    /// overwrites the earlier ones.
    /// </summary>
    public static RequestSkipTransferNetwork Deserialize(global::System.IO.Stream stream, RequestSkipTransferNetwork instance) {
      while (true)
      {
        int key = stream.ReadByte();
        if (key == -1)
          break;
        switch (key) {
          // Key 8 encodes field 1 with varint wire type. Casting the 64-bit value to int keeps the
          // low 32 bits, so -1 written as ten varint bytes comes back as -1.
          case 8:
            instance.TransferId = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            // Other keys are finished by ReadKey. Field 0 is rejected as a broken stream, and
            // unknown fields are skipped according to their wire type rather than causing a
            // failure.
            var Key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
            if (Key.Field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, Key);
            continue;
        }
      }
      return instance;
    }

    public static RequestSkipTransferNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, RequestSkipTransferNetwork instance) {
      // The length prefix is changed into the absolute stream position where the message ends.
      // Example: 02 08 09 at position 0 gives length 2, an end of 3, and a TransferId of 9.
      long length = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      length += stream.Position;

      while (true) {
        // Stopping requires the exact end. A position past it means some field read beyond this
        // message and raises an error.
        if (stream.Position >= length) {
          if (stream.Position == length)
            break;
          else
            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        int key = stream.ReadByte();
        // Running out of data inside the declared length throws instead of returning a partial
        // message.
        if (key == -1)
          throw new global::System.IO.EndOfStreamException();
        switch (key) {
          case 8:
            instance.TransferId = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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

    public static RequestSkipTransferNetwork DeserializeLength(global::System.IO.Stream stream, int length, RequestSkipTransferNetwork instance) {
      // The caller supplies the size, so no prefix is read. The loop stops at the current position
      // plus length.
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
            instance.TransferId = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
    /// Always emits field 1, so a default instance serializes to 08 00 and a TransferId of 1 to 08
    /// 01.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, RequestSkipTransferNetwork instance) {
      // Borrows a scratch stream from the shared ProtocolParser.Stack and pushes it back at the
      // end, keeping the stack balanced for other serializers.
      var msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      stream.WriteByte(8);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.TransferId);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
    }

    public static byte[] SerializeToBytes(RequestSkipTransferNetwork instance) {
      using (var ms = new global::System.IO.MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    /// <summary>
    /// Writing the body into a separate array gives its length for the varint prefix.
    /// DeserializeLengthDelimited undoes this framing.
    /// </summary>
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, RequestSkipTransferNetwork instance) {
      byte[] buffer = SerializeToBytes (instance);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32 (stream, (uint)buffer.Length);
      stream.Write (buffer, 0, buffer.Length);
    }
    #endregion

  }
  #endregion

}
