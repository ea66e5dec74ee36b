/*
 * Wraps one enum value, an action kind, as a protocol buffers message whose only field is field 1
 * with the varint wire type. The read entry points create or take an instance and run one of three
 * loops, stopping at end of stream or at an end offset from a length prefix or from a caller-given
 * length. Each loop sets Value when it meets key byte 8 and skips every other field. Writing
 * always emits the key byte and the enum as a varint, so even ADD, value 0, appears on the wire.
 */
using System;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
using System.IO;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Worldmap{
  [global::System.Serializable]
  public class DataWorldmapObjectActionNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
    /// <summary>
    /// These numbers are the wire values: they are what Serialize writes and what the reader casts
    /// back.
    /// </summary>
    public enum DataWorldmapObjectActionType {
      ADD=0,
      REMOVE=1,
      UPDATE=2
    }
    
    
    public DataWorldmapObjectActionNetwork() {
    }
    
    /// <summary>
    /// Stays ADD, value 0, when a freshly created instance is parsed from data that lacks the
    /// field.
    /// </summary>
    public DataWorldmapObjectActionNetwork.DataWorldmapObjectActionType Value { get; set; }

    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer){
      return Deserialize(buffer, this);
    }

    public static DataWorldmapObjectActionNetwork Deserialize(Stream stream)
    {
      DataWorldmapObjectActionNetwork instance = new DataWorldmapObjectActionNetwork();
      DataWorldmapObjectActionNetwork.Deserialize(stream, instance);
      return instance;
    }

    public static DataWorldmapObjectActionNetwork DeserializeLengthDelimited(Stream stream)
    {
      DataWorldmapObjectActionNetwork instance = new DataWorldmapObjectActionNetwork();
      DataWorldmapObjectActionNetwork.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static DataWorldmapObjectActionNetwork DeserializeLength(Stream stream, int length)
    {
      DataWorldmapObjectActionNetwork instance = new DataWorldmapObjectActionNetwork();
      DataWorldmapObjectActionNetwork.DeserializeLength(stream, length, instance);
      return instance;
    }

    public static DataWorldmapObjectActionNetwork Deserialize(byte[] buffer)
    {
      DataWorldmapObjectActionNetwork instance = new DataWorldmapObjectActionNetwork();
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    public static DataWorldmapObjectActionNetwork Deserialize(byte[] buffer, DataWorldmapObjectActionNetwork instance)
    {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }


    /// <summary>
    /// Reads until end of stream, so trailing bytes after the message would be parsed as more
    /// fields of it.
    /// </summary>
    public static DataWorldmapObjectActionNetwork Deserialize(Stream stream, DataWorldmapObjectActionNetwork instance)
    {
      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        switch (keyByte)
        {
        // Key byte 8 is (1 << 3) | 0, which is field 1 carried as a varint.
        case 8:
          // The cast does no range check, so a wire value such as 7 becomes an enum value with no
          // named member rather than an error. Code that switches on Value gets such values too.
          instance.Value = (DataWorldmapObjectActionType) ProtocolParser.ReadUInt64(stream);
          continue;

        default:
          // Other key bytes are decoded as full keys and their payloads skipped, and field 0 is
          // rejected as corrupt data.
          Key key = ProtocolParser.ReadKey((byte) keyByte, stream);
          switch (key.Field)
          {
          case 0:
            throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
          default:
            ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      return instance;
    }

    public static DataWorldmapObjectActionNetwork DeserializeLengthDelimited(Stream stream, DataWorldmapObjectActionNetwork instance)
    {
      // Reads the varint byte count of the body, then adds the current position to get the
      // absolute offset where parsing must stop. The stream must be able to report Position.
      long num = (long) ProtocolParser.ReadUInt32(stream);
      num += stream.Position;
      while (true)
      {
        if (stream.Position >= num)
        {
          // Passing the offset means a skipped field ran over the declared length, and that is
          // reported as an error.
          if (stream.Position == num)
            break;
          else
            throw new ProtocolBufferException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // Bytes ending before the offset mean a truncated message.
        if (keyByte == -1)
          throw new EndOfStreamException();
        switch (keyByte)
        {
        case 8:
          instance.Value = (DataWorldmapObjectActionType) ProtocolParser.ReadUInt64(stream);
          continue;

        default:
          Key key = ProtocolParser.ReadKey((byte) keyByte, stream);
          switch (key.Field)
          {
          case 0:
            throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
          default:
            ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      return instance;
    }

    public static DataWorldmapObjectActionNetwork DeserializeLength(Stream stream, int length, DataWorldmapObjectActionNetwork instance)
    {
      // The caller supplies the length; for example, position 10 and length 2 give an end of 12,
      // just enough for key 08 and one varint byte.
      long num = stream.Position + (long) length;
      while (true)
      {
        if (stream.Position >= num)
        {
          if (stream.Position == num)
            break;
          else
            throw new ProtocolBufferException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new EndOfStreamException();
        switch (keyByte)
        {
        case 8:
          instance.Value = (DataWorldmapObjectActionType) ProtocolParser.ReadUInt64(stream);
          continue;

        default:
          Key key = ProtocolParser.ReadKey((byte) keyByte, stream);
          switch (key.Field)
          {
          case 0:
            throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
          default:
            ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      return instance;
    }

    public byte[] ToBytes()
    {
      return SerializeToBytes (this);
    }

    public static void Serialize(Stream stream, DataWorldmapObjectActionNetwork instance)
    {
      // Pop and Push are paired so ProtocolParser's shared stack holds the same contents after
      // this call as before.
      var msField = ProtocolParser.Stack.Pop ();

      stream.WriteByte(8);
      // UPDATE serializes to the two bytes 08 02. Every member here is below 128, so each fits in
      // one varint byte.
      ProtocolParser.WriteUInt64(stream, (ulong) instance.Value);

      ProtocolParser.Stack.Push (msField);
    }

    public static byte[] SerializeToBytes(DataWorldmapObjectActionNetwork instance)
    {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, DataWorldmapObjectActionNetwork instance)
    {
      // Writes the body's length as a varint and then the body. For example, REMOVE gives 02 08
      // 01.
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint) buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }
}
