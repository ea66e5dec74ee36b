/*
 * Transfers a quest's state as a protocol buffer message whose only field, number 1, is the state
 * enum encoded as a varint. Writing goes through Serialize, which the byte-array and
 * length-prefixed writers build on. Reading goes through one of three loops that differ only in
 * where they stop: the end of the stream, a varint length read first, or a length the caller
 * passes. Each loop assigns Value on key byte 8 and skips other fields, so data with extra fields
 * still decodes.
 */
namespace Gen.Com.Elroria.Warlands.Protocol.Data.Quest {
  [global::System.Serializable]
  public class DataQuestStateNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {

    /// <summary>
    /// Members run from IS_NEW at 0 to COLLECTED at 3, and these numbers, not the names, are what
    /// is encoded.
    /// </summary>
    public enum DataQuestStateType {

      IS_NEW = 0,

      STARTED = 1,

      COMPLETED = 2,

      COLLECTED = 3
    }


    public DataQuestStateNetwork() {
    }

    /// <summary>
    /// Defaults to IS_NEW, so a message that omits field 1 decodes as IS_NEW when read into a new
    /// instance.
    /// </summary>
    public DataQuestStateNetwork.DataQuestStateType Value {
      
      get;
      set;
    }

    /// <summary>
    /// Reuses this object, so the state is only replaced if the buffer actually carries field 1.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
      return Deserialize(buffer, this);
    }

    public static DataQuestStateNetwork Deserialize(global::System.IO.Stream stream) {
      DataQuestStateNetwork instance = new DataQuestStateNetwork();
      Deserialize(stream, instance);
      return instance;
    }

    public static DataQuestStateNetwork DeserializeLengthDelimited(global::System.IO.Stream stream) {
      DataQuestStateNetwork instance = new DataQuestStateNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static DataQuestStateNetwork DeserializeLength(global::System.IO.Stream stream, int length) {
      DataQuestStateNetwork instance = new DataQuestStateNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static DataQuestStateNetwork Deserialize(byte[] buffer) {
      DataQuestStateNetwork instance = new DataQuestStateNetwork();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static DataQuestStateNetwork Deserialize(byte[] buffer, DataQuestStateNetwork instance) {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// If field 1 appears more than once, each occurrence overwrites the last, so the final one
    /// wins.
    /// </summary>
    public static DataQuestStateNetwork Deserialize(global::System.IO.Stream stream, DataQuestStateNetwork instance) {
      while (true) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          break;
        }
        switch (keyByte) {
          case 8:
            //Value
            instance.Value = (DataQuestStateNetwork.DataQuestStateType)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            // A key byte that is not 8, such as 16 for a field 2 varint, falls through to generic
            // key decoding.
            SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field = key.Field;
            if (field == 0) {
              throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            }
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      return instance;
    }

    public static DataQuestStateNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, DataQuestStateNetwork instance) {
      // A prefix of 0 makes limit equal the current position, so the loop ends at once and
      // instance is unchanged.
      long limit =  SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (true) {
        if (stream.Position >= limit) {
          if (stream.Position == limit) {
            break;
          }
          throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // Truncated input throws here instead of ending quietly, as the plain Deserialize does
        // when ReadByte returns -1.
        if (keyByte == -1) {
          throw new global::System.IO.EndOfStreamException();
        }
        switch (keyByte) {
          case 8:
            //Value
            instance.Value = (DataQuestStateNetwork.DataQuestStateType)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field = key.Field;
            if (field == 0) {
              throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            }
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      return instance;
    }

    public static DataQuestStateNetwork DeserializeLength(global::System.IO.Stream stream, int length, DataQuestStateNetwork instance) {
      // Position is read before any byte, so the stream must support Position; the same holds for
      // the length-delimited form.
      long limit = stream.Position + length;
      while (true) {
        if (stream.Position >= limit) {
          if (stream.Position == limit) {
            break;
          }
          throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          throw new global::System.IO.EndOfStreamException();
        }
        switch (keyByte) {
          case 8:
            //Value
            instance.Value = (DataQuestStateNetwork.DataQuestStateType)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field = key.Field;
            if (field == 0) {
              throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            }
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      return instance;
    }

    public byte[] ToBytes() {
      return SerializeToBytes(this);
    }

    public static void Serialize(global::System.IO.Stream stream, DataQuestStateNetwork instance) {
      global::System.IO.MemoryStream ms = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      
      //Value
      stream.WriteByte(8);
      // Written unconditionally, so even IS_NEW costs two bytes, 08 00, and the output is never
      // empty.
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Value);

      SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
    }

    public static byte[] SerializeToBytes(DataQuestStateNetwork instance) {
      using (var stream = new global::System.IO.MemoryStream()) {
        Serialize(stream, instance);
        // ToArray is taken inside the using block, before the MemoryStream is disposed.
        return stream.ToArray();
      }
    }

    public static void SerializeLengthDelimited(global::System.IO.Stream stream, DataQuestStateNetwork instance) {
      byte[] buffer = SerializeToBytes(instance);
      // For STARTED the body is 08 01, so the stream receives 02 08 01: the length 2 followed by
      // the body.
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }

  }
  
}
