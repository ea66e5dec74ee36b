/*
 * Holds a player id and an optional nested DataTimeMissionTypeNetwork message as protocol buffer
 * fields 1 and 2, and converts them to and from bytes. Reading goes through three stream loops
 * that stop at end of stream, at a length prefix read from the stream, or at a length the caller
 * gives. The byte-array and ToObject forms feed the end-of-stream loop through a MemoryStream.
 * Field 2 is handed to DataTimeMissionTypeNetwork.DeserializeLengthDelimited, which reads its own
 * length prefix. Serialize borrows a scratch MemoryStream from the shared ProtocolParser.Stack to
 * measure the nested message before writing it, and returns that stream afterwards.
 */
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Request.Quest.Mission {
  
  #region Messages
  [global::System.Serializable]
  public class RequestSkipTimeMissionsNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {

    #region Properties
    public int PlayerId { get; set; }

    public global::Gen.Com.Elroria.Warlands.Base.Data.Quest.DataTimeMissionTypeNetwork TimeMissionType { get; set; }

    /// <summary>
    /// Reads into this existing object. Fields present in the buffer overwrite, and a present field
    /// 2 is read into the current TimeMissionType if one is already set.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
      return Deserialize(buffer, this);
    }
    #endregion

    #region Serializer (RequestSkipTimeMissionsNetwork)
    public static RequestSkipTimeMissionsNetwork Deserialize(global::System.IO.Stream stream) {
      var instance = new RequestSkipTimeMissionsNetwork();
      Deserialize(stream, instance);
      return instance;
    }

    public static RequestSkipTimeMissionsNetwork DeserializeLengthDelimited(global::System.IO.Stream stream) {
      var instance = new RequestSkipTimeMissionsNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static RequestSkipTimeMissionsNetwork DeserializeLength(global::System.IO.Stream stream, int length) {
      var instance = new RequestSkipTimeMissionsNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static RequestSkipTimeMissionsNetwork Deserialize(byte[] buffer) {
      var instance = new RequestSkipTimeMissionsNetwork();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static RequestSkipTimeMissionsNetwork Deserialize(byte[] buffer, RequestSkipTimeMissionsNetwork instance) {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Consumes the stream to its end as one message. If field 2 is missing, TimeMissionType stays
    /// as it was, which for a freshly created instance is null.
    /// </summary>
    public static RequestSkipTimeMissionsNetwork Deserialize(global::System.IO.Stream stream, RequestSkipTimeMissionsNetwork instance) {
      while (true)
      {
        int key = stream.ReadByte();
        if (key == -1)
          break;
        switch (key) {
          // Key 8 is field 1 as a varint. The int cast keeps the low 32 bits, so negative ids come
          // back from their 64-bit two's-complement form unchanged.
          case 8:
            instance.PlayerId = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          // Key 18 is field 2 with length-delimited wire type ((2 << 3) | 2). When the field is
          // already set, a repeated occurrence is read into the existing object instead of
          // replacing it.
          case 18:
            if (instance.TimeMissionType == null) {
              instance.TimeMissionType = global::Gen.Com.Elroria.Warlands.Base.Data.Quest.DataTimeMissionTypeNetwork.DeserializeLengthDelimited(stream);
            } else {
              global::Gen.Com.Elroria.Warlands.Base.Data.Quest.DataTimeMissionTypeNetwork.DeserializeLengthDelimited(stream, instance.TimeMissionType);
            }
            continue;
          default:
            // Other key bytes are completed by ReadKey. Field 0 is rejected as corrupt data, and
            // unknown fields are skipped by wire type so the read continues.
            var Key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
            if (Key.Field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, Key);
            continue;
        }
      }
      return instance;
    }

    public static RequestSkipTimeMissionsNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, RequestSkipTimeMissionsNetwork instance) {
      // The prefix becomes an absolute end position. Example: 02 08 07 from position 0 gives
      // length 2, an end of 3, and a PlayerId of 7, with TimeMissionType left untouched.
      long length = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      length += stream.Position;

      while (true) {
        // The loop stops only on the exact end. Overshooting means a nested read or a skipped
        // field ran past this message's bytes.
        if (stream.Position >= length) {
          if (stream.Position == length)
            break;
          else
            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        int key = stream.ReadByte();
        // A stream that ends before the declared length means the message was cut short.
        if (key == -1)
          throw new global::System.IO.EndOfStreamException();
        switch (key) {
          case 8:
            instance.PlayerId = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            if (instance.TimeMissionType == null) {
              instance.TimeMissionType = global::Gen.Com.Elroria.Warlands.Base.Data.Quest.DataTimeMissionTypeNetwork.DeserializeLengthDelimited(stream);
            } else {
              global::Gen.Com.Elroria.Warlands.Base.Data.Quest.DataTimeMissionTypeNetwork.DeserializeLengthDelimited(stream, instance.TimeMissionType);
            }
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

    /// <summary>
    /// Works like the prefixed form, but the length comes from the caller and no prefix is read.
    /// </summary>
    public static RequestSkipTimeMissionsNetwork DeserializeLength(global::System.IO.Stream stream, int length, RequestSkipTimeMissionsNetwork instance) {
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
            instance.PlayerId = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            if (instance.TimeMissionType == null) {
              instance.TimeMissionType = global::Gen.Com.Elroria.Warlands.Base.Data.Quest.DataTimeMissionTypeNetwork.DeserializeLengthDelimited(stream);
            } else {
              global::Gen.Com.Elroria.Warlands.Base.Data.Quest.DataTimeMissionTypeNetwork.DeserializeLengthDelimited(stream, instance.TimeMissionType);
            }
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
    /// Field 1 is always written. Field 2 is written only when TimeMissionType is not null, so a
    /// null type reads back as null.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, RequestSkipTimeMissionsNetwork instance) {
      var msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      stream.WriteByte(8);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.PlayerId);
      if (instance.TimeMissionType != null) {
        stream.WriteByte(18);
        // Clears bytes left in the shared scratch stream by an earlier user before the nested
        // message is written into it.
        msField.SetLength(0);
        global::Gen.Com.Elroria.Warlands.Base.Data.Quest.DataTimeMissionTypeNetwork.Serialize(msField, instance.TimeMissionType);
        // The nested message goes into the scratch stream first so that its length is known for
        // the prefix. Example: a nested body of 3 bytes is emitted as 12 03 followed by those 3
        // bytes.
        uint length = (uint)msField.Length;
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
        // GetBuffer exposes the whole backing array, which can be longer than the data written, so
        // only length bytes are copied.
        stream.Write(msField.GetBuffer(), 0, (int)length);
      }
      // Returns the borrowed scratch stream so that the next Serialize call on this thread's
      // parser state can pop it again.
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
    }

    public static byte[] SerializeToBytes(RequestSkipTimeMissionsNetwork instance) {
      using (var ms = new global::System.IO.MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    /// <summary>
    /// Builds the body into its own array to learn its size, then writes the varint length and the
    /// body. DeserializeLengthDelimited reads this pair back.
    /// </summary>
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, RequestSkipTimeMissionsNetwork instance) {
      byte[] buffer = SerializeToBytes (instance);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32 (stream, (uint)buffer.Length);
      stream.Write (buffer, 0, buffer.Length);
    }
    #endregion

  }
  #endregion

}
