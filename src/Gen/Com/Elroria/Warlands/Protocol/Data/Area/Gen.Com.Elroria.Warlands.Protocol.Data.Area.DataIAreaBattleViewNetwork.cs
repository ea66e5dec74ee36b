/*
 * Defines a message type with no fields: reading walks the input key by key and skips every field
 * it finds, and writing emits no bytes. The static Deserialize overloads build or fill an instance
 * from a whole stream, a byte array, or a bounded part of a stream. ToObject and ToBytes send an
 * existing instance through those same static paths. Because no field is kept, any input that
 * parses yields an object equal to a new one, and SerializeToBytes returns an empty array.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::SilentOrbit.ProtocolBuffers;
using System;
using System.Collections.Generic;
namespace Gen.Com.Elroria.Warlands.Protocol.Data.Area
{
  
  
  [global::System.Serializable]
  public class DataIAreaBattleViewNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
  {
  
    public DataIAreaBattleViewNetwork() {}
    
    /// <summary>
    /// Fills this same instance rather than a new one, through the byte-array overload, and returns
    /// it.
    /// </summary>
    public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
    {
      return Deserialize(buffer, this);
    }

    #region Public static Serializer methods
    
    public static DataIAreaBattleViewNetwork Deserialize(global::System.IO.Stream stream)
    {
      var instance = new DataIAreaBattleViewNetwork();
      Deserialize(stream, instance);
      return instance;
    }

    public static DataIAreaBattleViewNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      DataIAreaBattleViewNetwork instance = new DataIAreaBattleViewNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static DataIAreaBattleViewNetwork DeserializeLength(global::System.IO.Stream stream, int length)
    {
      DataIAreaBattleViewNetwork instance = new DataIAreaBattleViewNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static DataIAreaBattleViewNetwork Deserialize(byte[] buffer)
    {
      var instance = new DataIAreaBattleViewNetwork();
      using(var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    
    public static DataIAreaBattleViewNetwork Deserialize(byte[] buffer, DataIAreaBattleViewNetwork instance)
    {
      using(var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    
    /// <summary>
    /// Reads until ReadByte returns -1, so the whole rest of the stream is taken as this message;
    /// an embedded copy must be read through the length-bounded overloads instead. A key with field
    /// number 0 throws, and every other key has its value skipped by SkipKey according to the wire
    /// type in the key.
    /// </summary>
    public static DataIAreaBattleViewNetwork Deserialize(global::System.IO.Stream stream, DataIAreaBattleViewNetwork instance)
    {
      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        
        var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);

        uint field_id = key.Field;
        if (field_id == 0)
          throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        
        pb::ProtocolParser.SkipKey(stream, key);
      }
      return instance;
    }
    
    /// <summary>
    /// Reads a varint length prefix and stops once Position reaches the position after the prefix
    /// plus that length; e.g. a prefix of 3 that leaves Position at 10 gives a limit of 13. The
    /// stream must support Position. Landing past the limit throws, and running out of bytes before
    /// it throws EndOfStreamException.
    /// </summary>
    public static DataIAreaBattleViewNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, DataIAreaBattleViewNetwork instance)
    {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (true)
      {
        if (stream.Position >= limit)
          if (stream.Position == limit)
            break;
          else
            throw new pb::ProtocolBufferException("Read past max limit");
        
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        
        var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);

        uint field_id = key.Field;
        if (field_id == 0)
          throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        
        pb::ProtocolParser.SkipKey(stream, key);
      }
      return instance;
    }
    
    /// <summary>
    /// Works like the length-delimited reader, but the byte count comes from the caller and no
    /// prefix is read.
    /// </summary>
    public static DataIAreaBattleViewNetwork DeserializeLength(global::System.IO.Stream stream, int length, DataIAreaBattleViewNetwork instance)
    {
      long limit = stream.Position + length;
      while (true)
      {
        if (stream.Position >= limit)
          if (stream.Position == limit)
            break;
          else
            throw new pb::ProtocolBufferException("Read past max limit");
        
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        
        var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);

        uint field_id = key.Field;
        if (field_id == 0)
          throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        
        pb::ProtocolParser.SkipKey(stream, key);
      }
      return instance;
    }
    #endregion
    
    public byte[] ToBytes()
    {
      return SerializeToBytes(this);
    }

    #region Public Serialize methods
    /// <summary>
    /// The pooled stream is popped and pushed back unused, so nothing is written for this message.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, DataIAreaBattleViewNetwork instance)
    {
      var ms = pb::ProtocolParser.Stack.Pop();//reuse the memory stream pool to write sub-messages
      
      pb::ProtocolParser.Stack.Push(ms);
    }
    
    public static byte[] SerializeToBytes(DataIAreaBattleViewNetwork instance)
    {
      using (var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    /// <summary>
    /// Writes the byte count as a varint and then the bytes; with no fields the result is a single
    /// zero byte.
    /// </summary>
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, DataIAreaBattleViewNetwork instance)
    {
      byte[] protoBytes = SerializeToBytes(instance);
      pb::ProtocolParser.WriteUInt32(stream, (uint)protoBytes.Length);
      stream.Write(protoBytes, 0, protoBytes.Length);
    }
    #endregion
    
  }
  
}

#endregion

#pragma warning restore 1591, 0612, 3021
