/*
 * Reads and writes a quest-finish response as a protocol buffers message with two embedded-message
 * fields. Field 1 holds a status code, and field 2 appears once per entity update. Every
 * Deserialize overload funnels into one of three loops, which differ only in how they find the end
 * of the message: end of stream, a varint length prefix, or a length given by the caller. Each
 * loop dispatches on the raw key byte, merges into the instance it is handed, and skips unknown
 * fields. Serialize writes field 1 and then each field 2 entry. It uses a pooled scratch
 * MemoryStream to learn each nested message's length before writing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SilentOrbit.ProtocolBuffers;
using System.IO;
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Quest
{
  [global::System.Serializable]
  public class ResponseFinishClientControlledQuestNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
  {
    /// <summary>
    /// Leaves EntityUpdates null. Each Deserialize overload creates the list before reading, and
    /// Serialize checks for null, so a fresh instance works with both.
    /// </summary>
    public ResponseFinishClientControlledQuestNetwork() {}
    
    public global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }

    /// <summary>
    /// Repeated field 2: each occurrence on the wire appends one element, so the list keeps wire
    /// order.
    /// </summary>
    public List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
    /// <summary>
    /// Fills this existing object rather than a new one, reading the whole buffer as a single
    /// message, so the merge rules of Deserialize(Stream, instance) apply.
    /// </summary>
    public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public static ResponseFinishClientControlledQuestNetwork Deserialize(Stream stream)
    {
      ResponseFinishClientControlledQuestNetwork instance = new ResponseFinishClientControlledQuestNetwork();
      Deserialize(stream, instance);
      return instance;
    }
    public static ResponseFinishClientControlledQuestNetwork DeserializeLengthDelimited(Stream stream)
    {
      ResponseFinishClientControlledQuestNetwork instance = new ResponseFinishClientControlledQuestNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    public static ResponseFinishClientControlledQuestNetwork DeserializeLength(Stream stream, int length)
    {
      ResponseFinishClientControlledQuestNetwork instance = new ResponseFinishClientControlledQuestNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }
    public static ResponseFinishClientControlledQuestNetwork Deserialize(byte[] buffer)
    {
      ResponseFinishClientControlledQuestNetwork instance = new ResponseFinishClientControlledQuestNetwork();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    /// <summary>
    /// Passing an already populated instance merges into it: StatusCode is merged and EntityUpdates
    /// grows.
    /// </summary>
    public static ResponseFinishClientControlledQuestNetwork Deserialize(byte[] buffer, ResponseFinishClientControlledQuestNetwork instance)
    {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    public static ResponseFinishClientControlledQuestNetwork Deserialize(Stream stream, ResponseFinishClientControlledQuestNetwork instance)
    {
      // An existing list is kept, not cleared, so reading into a filled instance appends the new
      // updates after the old ones.
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      while (true)
      {
        // Keys 10 and 18 are (field << 3) | wire type 2, for example 1*8+2 = 10 and 2*8+2 = 18, so
        // one byte identifies each known length-delimited field. A clean end of stream here is the
        // only normal exit.
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        
        switch (keyByte)
        {
          case 10:
            // A second field 1 on the wire merges into the status object already read instead of
            // replacing it, following protobuf merge semantics.
            if(instance.StatusCode == null)
              instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          default:
            // Any other key byte, including a known field number with a different wire type, is
            // parsed as a full varint key so that its value can be skipped.
            Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field = key.Field;
            // Field number 0 is never valid in protobuf, so it signals a misaligned or corrupt
            // stream.
            if (field == 0)
              throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            
            ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }

      return instance;
    }
    public static ResponseFinishClientControlledQuestNetwork DeserializeLengthDelimited(Stream stream, ResponseFinishClientControlledQuestNetwork instance)
    {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // The limit is absolute. With the stream at position 0 and a one-byte prefix of 5, Position
      // becomes 1 and the limit becomes 6. The stream must support Position.
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (true)
      {
        // Landing exactly on the limit ends the message. Being beyond it means a nested value
        // overran the declared length.
        if (stream.Position >= limit) {
          if (stream.Position == limit)
            break;
          else
            throw new ProtocolBufferException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // Running out of data before the limit is an error here, unlike the unbounded Deserialize,
        // where end of stream simply ends the message.
        if (keyByte == -1)
          throw new System.IO.EndOfStreamException();
        
        switch (keyByte)
        {
          case 10:
            if(instance.StatusCode == null)
              instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          default:
            Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field = key.Field;
            if (field == 0)
              throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            
            ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }

      return instance;
    }
    public static ResponseFinishClientControlledQuestNetwork DeserializeLength(Stream stream, int length, ResponseFinishClientControlledQuestNetwork instance)
    {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // Uses the same bounded loop as DeserializeLengthDelimited, but the caller supplies the
      // length and no prefix is read. With Position 10 and length 4, reading stops at 14.
      long limit = stream.Position + length;
      while (true)
      {
        if (stream.Position >= limit) {
          if (stream.Position == limit)
            break;
          else
            throw new ProtocolBufferException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new System.IO.EndOfStreamException();
        
        switch (keyByte)
        {
          case 10:
            if(instance.StatusCode == null)
              instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          default:
            Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field = key.Field;
            if (field == 0)
              throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            
            ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }

      return instance;
    }
    public byte[] ToBytes()
    {
      return SerializeToBytes(this);
    }
    public static void Serialize(Stream stream, ResponseFinishClientControlledQuestNetwork instance)
    {
      // The scratch stream comes from the parser's shared pool and is returned at the end. Each
      // nested message is written into it first because its length prefix must precede its bytes
      // on the wire.
      var msField1 = ProtocolParser.Stack.Pop();
      if(instance.StatusCode != null)
      {
        ;
        stream.WriteByte(10);
        // Truncating before each use keeps bytes from an earlier, longer nested message out of
        // this one.
        msField1.SetLength(0);
        global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField1, instance.StatusCode);
        uint bytesField1 = (uint)msField1.Length;
        ProtocolParser.WriteUInt32(stream, bytesField1);
        // GetBuffer exposes the underlying array, which can be longer than the data, so only
        // bytesField1 bytes are copied.
        stream.Write(msField1.GetBuffer(), 0, (int)bytesField1);
      }
      if(instance.EntityUpdates != null)
      {
        
        // An empty list writes nothing, and it reads back as an empty list, not null.
        foreach(var i in instance.EntityUpdates)
        {
          ;
          stream.WriteByte(18);
          msField1.SetLength(0);
          global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField1, i);
          uint bytesField1 = (uint)msField1.Length;
          ProtocolParser.WriteUInt32(stream, bytesField1);
          stream.Write(msField1.GetBuffer(), 0, (int)bytesField1);
        }
      }
      // Pushing the scratch stream back lets later Serialize calls reuse it.
      ProtocolParser.Stack.Push(msField1);
    }
    public static byte[] SerializeToBytes(ResponseFinishClientControlledQuestNetwork instance)
    {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    /// <summary>
    /// Serializes into a temporary array first because the varint length prefix must be known
    /// before the body is written. This pairs with DeserializeLengthDelimited.
    /// </summary>
    public static void SerializeLengthDelimited(Stream stream, ResponseFinishClientControlledQuestNetwork instance)
    {
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint) buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }
  
}
