/*
 * Holds a reward's type id and amount as a two-field protocol buffer message and converts it to
 * and from bytes. Serialize writes both fields as key-plus-varint pairs. The Deserialize overloads
 * read them back, stopping at end of stream, at a prefixed length or at a length the caller gives,
 * and they skip any other fields they meet. Example: TypeId 3 and Amount 10 serialize to the four
 * bytes 08 03 10 0A, and SerializeLengthDelimited puts 04 in front of them.
 */
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Reward {
  [global::System.Serializable]
  public class DataIRewardViewNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf {
    public DataIRewardViewNetwork() {}
    
    /// <summary>
    /// Field 1, key byte 8: field 1 shifted left by three, with wire type 0 for a varint.
    /// </summary>
    private int _TypeId;
    public int TypeId {
      get { return _TypeId; }
      set { _TypeId = value; }
    }
    /// <summary>
    /// Field 2, key byte 16. A negative amount is sign-extended to ulong and written as a ten-byte
    /// varint, and the (int) cast on reading brings it back intact.
    /// </summary>
    private int _Amount;
    public int Amount {
      get { return _Amount; }
      set { _Amount = value; }
    }

  #region Serializer
    /// <summary>
    /// Deserializes into this instance, overwriting only the fields present in the buffer, and
    /// returns it.
    /// </summary>
    public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
    {
      return Deserialize(buffer, this);
    }

    /// <summary>
    /// Consumes the stream to its end, so any bytes after the message are read as more fields.
    /// </summary>
    public static DataIRewardViewNetwork Deserialize(global::System.IO.Stream stream)
    {
      DataIRewardViewNetwork instance = new DataIRewardViewNetwork();
      Deserialize(stream, instance);
      return instance;
    }

    public static DataIRewardViewNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      DataIRewardViewNetwork instance = new DataIRewardViewNetwork();
      DataIRewardViewNetwork.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static DataIRewardViewNetwork DeserializeLength(global::System.IO.Stream stream, int length)
    {
      DataIRewardViewNetwork instance = new DataIRewardViewNetwork();
      DataIRewardViewNetwork.DeserializeLength(stream, length, instance);
      return instance;
    }

    public static DataIRewardViewNetwork Deserialize(byte[] buffer)
    {
      DataIRewardViewNetwork instance = new DataIRewardViewNetwork();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static DataIRewardViewNetwork Deserialize(byte[] buffer, DataIRewardViewNetwork instance)
    {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static DataIRewardViewNetwork Deserialize(global::System.IO.Stream stream, DataIRewardViewNetwork instance)
    {
      // Reads key bytes until ReadByte returns -1. An empty stream yields an instance with both
      // fields still zero.
      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;

        switch (keyByte)
        {
          case 8:
            instance.TypeId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.Amount = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            // Other keys, including multi-byte ones, are decoded in full and their values skipped
            // by wire type, which keeps the loop aligned on the next key.
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field = key.Field;
            if (field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      
      return instance;
    }

    public static DataIRewardViewNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, DataIRewardViewNetwork instance)
    {
      // The limit is absolute: the varint length plus the position just after the prefix.
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch (keyByte)
        {
          case 8:
            instance.TypeId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.Amount = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field = key.Field;
            if (field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      
      // A value that crosses the limit leaves Position beyond it and is reported here instead of
      // being accepted.
      if (stream.Position != limit)
        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
      return instance;
    }

    public static DataIRewardViewNetwork DeserializeLength(global::System.IO.Stream stream, int length, DataIRewardViewNetwork instance)
    {
      // The length the caller gives takes the place of a prefix. A length of 0 reads nothing and
      // returns the instance unchanged.
      long limit = stream.Position + length;
      while (stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch (keyByte)
        {
          case 8:
            instance.TypeId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.Amount = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field = key.Field;
            if (field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      
      if (stream.Position != limit)
        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
      return instance;
    }
  
    public byte[] ToBytes()
    {
      return SerializeToBytes(this);
    }

    public static void Serialize(global::System.IO.Stream stream, DataIRewardViewNetwork instance)
    {
      global::System.IO.MemoryStream msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      // Both fields are written even when zero, in field-number order.
      stream.WriteByte(8);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.TypeId);
      stream.WriteByte(16);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Amount);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
    }

    public static byte[] SerializeToBytes(DataIRewardViewNetwork instance)
    {
      using (var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(global::System.IO.Stream stream, DataIRewardViewNetwork instance)
    {
      // The body is built into its own array first so the prefix can state its exact length.
      byte[] data = SerializeToBytes(instance);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
      stream.Write(data, 0, data.Length);
    }
  #endregion
  }
}
