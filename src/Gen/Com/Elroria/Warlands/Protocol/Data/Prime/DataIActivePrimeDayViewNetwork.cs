/*
 * Carries four integer fields as a protocol buffer message, each stored on the wire as a varint
 * under field numbers 1 through 4. Every static Deserialize overload ends in one of two
 * key-reading loops. One reads until the stream ends. The other stops at a byte limit, and the
 * length-delimited form reads a varint length prefix first and passes it to that bounded loop.
 * ToObject and ToBytes wrap the static byte-array methods, and serialization writes all four
 * fields every time.
 */
#pragma warning disable 1591

#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;
#endregion


namespace Gen.Com.Elroria.Warlands.Protocol.Data.Prime {
  [global::System.Serializable]
  public class DataIActivePrimeDayViewNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
  {
    #region Properties

    public int PrimeDayXmlId { get; set; }

    public int AlreadyBoughtHCAmount { get; set; }

    public int SecondsToPrimeDayEnd { get; set; }

    public int PurchaseCounter { get; set; }
    #endregion
    /// <summary>
    /// Decodes into this same instance, so any field absent from the buffer keeps its previous
    /// value instead of being reset to zero.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
    {
      return Deserialize(buffer, this);
    }
    #region Deserialize

    

    /// <summary>
    /// Read the given stream and deserialize into a new instance of <see cref="DataIActivePrimeDayViewNetwork"/>
    /// </summary>
    public static DataIActivePrimeDayViewNetwork Deserialize(Stream stream)
    {
      var instance = new DataIActivePrimeDayViewNetwork();
      Deserialize(stream, instance);
      return instance;
    }

    /// <summary>
    /// Reads the length of the message then deserialize only that amount of bytes into a new instance of <see cref="DataIActivePrimeDayViewNetwork"/>
    /// </summary>
    public static DataIActivePrimeDayViewNetwork DeserializeLengthDelimited(Stream stream)
    {
      var instance = new DataIActivePrimeDayViewNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    /// <summary>
    /// Deserialize a known length from the stream into a new instance of <see cref="DataIActivePrimeDayViewNetwork"/>
    /// </summary>
    public static DataIActivePrimeDayViewNetwork DeserializeLength(Stream stream, int length)
    {
      var instance = new DataIActivePrimeDayViewNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    /// <summary>
    /// A new instance starts with every field at zero, so an empty buffer returns an instance with
    /// all four values zero.
    /// </summary>
    public static DataIActivePrimeDayViewNetwork Deserialize(byte[] buffer)
    {
      var instance = new DataIActivePrimeDayViewNetwork();
      using(var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static DataIActivePrimeDayViewNetwork Deserialize(byte[] buffer, DataIActivePrimeDayViewNetwork instance)
    {
      using(var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Read from stream until end of stream
    /// </summary>
    public static DataIActivePrimeDayViewNetwork Deserialize(Stream stream, DataIActivePrimeDayViewNetwork instance)
    {
      // With no length bound, everything left in the stream is taken as one message, so this loop
      // suits only a stream holding nothing else. A key seen twice overwrites the earlier value,
      // so the last one read wins.
      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        // A one-byte key is (field number << 3) | wire type, so 8, 16, 24 and 32 are fields 1 to 4
        // with wire type 0 (varint). Any other byte is decoded as a full key in the default
        // branch.
        switch (keyByte)
        {
          case 8:
            // The varint is read as 64 bits and cast to int, keeping the low 32 bits. A negative
            // value that Serialize wrote as a sign-extended ulong, such as -1 written as
            // 0xFFFFFFFFFFFFFFFF, reads back as -1.
            instance.PrimeDayXmlId = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.AlreadyBoughtHCAmount = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.SecondsToPrimeDayEnd = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.PurchaseCounter = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          
          default:
            Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
            switch (key.Field)
            {
              default:
                // Field number 0 is never valid in a protocol buffer, so it means the reader has
                // lost alignment. Other unknown fields are skipped according to their wire type.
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
    public static DataIActivePrimeDayViewNetwork DeserializeLengthDelimited(Stream stream, DataIActivePrimeDayViewNetwork instance)
    {
      // The prefix is a varint giving the byte count of the message body that follows it.
      long length = (long)ProtocolParser.ReadUInt32(stream);
      return DeserializeLength(stream, (int)length, instance);
    }

    /// <summary>
    /// Deserialize field from stream knowing its length
    /// </summary>
    public static DataIActivePrimeDayViewNetwork DeserializeLength(Stream stream, int length, DataIActivePrimeDayViewNetwork instance)
    {
      // The limit is an absolute stream position, so the stream must support Position. Reading
      // stops exactly at the limit, and a field that runs past it throws instead of eating into
      // the next message.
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
        // Unlike the unbounded loop, hitting end of stream before the limit is an error, because
        // the prefix promised more bytes.
        if (keyByte == -1)
          throw new System.IO.EndOfStreamException();
        switch (keyByte)
        {
          case 8:
            instance.PrimeDayXmlId = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.AlreadyBoughtHCAmount = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.SecondsToPrimeDayEnd = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.PurchaseCounter = (int)ProtocolParser.ReadUInt64(stream);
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
      return DataIActivePrimeDayViewNetwork.SerializeToBytes(this);
    }
    #region Serialize

    /// <summary>
    /// Writes the given instance into the stream
    /// </summary>
    public static void Serialize(Stream stream, DataIActivePrimeDayViewNetwork instance)
    {
      MemoryStream memstream = ProtocolParser.Stack.Pop();
      
        // Fields are written even when zero, so the body is never shorter than eight bytes: one
        // key byte plus at least one varint byte for each field.
        stream.WriteByte(8);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.PrimeDayXmlId);
        stream.WriteByte(16);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.AlreadyBoughtHCAmount);
        stream.WriteByte(24);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.SecondsToPrimeDayEnd);
        stream.WriteByte(32);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.PurchaseCounter);
      
      ProtocolParser.Stack.Push(memstream);
    }

    public static byte[] SerializeToBytes(DataIActivePrimeDayViewNetwork instance)
    {
      using(var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        // ToArray returns only the bytes actually written, not the whole capacity of the stream's
        // buffer.
        return ms.ToArray();
      }
    }
    
    
    public static void SerializeLengthDelimited(Stream stream, DataIActivePrimeDayViewNetwork instance)
    {
      // The body is built first so its length is known. The length is then written as a varint,
      // followed by the body, which is the layout DeserializeLengthDelimited reads back.
      byte[] data = DataIActivePrimeDayViewNetwork.SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)data.Length);
      stream.Write(data, 0, data.Length);
    }
    #endregion
  }
}
