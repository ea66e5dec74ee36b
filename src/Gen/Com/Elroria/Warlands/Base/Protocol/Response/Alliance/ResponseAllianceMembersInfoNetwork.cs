/*
 * Reads and writes a three-field protocol buffer message: a status code, a list of entity updates
 * and a list of alliance members, each encoded as a length-delimited nested message. Every
 * deserialize overload either creates an instance or takes one, then runs one of three read loops.
 * The loops differ only in where they stop: at the end of the stream, at a varint length prefix,
 * or at a length the caller gives. Serialize writes fields 1, 2 and 3 in order through a scratch
 * MemoryStream popped from ProtocolParser.Stack, so each nested size is known before its bytes are
 * copied out. ToBytes and ToObject connect the IProtoBuf members to these static methods.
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
  [global::System.Serializable]
  public class ResponseAllianceMembersInfoNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
  {
    public ResponseAllianceMembersInfoNetwork() {}
    

    /// <summary>
    /// Field 1, key byte 10. Null means absent, and a null value is left out when serializing.
    /// </summary>
    public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }

    /// <summary>
    /// Field 2, key byte 18. It is repeated: each element is one length-delimited entry, and wire
    /// order is kept.
    /// </summary>
    public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }

    /// <summary>
    /// Field 3, key byte 26, repeated in the same way as EntityUpdates.
    /// </summary>
    public List<Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIAllianceMemberNetwork> Members { get; set; }

    /// <summary>
    /// Deserializes into this instance rather than a new one. Lists that already hold items keep
    /// them and new entries are appended, and an existing StatusCode is merged into.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
    {
      return Deserialize(buffer, this);
    }
    
    /// <summary>
    /// Reads until the stream ends, so the stream must contain this message and nothing after it.
    /// </summary>
    public static ResponseAllianceMembersInfoNetwork Deserialize(Stream stream)
    {
      ResponseAllianceMembersInfoNetwork instance = new ResponseAllianceMembersInfoNetwork();
      Deserialize(stream, instance);
      return instance;
    }
    
    /// <summary>
    /// Expects a varint length prefix before the message body, as written by
    /// SerializeLengthDelimited.
    /// </summary>
    public static ResponseAllianceMembersInfoNetwork DeserializeLengthDelimited(Stream stream)
    {
      ResponseAllianceMembersInfoNetwork instance = new ResponseAllianceMembersInfoNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    
    public static ResponseAllianceMembersInfoNetwork DeserializeLength(Stream stream, int length)
    {
      ResponseAllianceMembersInfoNetwork instance = new ResponseAllianceMembersInfoNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }
    
    public static ResponseAllianceMembersInfoNetwork Deserialize(byte[] buffer)
    {
      ResponseAllianceMembersInfoNetwork instance = new ResponseAllianceMembersInfoNetwork();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static ResponseAllianceMembersInfoNetwork Deserialize(byte[] buffer, ResponseAllianceMembersInfoNetwork instance)
    {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    
    /// <summary>
    /// Unbounded read loop. ReadByte returning -1 is its only normal exit, so an empty stream
    /// yields empty lists and a null StatusCode.
    /// </summary>
    public static ResponseAllianceMembersInfoNetwork Deserialize(Stream stream, ResponseAllianceMembersInfoNetwork instance)
    {
      // Lists are created only when null, so a populated instance has entries appended rather than
      // replaced.
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      if(instance.Members == null)
        instance.Members = new List<Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIAllianceMemberNetwork>();
      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        
        // Keys 10, 18 and 26 are the single-byte protobuf keys (field << 3 | wire type 2) for
        // fields 1, 2 and 3; for example, 26 = 3 << 3 | 2. Any other byte falls through to the
        // generic path below, including the same field sent with another wire type, such as 8.
        switch (keyByte)
        {
          
          case 10:
            // A repeated field 1 merges into the existing status code instead of replacing it,
            // which matches protobuf's rule for embedded messages.
            if(instance.StatusCode == null)
              instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            // continue starts the next pass of the while loop, so the unknown-field handling below
            // is skipped.
            continue;
          
          case 18:
            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
          continue;
          
          case 26:
            instance.Members.Add(Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIAllianceMemberNetwork.DeserializeLengthDelimited(stream));
          continue;
        }

        
        // For unmatched keys, the first byte is combined with any further varint bytes to get the
        // field number and wire type, and the value is then skipped, so unknown fields are
        // ignored.
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        uint field = key.Field;
        // Field number 0 is never valid in protobuf, so it points to corrupt or misaligned input.
        if (field == 0)
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        
        ProtocolParser.SkipKey(stream, key);
      }
      
      return instance;
    }
    
    /// <summary>
    /// Reads a varint length, then parses fields until the position reaches that bound. For
    /// example, a prefix byte 7 read at position 0 leaves the position at 1, giving a limit of 8.
    /// </summary>
    public static ResponseAllianceMembersInfoNetwork DeserializeLengthDelimited(Stream stream, ResponseAllianceMembersInfoNetwork instance)
    {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      if(instance.Members == null)
        instance.Members = new List<Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIAllianceMemberNetwork>();
      long limit = ProtocolParser.ReadUInt32(stream);
      // Adding Position turns the relative length into an absolute bound, so the stream must
      // support Position.
      limit += stream.Position;
      while(stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        // Running out of bytes before the limit means the message was cut short, so it is an error
        // here, unlike in Deserialize.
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
            instance.Members.Add(Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIAllianceMemberNetwork.DeserializeLengthDelimited(stream));
          continue;
        }

        
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        uint field = key.Field;
        if (field == 0)
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        
        ProtocolParser.SkipKey(stream, key);
      }
      // A nested value whose encoded length runs past the limit leaves the position beyond it. The
      // loop then exits, and this check rejects the message.
      if(stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }
    
    /// <summary>
    /// Same bounded loop as DeserializeLengthDelimited, but the byte count comes from the caller
    /// instead of a prefix.
    /// </summary>
    public static ResponseAllianceMembersInfoNetwork DeserializeLength(Stream stream, int length, ResponseAllianceMembersInfoNetwork instance)
    {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      if(instance.Members == null)
        instance.Members = new List<Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIAllianceMemberNetwork>();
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
            instance.Members.Add(Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIAllianceMemberNetwork.DeserializeLengthDelimited(stream));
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
    /// Writes fields in number order. Null fields and null lists are omitted, and an empty list
    /// writes nothing.
    /// </summary>
    public static void Serialize(Stream stream, ResponseAllianceMembersInfoNetwork instance)
    {
      // Scratch stream borrowed from the shared ProtocolParser stack. The Push at the end returns
      // it so later Serialize calls can reuse it.
      var msField = ProtocolParser.Stack.Pop();
      if(instance.StatusCode != null)
      {
        stream.WriteByte(10);
        // Clearing the scratch stream before each nested message keeps bytes from the previous
        // field out of this one's size.
        msField.SetLength(0);
        Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
        // The nested size is known only after serializing into the scratch stream, which is why
        // the prefix can be written before the body. For example, a 5-byte status code is written
        // as 10, 5, then the 5 bytes.
        uint size = (uint)msField.Length;
        ProtocolParser.WriteUInt32(stream, size);
        // GetBuffer returns the underlying array, which can be longer than the data, so only size
        // bytes are copied.
        stream.Write(msField.GetBuffer(), 0, (int)size);
      }
      if(instance.EntityUpdates != null)
      {
        // Each element gets its own key byte and length prefix, so the list round-trips as
        // repeated field 2 entries.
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
      if(instance.Members != null)
      {
        foreach(var element in instance.Members)
        {
          stream.WriteByte(26);
          msField.SetLength(0);
          Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIAllianceMemberNetwork.Serialize(msField, element);
          uint size = (uint)msField.Length;
          ProtocolParser.WriteUInt32(stream, size);
          stream.Write(msField.GetBuffer(), 0, (int)size);
        }
      }
      ProtocolParser.Stack.Push(msField);
    }
    
    /// <summary>
    /// Builds the whole message in a fresh MemoryStream and returns a copy trimmed to the written
    /// length.
    /// </summary>
    public static byte[] SerializeToBytes(ResponseAllianceMembersInfoNetwork instance)
    {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    
    /// <summary>
    /// Writes the body length as a varint before the body, which is the framing
    /// DeserializeLengthDelimited expects.
    /// </summary>
    public static void SerializeLengthDelimited(Stream stream, ResponseAllianceMembersInfoNetwork instance)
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
