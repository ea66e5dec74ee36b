/*
 * Holds a list of building view messages and converts it to and from the protocol buffer wire
 * format. Each list item is sent as field 1, as its own length-prefixed embedded message. Every
 * reader first makes sure BuildingViews is a list, then loops over keys. Key byte 0x0A hands the
 * stream to DataIBuildingViewNetwork.DeserializeLengthDelimited and appends the result; any other
 * key is checked and skipped. The three reader variants differ only in where they stop. Writing
 * goes through Serialize, which encodes each item into a pooled MemoryStream to learn its length
 * before copying it out.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::SilentOrbit.ProtocolBuffers;
using System;
using System.Collections.Generic;
namespace Gen.Com.Elroria.Warlands.Protocol.Data.Area
{
  
  
  [global::System.Serializable]
  public class DataIAreaBuildingsViewNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
  {
  
    public DataIAreaBuildingsViewNetwork() {}
    
    /// <summary>
    /// Callers may set this to null. Readers replace null with an empty list, and the writer emits
    /// nothing for both null and empty, so either one reads back as an empty list.
    /// </summary>
    private List<DataIBuildingViewNetwork> _BuildingViews;
    public List<DataIBuildingViewNetwork> BuildingViews
    {
      get { return _BuildingViews; }
      set { _BuildingViews = value; }
    }
    
    /// <summary>
    /// Merges into this instance: items that are read are appended after any already in
    /// BuildingViews, because the list is not cleared.
    /// </summary>
    public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
    {
      return Deserialize(buffer, this);
    }

    #region Public static Serializer methods
    
    public static DataIAreaBuildingsViewNetwork Deserialize(global::System.IO.Stream stream)
    {
      var instance = new DataIAreaBuildingsViewNetwork();
      Deserialize(stream, instance);
      return instance;
    }

    public static DataIAreaBuildingsViewNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      DataIAreaBuildingsViewNetwork instance = new DataIAreaBuildingsViewNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static DataIAreaBuildingsViewNetwork DeserializeLength(global::System.IO.Stream stream, int length)
    {
      DataIAreaBuildingsViewNetwork instance = new DataIAreaBuildingsViewNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static DataIAreaBuildingsViewNetwork Deserialize(byte[] buffer)
    {
      var instance = new DataIAreaBuildingsViewNetwork();
      using(var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    
    public static DataIAreaBuildingsViewNetwork Deserialize(byte[] buffer, DataIAreaBuildingsViewNetwork instance)
    {
      using(var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    
    /// <summary>
    /// Reads to the end of the stream, so it suits a top-level buffer only. 0x0A is field 1 with
    /// wire type 2 (1 &lt;&lt; 3 | 2) and is the only key matched as a single byte. Other keys go
    /// through ReadKey, which may read more bytes for larger field numbers; field 0 is rejected and
    /// the rest are skipped.
    /// </summary>
    public static DataIAreaBuildingsViewNetwork Deserialize(global::System.IO.Stream stream, DataIAreaBuildingsViewNetwork instance)
    {
      if(instance.BuildingViews == null)
        instance.BuildingViews = new List<DataIBuildingViewNetwork>();
      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        
        switch(keyByte) {
          case 0x0A:
              {
                // The child reads its own length prefix and advances the stream past its body, so
                // the loop resumes at the next key.
                instance.BuildingViews.Add(DataIBuildingViewNetwork.DeserializeLengthDelimited(stream));
                continue;
              }
          default:
            {
              var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);

              uint field_id = key.Field;
              if (field_id == 0)
                throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
              
              pb::ProtocolParser.SkipKey(stream, key);
              continue;
            }
        }
      }
      return instance;
    }
    
    /// <summary>
    /// The limit is the varint prefix added to the position just after it; e.g. a prefix of 20 that
    /// leaves Position at 5 bounds the message at 25. Stopping exactly at 25 ends the loop, ending
    /// past it throws, and hitting end of stream first throws EndOfStreamException.
    /// </summary>
    public static DataIAreaBuildingsViewNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, DataIAreaBuildingsViewNetwork instance)
    {
      if(instance.BuildingViews == null)
        instance.BuildingViews = new List<DataIBuildingViewNetwork>();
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
        
        switch(keyByte) {
          case 0x0A:
              {
                instance.BuildingViews.Add(DataIBuildingViewNetwork.DeserializeLengthDelimited(stream));
                continue;
              }
          default:
            {
              var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);

              uint field_id = key.Field;
              if (field_id == 0)
                throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
              
              pb::ProtocolParser.SkipKey(stream, key);
              continue;
            }
        }
      }
      return instance;
    }
    
    /// <summary>
    /// The caller supplies the byte count; otherwise this is the same loop as the length-delimited
    /// reader.
    /// </summary>
    public static DataIAreaBuildingsViewNetwork DeserializeLength(global::System.IO.Stream stream, int length, DataIAreaBuildingsViewNetwork instance)
    {
      if(instance.BuildingViews == null)
        instance.BuildingViews = new List<DataIBuildingViewNetwork>();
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
        
        switch(keyByte) {
          case 0x0A:
              {
                instance.BuildingViews.Add(DataIBuildingViewNetwork.DeserializeLengthDelimited(stream));
                continue;
              }
          default:
            {
              var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);

              uint field_id = key.Field;
              if (field_id == 0)
                throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
              
              pb::ProtocolParser.SkipKey(stream, key);
              continue;
            }
        }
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
    /// Each item is written as key byte 10, then its length, then its body. The length has to come
    /// before the body, so each body is first encoded into the pooled stream to measure it.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, DataIAreaBuildingsViewNetwork instance)
    {
      var ms = pb::ProtocolParser.Stack.Pop();//reuse the memory stream pool to write sub-messages
      
        if(instance.BuildingViews != null)
          foreach(var elem in instance.BuildingViews)
          {
            stream.WriteByte(10);
            // Clears the pooled stream so that one item's bytes never carry into the next.
            ms.SetLength(0);
            DataIBuildingViewNetwork.Serialize(ms, elem);

            uint msLen1 = (uint)ms.Length;
            pb::ProtocolParser.WriteUInt32(stream, msLen1);
            // GetBuffer can be longer than the data written, so only msLen1 bytes are copied.
            stream.Write(ms.GetBuffer(), 0, (int)msLen1);
          }
      // Returns the pooled stream for the next user.
      pb::ProtocolParser.Stack.Push(ms);
    }
    
    public static byte[] SerializeToBytes(DataIAreaBuildingsViewNetwork instance)
    {
      using (var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    /// <summary>
    /// Serializes to an array first so that the varint byte count can be written ahead of the body.
    /// </summary>
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, DataIAreaBuildingsViewNetwork instance)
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
