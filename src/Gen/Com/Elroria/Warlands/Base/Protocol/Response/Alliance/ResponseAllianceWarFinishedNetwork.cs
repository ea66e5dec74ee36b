/*
 * Encodes and decodes a protocol buffer message with a status code as field 1, a repeated list of
 * entity updates as field 2, and a single alliance war message as field 3, each a length-delimited
 * nested message. The public Deserialize overloads either allocate an instance or fill a given
 * one. They then run one of three parse loops, which stop at the end of the stream, at a
 * varint-prefixed length, or at a length the caller gives. Serialize emits fields in number order,
 * staging each nested message in a scratch MemoryStream popped from ProtocolParser.Stack so its
 * length can be written first, and pushes the stream back when done.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using SilentOrbit.ProtocolBuffers;


#pragma warning disable 0162
#pragma warning disable 0219
#pragma warning disable 1591
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance
{    
  /// <summary>
  /// A newly constructed instance has all three properties null. Each parse loop creates
  /// EntityUpdates, while StatusCode and AllianceWar stay null when they are absent from the input.
  /// </summary>
  [global::System.Serializable]
  public class ResponseAllianceWarFinishedNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
  {
    public ResponseAllianceWarFinishedNetwork() {}
    

    /// <summary>
    /// Field 1 (key byte 10). If it appears more than once in the input, later occurrences merge
    /// into the first.
    /// </summary>
    public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }

    /// <summary>
    /// Field 2 (key byte 18). Every occurrence in the input appends one element, keeping wire
    /// order.
    /// </summary>
    public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }

    /// <summary>
    /// Field 3 (key byte 26). A single nested message, merged like StatusCode when the field
    /// repeats.
    /// </summary>
    public Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceWarNetwork AllianceWar { get; set; }

    /// <summary>
    /// Parses into this same object, so earlier EntityUpdates entries are kept and parsed ones are
    /// added after them.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
    {
      return Deserialize(buffer, this);
    }
    
    /// <summary>
    /// Consumes the stream to its end, so trailing bytes of another message would be read as more
    /// fields.
    /// </summary>
    public static ResponseAllianceWarFinishedNetwork Deserialize(Stream stream)
    {
      ResponseAllianceWarFinishedNetwork instance = new ResponseAllianceWarFinishedNetwork();
      Deserialize(stream, instance);
      return instance;
    }
    
    /// <summary>
    /// For input framed with a varint length, such as the output of SerializeLengthDelimited.
    /// </summary>
    public static ResponseAllianceWarFinishedNetwork DeserializeLengthDelimited(Stream stream)
    {
      ResponseAllianceWarFinishedNetwork instance = new ResponseAllianceWarFinishedNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    
    /// <summary>
    /// Reads exactly length bytes of fields, starting at the current position.
    /// </summary>
    public static ResponseAllianceWarFinishedNetwork DeserializeLength(Stream stream, int length)
    {
      ResponseAllianceWarFinishedNetwork instance = new ResponseAllianceWarFinishedNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }
    
    /// <summary>
    /// Wraps the array in a MemoryStream, so the whole array is treated as the message.
    /// </summary>
    public static ResponseAllianceWarFinishedNetwork Deserialize(byte[] buffer)
    {
      ResponseAllianceWarFinishedNetwork instance = new ResponseAllianceWarFinishedNetwork();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static ResponseAllianceWarFinishedNetwork Deserialize(byte[] buffer, ResponseAllianceWarFinishedNetwork instance)
    {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    
    /// <summary>
    /// Unbounded loop where the end of the stream ends the message. An empty stream yields an empty
    /// EntityUpdates list with StatusCode and AllianceWar left null.
    /// </summary>
    public static ResponseAllianceWarFinishedNetwork Deserialize(Stream stream, ResponseAllianceWarFinishedNetwork instance)
    {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        
        // Whole key bytes are matched first: 10, 18 and 26 are fields 1, 2 and 3 with wire type 2
        // (field << 3 | 2; for example, 18 = 2 << 3 | 2).
        switch (keyByte)
        {
          
          case 10:
            if(instance.StatusCode == null)
              instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          
          case 18:
            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
          continue;
          
          case 26:
            // Merging rather than replacing keeps the data from an earlier AllianceWar occurrence
            // when the field repeats.
            if(instance.AllianceWar == null)
              instance.AllianceWar = Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceWarNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceWarNetwork.DeserializeLengthDelimited(stream, instance.AllianceWar);
            continue;
        }

        
        // Other keys, such as a known field sent with another wire type or a field number above 15
        // that needs more key bytes, are decoded in full and their values skipped.
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        uint field = key.Field;
        // A zero field number cannot come from a valid encoder, so parsing stops with an
        // exception.
        if (field == 0)
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        
        ProtocolParser.SkipKey(stream, key);
      }
      
      return instance;
    }
    
    /// <summary>
    /// Bounded by a varint length prefix read from the stream.
    /// </summary>
    public static ResponseAllianceWarFinishedNetwork DeserializeLengthDelimited(Stream stream, ResponseAllianceWarFinishedNetwork instance)
    {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // The prefix counts from its own end, so adding Position makes it an absolute bound. For
      // example, prefix 12 ending at position 3 gives a limit of 15.
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while(stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        // Reaching the end of the stream inside the declared length means the input is truncated.
        if (keyByte == -1)
          throw new EndOfStreamException();
        switch (keyByte)
        {
          
          case 10:
            if(instance.StatusCode == null)
              instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          
          case 18:
            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
          continue;
          
          case 26:
            if(instance.AllianceWar == null)
              instance.AllianceWar = Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceWarNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceWarNetwork.DeserializeLengthDelimited(stream, instance.AllianceWar);
            continue;
        }

        
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        uint field = key.Field;
        if (field == 0)
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        
        ProtocolParser.SkipKey(stream, key);
      }
      // If the last nested value overran the bound, the loop stops past the limit and this check
      // rejects the message.
      if(stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }
    
    /// <summary>
    /// Like DeserializeLengthDelimited, but the caller supplies the body length, so no prefix is
    /// read.
    /// </summary>
    public static ResponseAllianceWarFinishedNetwork DeserializeLength(Stream stream, int length, ResponseAllianceWarFinishedNetwork instance)
    {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      long limit = stream.Position + length;
      while(stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new EndOfStreamException();
        switch (keyByte)
        {
          
          case 10:
            if(instance.StatusCode == null)
              instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          
          case 18:
            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
          continue;
          
          case 26:
            if(instance.AllianceWar == null)
              instance.AllianceWar = Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceWarNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceWarNetwork.DeserializeLengthDelimited(stream, instance.AllianceWar);
            continue;
        }

        
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        uint field = key.Field;
        if (field == 0)
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        
        ProtocolParser.SkipKey(stream, key);
      }
      if(stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }
    
    public byte[] ToBytes()
    {
      return SerializeToBytes(this);
    }
    

    /// <summary>
    /// Writes each present field as a key byte, a varint size, then the body. Absent fields produce
    /// no bytes.
    /// </summary>
    public static void Serialize(Stream stream, ResponseAllianceWarFinishedNetwork instance)
    {
      // Borrowed scratch buffer shared through ProtocolParser.Stack. The matching Push below
      // returns it for reuse.
      var msField = ProtocolParser.Stack.Pop();
      if(instance.StatusCode != null)
      {
        stream.WriteByte(10);
        // Reset so that the length reflects only this nested message.
        msField.SetLength(0);
        Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
        uint size = (uint)msField.Length;
        ProtocolParser.WriteUInt32(stream, size);
        // Only size bytes are copied, because GetBuffer may expose unused capacity past the data.
        stream.Write(msField.GetBuffer(), 0, (int)size);
      }
      if(instance.EntityUpdates != null)
      {
        // One key-length-body record per element, in list order.
        foreach(var element in instance.EntityUpdates)
        {
          stream.WriteByte(18);
          msField.SetLength(0);
          Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, element);
          uint size = (uint)msField.Length;
          ProtocolParser.WriteUInt32(stream, size);
          stream.Write(msField.GetBuffer(), 0, (int)size);
        }
      }
      // AllianceWar is written last, as field 3, with the same key, size and body layout.
      if(instance.AllianceWar != null)
      {
        stream.WriteByte(26);
        msField.SetLength(0);
        Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceWarNetwork.Serialize(msField, instance.AllianceWar);
        uint size = (uint)msField.Length;
        ProtocolParser.WriteUInt32(stream, size);
        stream.Write(msField.GetBuffer(), 0, (int)size);
      }
      ProtocolParser.Stack.Push(msField);
    }
    
    /// <summary>
    /// Serializes into a growable MemoryStream and returns ToArray, an array exactly as long as the
    /// message.
    /// </summary>
    public static byte[] SerializeToBytes(ResponseAllianceWarFinishedNetwork instance)
    {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    
    /// <summary>
    /// Prefixes the body with its varint length so readers can use DeserializeLengthDelimited. The
    /// body is built in full first, so its length is known.
    /// </summary>
    public static void SerializeLengthDelimited(Stream stream, ResponseAllianceWarFinishedNetwork instance)
    {
      var data = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)data.Length);
      stream.Write(data, 0, data.Length);
    }
  }
    
}
#pragma warning restore 1591
#pragma warning restore 0219
#pragma warning restore 0162
