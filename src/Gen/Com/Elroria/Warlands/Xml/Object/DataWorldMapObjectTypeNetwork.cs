/*
 * Wraps one enum value, a world map object kind, as a protocol buffers message whose single field
 * is field 1 with the varint wire type. Reading creates or takes an instance and runs one of three
 * loops, stopping at end of stream, at an offset from a length prefix, or at an offset from a
 * caller-given length. Each loop sets Value on key byte 8 and skips any other field. Writing
 * always emits key byte 8 and the enum as a varint, so CASTLE, value 0, is still written, and the
 * length-delimited writer prefixes that output with its size.
 */
using System;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
using System.IO;

namespace Gen.Com.Elroria.Warlands.Xml.Object{
  [global::System.Serializable]
  public class DataWorldMapObjectTypeNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
    /// <summary>
    /// The numbers are the wire values written and read, so renumbering a member changes how
    /// existing data decodes.
    /// </summary>
    public enum DataWorldMapObjectTypeType {
      CASTLE=0,
      VILLAIN=1,
      DRAGON=2,
      BOAR=3,
      HERO=4,
      BATTLE=5,
      TREASURE=6,
      OUTPOST=7
    }
    
    
    public DataWorldMapObjectTypeNetwork() {
    }
    
    /// <summary>
    /// Holds CASTLE, value 0, on a new instance until parsing or a caller sets it.
    /// </summary>
    public DataWorldMapObjectTypeNetwork.DataWorldMapObjectTypeType Value { get; set; }

    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer){
      return Deserialize(buffer, this);
    }

    public static DataWorldMapObjectTypeNetwork Deserialize(Stream stream)
    {
      DataWorldMapObjectTypeNetwork instance = new DataWorldMapObjectTypeNetwork();
      DataWorldMapObjectTypeNetwork.Deserialize(stream, instance);
      return instance;
    }

    public static DataWorldMapObjectTypeNetwork DeserializeLengthDelimited(Stream stream)
    {
      DataWorldMapObjectTypeNetwork instance = new DataWorldMapObjectTypeNetwork();
      DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static DataWorldMapObjectTypeNetwork DeserializeLength(Stream stream, int length)
    {
      DataWorldMapObjectTypeNetwork instance = new DataWorldMapObjectTypeNetwork();
      DataWorldMapObjectTypeNetwork.DeserializeLength(stream, length, instance);
      return instance;
    }

    public static DataWorldMapObjectTypeNetwork Deserialize(byte[] buffer)
    {
      DataWorldMapObjectTypeNetwork instance = new DataWorldMapObjectTypeNetwork();
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    public static DataWorldMapObjectTypeNetwork Deserialize(byte[] buffer, DataWorldMapObjectTypeNetwork instance)
    {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }


    /// <summary>
    /// Parsing stops only when ReadByte returns -1, so the stream must contain exactly this one
    /// message.
    /// </summary>
    public static DataWorldMapObjectTypeNetwork Deserialize(Stream stream, DataWorldMapObjectTypeNetwork instance)
    {
      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        switch (keyByte)
        {
        // Key byte 8 is (1 << 3) | 0: field 1 as a varint. If it repeats, each occurrence
        // overwrites Value, so the last wins.
        case 8:
          // No range check follows the cast, so wire value 9 yields an enum value outside the
          // named members rather than an exception.
          instance.Value = (DataWorldMapObjectTypeType) ProtocolParser.ReadUInt64(stream);
          continue;

        default:
          // Multi-byte or unknown keys go through ReadKey; their payloads are skipped, and field 0
          // throws because valid field numbers start at 1.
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

    public static DataWorldMapObjectTypeNetwork DeserializeLengthDelimited(Stream stream, DataWorldMapObjectTypeNetwork instance)
    {
      // The varint prefix gives the body size, and adding the position after it yields the
      // absolute stop offset; prefix 2 read at position 0 sets the stop at 3.
      long num = (long) ProtocolParser.ReadUInt32(stream);
      num += stream.Position;
      while (true)
      {
        if (stream.Position >= num)
        {
          // Only an exact match with the stop offset counts as success; overshooting throws.
          if (stream.Position == num)
            break;
          else
            throw new ProtocolBufferException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // Running out of bytes before the stop offset throws EndOfStreamException instead of
        // returning a partial message.
        if (keyByte == -1)
          throw new EndOfStreamException();
        switch (keyByte)
        {
        case 8:
          instance.Value = (DataWorldMapObjectTypeType) ProtocolParser.ReadUInt64(stream);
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

    public static DataWorldMapObjectTypeNetwork DeserializeLength(Stream stream, int length, DataWorldMapObjectTypeNetwork instance)
    {
      // Same bounded parse, with the length from the caller and no prefix read; length 0 returns
      // the instance unchanged.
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
          instance.Value = (DataWorldMapObjectTypeType) ProtocolParser.ReadUInt64(stream);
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

    public static void Serialize(Stream stream, DataWorldMapObjectTypeNetwork instance)
    {
      // The shared parser stack gets back the same value it gave up, so its contents are unchanged
      // when this returns.
      var msField = ProtocolParser.Stack.Pop ();

      stream.WriteByte(8);
      // OUTPOST becomes 08 07, and CASTLE becomes 08 00.
      ProtocolParser.WriteUInt64(stream, (ulong) instance.Value);

      ProtocolParser.Stack.Push (msField);
    }

    public static byte[] SerializeToBytes(DataWorldMapObjectTypeNetwork instance)
    {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, DataWorldMapObjectTypeNetwork instance)
    {
      // Serializes the body first because its length must be written before it; for example,
      // BATTLE gives 02 08 05.
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint) buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }
}
