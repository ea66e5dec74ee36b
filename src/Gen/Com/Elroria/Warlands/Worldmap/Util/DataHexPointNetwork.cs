/*
 * Holds an X, Y and MapId triple as a protocol buffer message with three varint fields numbered 1
 * to 3, and converts it to and from byte arrays and streams. Decoding uses either a loop that
 * reads to the end of the stream or one bounded by a byte count. The bounded loop is reached
 * through a varint length prefix when the message is embedded in a larger stream. Unknown fields
 * are skipped and field 0 is rejected. Encoding always writes all three fields in order.
 */
#pragma warning disable 1591

#region Using Directives


namespace Gen.Com.Elroria.Warlands.Worldmap.Util {
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.IO;
  using SilentOrbit.ProtocolBuffers;
  #endregion

  [global::System.Serializable]
  public class DataHexPointNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
  {
    #region Properties

    public int X { get; set; }

    public int Y { get; set; }

    public int MapId { get; set; }
    #endregion
    /// <summary>
    /// Fills this instance rather than a new one, so coordinates missing from the buffer keep their
    /// earlier values.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
    {
      return Deserialize(buffer, this);
    }
    #region Deserialize

    

    /// <summary>
    /// Read the given stream and deserialize into a new instance of <see cref="DataHexPointNetwork"/>
    /// </summary>
    public static DataHexPointNetwork Deserialize(Stream stream)
    {
      var instance = new DataHexPointNetwork();
      Deserialize(stream, instance);
      return instance;
    }

    /// <summary>
    /// Reads the length of the message then deserialize only that amount of bytes into a new instance of <see cref="DataHexPointNetwork"/>
    /// </summary>
    public static DataHexPointNetwork DeserializeLengthDelimited(Stream stream)
    {
      var instance = new DataHexPointNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    /// <summary>
    /// Deserialize a known length from the stream into a new instance of <see cref="DataHexPointNetwork"/>
    /// </summary>
    public static DataHexPointNetwork DeserializeLength(Stream stream, int length)
    {
      var instance = new DataHexPointNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static DataHexPointNetwork Deserialize(byte[] buffer)
    {
      var instance = new DataHexPointNetwork();
      using(var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static DataHexPointNetwork Deserialize(byte[] buffer, DataHexPointNetwork instance)
    {
      using(var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Read from stream until end of stream
    /// </summary>
    public static DataHexPointNetwork Deserialize(Stream stream, DataHexPointNetwork instance)
    {
      // Treats the rest of the stream as one message. If the same field appears twice, the later
      // value replaces the earlier one.
      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        // Keys 8, 16 and 24 are (field << 3) | 0, meaning fields 1, 2 and 3 with varint wire type.
        // Any other byte goes through full key decoding.
        switch (keyByte)
        {
          case 8:
            // The cast keeps the low 32 bits. A negative X such as -5 is written as a ten-byte
            // sign-extended varint, and truncating it back gives -5 again.
            instance.X = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.Y = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.MapId = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          
          default:
            Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
            switch (key.Field)
            {
              default:
                // Field 0 cannot occur in valid data, so it signals a misaligned read. Any other
                // unrecognised field is skipped by its wire type, which lets newer senders add
                // fields.
                if(key.Field == 0)
                  throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, key);
                continue;
            }
        }
      }
      
      return instance;
    }

    /// <summary>
    /// Read field from stream including its length
    /// </summary>
    public static DataHexPointNetwork DeserializeLengthDelimited(Stream stream, DataHexPointNetwork instance)
    {
      // The varint prefix holds the body length in bytes.
      long length = (long)ProtocolParser.ReadUInt32(stream);
      return DeserializeLength(stream, (int)length, instance);
    }

    /// <summary>
    /// Deserialize field from stream knowing its length
    /// </summary>
    public static DataHexPointNetwork DeserializeLength(Stream stream, int length, DataHexPointNetwork instance)
    {
      // The limit is absolute, so the stream must expose Position. A field that crosses the limit
      // throws rather than reading into the following message.
      long limit = stream.Position + length;
      while(true)
      {
        if (stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new ProtocolBufferException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // Ending before the promised length is an error here, whereas the unbounded loop treats
        // end of stream as the normal stop.
        if (keyByte == -1)
          throw new System.IO.EndOfStreamException();
        switch (keyByte)
        {
          case 8:
            instance.X = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.Y = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.MapId = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          
          default:
            Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
            switch (key.Field)
            {
              default:
                if(key.Field == 0)
                  throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, key);
                continue;
            }
        }
      }
      
      return instance;
    }
    #endregion
    public byte[] ToBytes()
    {
      return DataHexPointNetwork.SerializeToBytes(this);
    }
    #region Serialize

    /// <summary>
    /// Writes the given instance into the stream
    /// </summary>
    public static void Serialize(Stream stream, DataHexPointNetwork instance)
    {
      MemoryStream memstream = ProtocolParser.Stack.Pop();
      
        // For X=1, Y=2, MapId=3 the output is 08 01 10 02 18 03, six bytes. Zero values are still
        // written, as key plus a 00 byte.
        stream.WriteByte(8);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.X);
        stream.WriteByte(16);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.Y);
        stream.WriteByte(24);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.MapId);
      
      ProtocolParser.Stack.Push(memstream);
    }

    public static byte[] SerializeToBytes(DataHexPointNetwork instance)
    {
      using(var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        // ToArray copies only the written bytes, not the unused capacity.
        return ms.ToArray();
      }
    }
    
    
    public static void SerializeLengthDelimited(Stream stream, DataHexPointNetwork instance)
    {
      // The body is serialized first to learn its length. For the six-byte example above, the
      // output is 06 followed by those six bytes.
      byte[] data = DataHexPointNetwork.SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)data.Length);
      stream.Write(data, 0, data.Length);
    }
    #endregion
  }
}
