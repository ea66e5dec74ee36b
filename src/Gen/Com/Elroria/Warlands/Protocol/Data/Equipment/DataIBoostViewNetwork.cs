/*
 * Maps a boost record with four integer fields (buff id, property id, base value and current
 * value) to and from the protocol buffer wire format with the SilentOrbit helpers. The three
 * readers share one field switch and differ only in where the message ends: at the end of the
 * stream, after a varint length prefix, or after a caller-given length. Readers overwrite only the
 * fields that appear, so absent fields keep their earlier values. Serialize writes all four fields
 * into any stream, and the byte-array and length-prefixed writers are built on it.
 */
namespace Gen.Com.Elroria.Warlands.Protocol.Data.Equipment
{
/// <summary>
/// BuffId, PropertyId, BaseValue and CurrentValue are fields 1 to 4, all varints, so their key
/// bytes are 8, 16, 24 and 32.
/// </summary>
[global::System.Serializable]
  public class DataIBoostViewNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
  {
    public DataIBoostViewNetwork() {}
    
    private int _BuffId;
    public int BuffId
    {
      get { return _BuffId; }
      set { _BuffId = value; }
    }

    private int _PropertyId;
    public int PropertyId
    {
      get { return _PropertyId; }
      set { _PropertyId = value; }
    }

    private int _BaseValue;
    public int BaseValue
    {
      get { return _BaseValue; }
      set { _BaseValue = value; }
    }

    private int _CurrentValue;
    public int CurrentValue
    {
      get { return _CurrentValue; }
      set { _CurrentValue = value; }
    }
  
  /// <summary>
  /// Merges the buffer into this object and returns it, so fields missing from the buffer keep
  /// their current values.
  /// </summary>
  public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
  {
    return DataIBoostViewNetwork.Deserialize(buffer, this);
  }

  /// <summary>
  /// Treats everything up to the end of the stream as one message.
  /// </summary>
  public static DataIBoostViewNetwork Deserialize(global::System.IO.Stream stream)
  {
    DataIBoostViewNetwork instance = new DataIBoostViewNetwork();
    Deserialize(stream, instance);
    return instance;
  }

  public static DataIBoostViewNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
  {
    DataIBoostViewNetwork instance = new DataIBoostViewNetwork();
    DataIBoostViewNetwork.DeserializeLengthDelimited(stream, instance);
    return instance;
  }

  public static DataIBoostViewNetwork DeserializeLength(global::System.IO.Stream stream, int length)
  {
    DataIBoostViewNetwork instance = new DataIBoostViewNetwork();
    DataIBoostViewNetwork.DeserializeLength(stream, length, instance);
    return instance;
  }

  public static DataIBoostViewNetwork Deserialize(byte[] buffer)
  {
    DataIBoostViewNetwork instance = new DataIBoostViewNetwork();
    using (var ms = new global::System.IO.MemoryStream(buffer))
      DataIBoostViewNetwork.Deserialize(ms, instance);
    return instance;
  }

  public static DataIBoostViewNetwork Deserialize(byte[] buffer, DataIBoostViewNetwork instance)
  {
    using (System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
      DataIBoostViewNetwork.Deserialize(ms, instance);
    return instance;
  }

    /// <summary>
    /// Reads until ReadByte returns -1, which is the normal end here, because an unprefixed message
    /// has no terminator of its own.
    /// </summary>
    public static DataIBoostViewNetwork Deserialize(global::System.IO.Stream stream, DataIBoostViewNetwork instance)
    {
      while(true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;

        switch (keyByte)
        {
          case 8:
            // The 64-bit varint is cut to its low 32 bits, so a value written from -1 reads back
            // as -1, and 4294967297 reads back as 1.
            instance.BuffId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.PropertyId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.BaseValue = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.CurrentValue = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          // Multi-byte keys, other field numbers and known fields with another wire type are
          // decoded here and their payload is skipped; field number 0 cannot be valid and means
          // the stream is out of step.
          default:
          {
              SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
              uint field = key.Field;
              if(field == 0)
                throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
              SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
              continue;
          }
        }
      }
      return instance;
    }
  
    public static DataIBoostViewNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, DataIBoostViewNetwork instance)
    {
      // The limit is the varint prefix plus the position after it; reading needs a stream that
      // supports Position.
      long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while(stream.Position < limit) 
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();

        switch (keyByte)
        {
          case 8:
            instance.BuffId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.PropertyId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.BaseValue = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.CurrentValue = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
          {
              SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
              uint field = key.Field;
              if(field == 0)
                throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
              SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
              continue;
          }
        }
      }
      
      // Reached when the last field ends past the limit, since the limit is only checked between
      // fields.
      if(stream.Position != limit)
        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
      return instance;
    }
  
    public static DataIBoostViewNetwork DeserializeLength(global::System.IO.Stream stream, int length, DataIBoostViewNetwork instance)
    {
      // The caller supplies the byte count, and it is counted from the current position, which
      // must be the first key byte.
      long limit = stream.Position + length;
      while(stream.Position < limit) 
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();

        switch (keyByte)
        {
          case 8:
            instance.BuffId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.PropertyId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.BaseValue = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.CurrentValue = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
          {
              SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
              uint field = key.Field;
              if(field == 0)
                throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
              SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
              continue;
          }
        }
      }
      
      if(stream.Position != limit)
        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
      return instance;
    }
  
    public byte[] ToBytes()
    {
      return DataIBoostViewNetwork.SerializeToBytes(this);
    }

  public static void Serialize(global::System.IO.Stream stream, DataIBoostViewNetwork instance)
  {
    global::System.IO.MemoryStream msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
    
    // All four fields are always written, even when zero, so the message is never empty; BuffId
    // 300 becomes 0x08 0xAC 0x02, and a negative value becomes a ten-byte varint through sign
    // extension.
    stream.WriteByte(8);
    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BuffId);
    stream.WriteByte(16);
    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.PropertyId);
    stream.WriteByte(24);
    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BaseValue);
    stream.WriteByte(32);
    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.CurrentValue);
    SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
  }
  
  /// <summary>
  /// Serializes into a fresh MemoryStream and copies out exactly the bytes written, with no length
  /// prefix.
  /// </summary>
  public static byte[] SerializeToBytes(DataIBoostViewNetwork instance)
  {
    using (var ms = new global::System.IO.MemoryStream())
    {
      DataIBoostViewNetwork.Serialize(ms, instance);
      return ms.ToArray();
    }
  }

  /// <summary>
  /// The body is built first so that its length can be written as a varint before it;
  /// DeserializeLengthDelimited reads this form back.
  /// </summary>
  public static void SerializeLengthDelimited(global::System.IO.Stream stream, DataIBoostViewNetwork instance)
  {
    byte[] buffer = DataIBoostViewNetwork.SerializeToBytes(instance);
    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
    stream.Write(buffer, 0, buffer.Length);
  }
}
}
