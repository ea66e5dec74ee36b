/*
 * Wraps a ranking point-type choice in a one-field protocol buffer message, with field 1 holding
 * the enum as a varint. Serialize writes that field, SerializeToBytes collects it into an array,
 * and SerializeLengthDelimited puts a varint byte count in front. The three Deserialize families
 * read back those three shapes: whole stream, length-prefixed, or caller-given length. All readers
 * share one loop: match the key byte, decode or skip, and repeat until the end condition.
 * Instances can be created fresh or passed in to be filled.
 */
namespace Gen.Com.Elroria.Warlands.Protocol.Data {
  [global::System.Serializable]
  public class DataRankingPointTypeNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {

    public enum DataRankingPointTypeType {

      HONOR = 0,

      FEAR = 1,

      POINTS_EVENT_POINTS = 2
    }


    public DataRankingPointTypeNetwork() {
    }

    /// <summary>
    /// Holds whatever number was decoded, even one outside HONOR, FEAR and POINTS_EVENT_POINTS,
    /// since the enum cast performs no range check.
    /// </summary>
    public DataRankingPointTypeNetwork.DataRankingPointTypeType Value {
      
      get;
      set;
    }

    /// <summary>
    /// Satisfies the IProtoBuf interface by filling this instance from a whole buffer through the
    /// byte-array Deserialize.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
      return Deserialize(buffer, this);
    }

    public static DataRankingPointTypeNetwork Deserialize(global::System.IO.Stream stream) {
      DataRankingPointTypeNetwork instance = new DataRankingPointTypeNetwork();
      Deserialize(stream, instance);
      return instance;
    }

    public static DataRankingPointTypeNetwork DeserializeLengthDelimited(global::System.IO.Stream stream) {
      DataRankingPointTypeNetwork instance = new DataRankingPointTypeNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static DataRankingPointTypeNetwork DeserializeLength(global::System.IO.Stream stream, int length) {
      DataRankingPointTypeNetwork instance = new DataRankingPointTypeNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static DataRankingPointTypeNetwork Deserialize(byte[] buffer) {
      DataRankingPointTypeNetwork instance = new DataRankingPointTypeNetwork();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Fields absent from buffer leave the matching properties of instance as they were, so passing
    /// a used instance merges rather than resets.
    /// </summary>
    public static DataRankingPointTypeNetwork Deserialize(byte[] buffer, DataRankingPointTypeNetwork instance) {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static DataRankingPointTypeNetwork Deserialize(global::System.IO.Stream stream, DataRankingPointTypeNetwork instance) {
      while (true) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          break;
        }
        switch (keyByte) {
          case 8:
            //Value
            instance.Value = (DataRankingPointTypeNetwork.DataRankingPointTypeType)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field = key.Field;
            // A key whose field number is 0 cannot be valid protocol buffer data, so decoding
            // stops with an exception instead of skipping.
            if (field == 0) {
              throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            }
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      return instance;
    }

    public static DataRankingPointTypeNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, DataRankingPointTypeNetwork instance) {
      // ReadUInt32 consumes the prefix first, so adding Position afterwards makes limit an
      // absolute end offset in the stream.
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
        // Reaching the end of data before limit means the stream is shorter than its prefix
        // claimed.
        if (keyByte == -1) {
          throw new global::System.IO.EndOfStreamException();
        }
        switch (keyByte) {
          case 8:
            //Value
            instance.Value = (DataRankingPointTypeNetwork.DataRankingPointTypeType)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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

    public static DataRankingPointTypeNetwork DeserializeLength(global::System.IO.Stream stream, int length, DataRankingPointTypeNetwork instance) {
      // The length must count bytes from the current position; for length 2 at position 0, the
      // loop stops at 2, for example right after the bytes 08 01.
      long limit = stream.Position + length;
      while (true) {
        if (stream.Position >= limit) {
          // Equality is the normal finish; being past the limit means a value ran over the given
          // length.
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
            instance.Value = (DataRankingPointTypeNetwork.DataRankingPointTypeType)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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

    public static void Serialize(global::System.IO.Stream stream, DataRankingPointTypeNetwork instance) {
      global::System.IO.MemoryStream ms = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      
      //Value
      stream.WriteByte(8);
      // Value is widened to ulong before writing, so HONOR becomes 08 00 and POINTS_EVENT_POINTS
      // becomes 08 02.
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Value);

      SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
    }

    public static byte[] SerializeToBytes(DataRankingPointTypeNetwork instance) {
      using (var stream = new global::System.IO.MemoryStream()) {
        Serialize(stream, instance);
        // ToArray copies out just the written bytes, not the stream's spare capacity, and the
        // using block then disposes the stream.
        return stream.ToArray();
      }
    }

    public static void SerializeLengthDelimited(global::System.IO.Stream stream, DataRankingPointTypeNetwork instance) {
      byte[] buffer = SerializeToBytes(instance);
      // Serializing to an array first is what makes the length known before any body byte is
      // written.
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }

  }
  
}
