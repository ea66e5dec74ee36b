/*
 * Carries one ranking-filter choice as a protocol buffer message with a single field, number 1,
 * holding the enum as a varint. Writers call Serialize, SerializeToBytes or
 * SerializeLengthDelimited. Readers pick the matching Deserialize form: one reads to the end of
 * the stream, one reads a varint length first, and DeserializeLength takes the length from the
 * caller. Each reader matches the key byte, sets Value for field 1 and skips any other field. The
 * byte-array overloads wrap the buffer in a MemoryStream and reuse the stream readers.
 */
namespace Gen.Com.Elroria.Warlands.Protocol.Data {
  [global::System.Serializable]
  public class DataRankingFilterNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {

    /// <summary>
    /// The numeric values are what travels on the wire, so renumbering a member changes how stored
    /// or in-flight data is read; OVERALL, being 0, is also what a new instance holds.
    /// </summary>
    public enum DataRankingFilterType {

      OVERALL = 0,

      LEVEL_BRACKET = 1,

      FACTION = 2
    }


    public DataRankingFilterNetwork() {
    }

    /// <summary>
    /// Cast straight from the decoded number, so a number with no declared member, such as 7, is
    /// kept as it is.
    /// </summary>
    public DataRankingFilterNetwork.DataRankingFilterType Value {
      
      get;
      set;
    }

    /// <summary>
    /// Decodes into this object rather than a new one, so when the buffer lacks field 1, Value
    /// keeps its earlier setting.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
      return Deserialize(buffer, this);
    }

    public static DataRankingFilterNetwork Deserialize(global::System.IO.Stream stream) {
      DataRankingFilterNetwork instance = new DataRankingFilterNetwork();
      Deserialize(stream, instance);
      return instance;
    }

    public static DataRankingFilterNetwork DeserializeLengthDelimited(global::System.IO.Stream stream) {
      DataRankingFilterNetwork instance = new DataRankingFilterNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static DataRankingFilterNetwork DeserializeLength(global::System.IO.Stream stream, int length) {
      DataRankingFilterNetwork instance = new DataRankingFilterNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static DataRankingFilterNetwork Deserialize(byte[] buffer) {
      DataRankingFilterNetwork instance = new DataRankingFilterNetwork();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static DataRankingFilterNetwork Deserialize(byte[] buffer, DataRankingFilterNetwork instance) {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Reads until ReadByte returns -1, so it consumes the whole rest of the stream and suits only
    /// a stream holding exactly one message; an empty stream leaves instance unchanged.
    /// </summary>
    public static DataRankingFilterNetwork Deserialize(global::System.IO.Stream stream, DataRankingFilterNetwork instance) {
      while (true) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          break;
        }
        switch (keyByte) {
          // Key byte 8 is field 1 with wire type 0 (1 shifted left by 3, plus 0), the one-byte key
          // of Value.
          case 8:
            //Value
            instance.Value = (DataRankingFilterNetwork.DataRankingFilterType)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            // Any other byte begins the key of an unknown field; ReadKey completes it and SkipKey
            // passes over its payload by wire type.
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

    public static DataRankingFilterNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, DataRankingFilterNetwork instance) {
      // The varint prefix counts the bytes after itself; a prefix of 2, read so that the stream
      // sits at position 10, gives a limit of 12.
      long limit =  SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (true) {
        if (stream.Position >= limit) {
          if (stream.Position == limit) {
            break;
          }
          // Landing past limit means a value ran over the declared length.
          throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          throw new global::System.IO.EndOfStreamException();
        }
        switch (keyByte) {
          case 8:
            //Value
            instance.Value = (DataRankingFilterNetwork.DataRankingFilterType)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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

    public static DataRankingFilterNetwork DeserializeLength(global::System.IO.Stream stream, int length, DataRankingFilterNetwork instance) {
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
            instance.Value = (DataRankingFilterNetwork.DataRankingFilterType)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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

    /// <summary>
    /// Field 1 is written even when Value is 0, so output is never empty; FACTION encodes as 08 02.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, DataRankingFilterNetwork instance) {
      global::System.IO.MemoryStream ms = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      
      //Value
      stream.WriteByte(8);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Value);

      SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
    }

    public static byte[] SerializeToBytes(DataRankingFilterNetwork instance) {
      using (var stream = new global::System.IO.MemoryStream()) {
        Serialize(stream, instance);
        return stream.ToArray();
      }
    }

    public static void SerializeLengthDelimited(global::System.IO.Stream stream, DataRankingFilterNetwork instance) {
      byte[] buffer = SerializeToBytes(instance);
      // The varint length comes first so DeserializeLengthDelimited can tell where this message
      // ends.
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }

  }
  
}
