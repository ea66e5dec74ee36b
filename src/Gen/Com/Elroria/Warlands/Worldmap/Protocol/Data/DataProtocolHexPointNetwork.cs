/*
 * Encodes a point on a hex map, two coordinates plus a map number, as a protocol buffer message
 * with three varint fields numbered 1 to 3. Serialize writes all three in order, and
 * SerializeToBytes and SerializeLengthDelimited build on it. The readers loop over key bytes,
 * assigning X, Y or MapId on keys 8, 16 and 24 and skipping other fields. They stop at the end of
 * the stream, at a varint length read first, or at a length the caller gives. Fields may arrive in
 * any order, and a field that appears twice keeps its last value.
 */
namespace Gen.Com.Elroria.Warlands.Worldmap.Protocol.Data {
  [global::System.Serializable]
  public class DataProtocolHexPointNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {

    public DataProtocolHexPointNetwork() {
    }

    /// <summary>
    /// Negative values travel as 64-bit varints, so any negative coordinate takes ten bytes on the
    /// wire.
    /// </summary>
    public int X {
      
      get;
      set;
    }

    public int Y {
      
      get;
      set;
    }

    /// <summary>
    /// Sent as field 3 under key byte 24, in the same varint form as the coordinates.
    /// </summary>
    public int MapId {
      
      get;
      set;
    }

    /// <summary>
    /// Fills this object in place, so a point whose buffer lacks, say, MapId keeps its earlier
    /// MapId.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
      return Deserialize(buffer, this);
    }

    public static DataProtocolHexPointNetwork Deserialize(global::System.IO.Stream stream) {
      DataProtocolHexPointNetwork instance = new DataProtocolHexPointNetwork();
      Deserialize(stream, instance);
      return instance;
    }

    public static DataProtocolHexPointNetwork DeserializeLengthDelimited(global::System.IO.Stream stream) {
      DataProtocolHexPointNetwork instance = new DataProtocolHexPointNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static DataProtocolHexPointNetwork DeserializeLength(global::System.IO.Stream stream, int length) {
      DataProtocolHexPointNetwork instance = new DataProtocolHexPointNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static DataProtocolHexPointNetwork Deserialize(byte[] buffer) {
      DataProtocolHexPointNetwork instance = new DataProtocolHexPointNetwork();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static DataProtocolHexPointNetwork Deserialize(byte[] buffer, DataProtocolHexPointNetwork instance) {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Reading stops only at the end of the stream, so this overload cannot be used for a point
    /// followed by other data.
    /// </summary>
    public static DataProtocolHexPointNetwork Deserialize(global::System.IO.Stream stream, DataProtocolHexPointNetwork instance) {
      while (true) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          break;
        }
        switch (keyByte) {
          case 8:
            //X
            instance.X = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          // 16 here and 24 below are fields 2 and 3 with wire type 0, that is 2 or 3 shifted left
          // by 3.
          case 16:
            //Y
            instance.Y = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            //MapId
            instance.MapId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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

    public static DataProtocolHexPointNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, DataProtocolHexPointNetwork instance) {
      // For the point (1, 2, 3) the prefix is 6, the size of the body 08 01 10 02 18 03.
      long limit =  SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (true) {
        if (stream.Position >= limit) {
          if (stream.Position == limit) {
            break;
          }
          // A position past limit means a varint ran across the declared end.
          throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          throw new global::System.IO.EndOfStreamException();
        }
        switch (keyByte) {
          case 8:
            //X
            instance.X = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            //Y
            instance.Y = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            //MapId
            instance.MapId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            // Keys other than 8, 16 and 24, including multi-byte keys for field numbers above 15,
            // go through ReadKey and SkipKey.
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

    public static DataProtocolHexPointNetwork DeserializeLength(global::System.IO.Stream stream, int length, DataProtocolHexPointNetwork instance) {
      // Used when the caller already knows the byte count, so no prefix is read; length 6 at
      // position 0 sets limit to 6.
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
            //X
            instance.X = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            //Y
            instance.Y = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            //MapId
            instance.MapId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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

    public static void Serialize(global::System.IO.Stream stream, DataProtocolHexPointNetwork instance) {
      global::System.IO.MemoryStream ms = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      
      //X
      stream.WriteByte(8);
      // Casting to ulong sign-extends, so X = -1 becomes 18446744073709551615 and is written as a
      // ten-byte varint.
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.X);

      //Y
      stream.WriteByte(16);
      // Each field is written even when it is 0, so the origin of map 0 still encodes as six
      // bytes.
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Y);

      //MapId
      stream.WriteByte(24);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.MapId);

      SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
    }

    public static byte[] SerializeToBytes(DataProtocolHexPointNetwork instance) {
      using (var stream = new global::System.IO.MemoryStream()) {
        Serialize(stream, instance);
        // ToArray gives a new array of just the bytes written.
        return stream.ToArray();
      }
    }

    public static void SerializeLengthDelimited(global::System.IO.Stream stream, DataProtocolHexPointNetwork instance) {
      byte[] buffer = SerializeToBytes(instance);
      // The byte count of the whole body precedes it; a point with X = -1, Y = 2 and MapId = 3 has
      // a body of 11 + 2 + 2 = 15 bytes.
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }

  }
  
}
