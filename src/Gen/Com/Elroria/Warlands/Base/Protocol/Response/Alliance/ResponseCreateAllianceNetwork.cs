/*
 * Converts ResponseCreateAllianceNetwork objects to and from protobuf wire bytes using the
 * SilentOrbit ProtocolBuffers parser. The message has three fields, all written as
 * length-delimited embedded messages: a status code (field 1), a repeated list of entity updates
 * (field 2) and an alliance (field 3). Every static Deserialize overload leads into one of three
 * readers. They differ only in where they stop: at the end of the stream, at a varint length
 * prefix, or at a length the caller gives. Serialize writes the fields in field-number order, and
 * the byte-array and length-prefixed helpers are built on top of it.
 */
#pragma warning disable 1591

#region Designer generated code

using pb = global::SilentOrbit.ProtocolBuffers;
using scg = global::System.Collections.Generic;
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance {
  
  [global::System.Serializable]
  public class ResponseCreateAllianceNetwork : pb::IProtoBuf {
    
    public ResponseCreateAllianceNetwork() {}
    
    
    public global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
    
    
    /// <summary>
    /// Each reader replaces a null list with an empty one before parsing, so the list is not null
    /// after a read. Entries already present are kept, and new ones are appended after them.
    /// </summary>
    public scg::List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
    
    
    public global::Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIAllianceNetwork Alliance { get; set; }
    
    /// <summary>Default implementation, see IProtoBuf</summary>
    public pb::IProtoBuf  ToObject(byte[] buffer)
    {
      // Parses the buffer into this same object rather than a new one. Fields already set are
      // therefore handed to the nested readers' instance overloads, and list entries accumulate.
      return (pb::IProtoBuf)Deserialize(buffer, this);
    }
    
    /// <summary>
    /// Helper to deserialize a ResponseCreateAllianceNetwork
    /// </summary>
    public static ResponseCreateAllianceNetwork Deserialize(global::System.IO.Stream stream)
    {
      // Reads until the stream has no more bytes. Any bytes after the message would be parsed as
      // further fields of it.
      var instance = new ResponseCreateAllianceNetwork();
      Deserialize(stream, instance);
      return instance;
    }
    
    
    /// <summary>
    /// Helper to deserialize a ResponseCreateAllianceNetwork with a length prefix
    /// </summary>
    public static ResponseCreateAllianceNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      // Expects a varint byte count before the fields. The instance overload below shows how that
      // count bounds the read.
      var instance = new ResponseCreateAllianceNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    
    
    /// <summary>
    /// Helper to deserialize a ResponseCreateAllianceNetwork with a explicit lenght
    /// </summary>
    public static ResponseCreateAllianceNetwork DeserializeLength(global::System.IO.Stream stream, int length)
    {
      var instance = new ResponseCreateAllianceNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }
    
    /// <summary>
    /// Helper to deserialize a ResponseCreateAllianceNetwork
    /// </summary>
    public static ResponseCreateAllianceNetwork Deserialize(byte[] buffer)
    {
      var instance = new ResponseCreateAllianceNetwork();
      // A bare array has no length prefix, so the end of the array marks the end of the message.
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    
    /// <summary>
    /// Helper to deserialize a ResponseCreateAllianceNetwork with an existing instance
    /// </summary>
    public static ResponseCreateAllianceNetwork Deserialize(byte[] buffer, ResponseCreateAllianceNetwork instance)
    {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    
    
    #pragma warning disable 169

    
    /// <summary>
    /// Helper to deserialize a ResponseCreateAllianceNetwork
    /// </summary>
    public static ResponseCreateAllianceNetwork Deserialize(global::System.IO.Stream stream, ResponseCreateAllianceNetwork instance)
    {
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      while (true)
      {
        // A return of -1 here means the stream ended between fields, which is the loop's only
        // normal exit.
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        
        // A single-byte key is (field << 3) | wire type, and wire type 2 means length-delimited.
        // So 0xa = 1<<3|2 = 10 is field 1, 0x12 = 18 is field 2 and 0x1a = 26 is field 3.
        switch(keyByte)
        {
          case 0xa:
            // A second occurrence of field 1 is read into the existing StatusCode through the
            // overload that takes an instance, instead of replacing it.
            if (instance.StatusCode == null)
            {
              instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
              continue;
            }
            global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 0x12:
            // Each occurrence of field 2 adds one element, and wire order is kept.
            instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 0x1a:
            if (instance.Alliance == null)
            {
              instance.Alliance = global::Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIAllianceNetwork.DeserializeLengthDelimited(stream);
              continue;
            }
            global::Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIAllianceNetwork.DeserializeLengthDelimited(stream, instance.Alliance);
            continue;
        }
        
        // Every other key byte lands here. That includes two-byte keys for field numbers 16 and
        // up, and a known field sent with a different wire type. ReadKey continues the varint from
        // the byte already consumed.
        var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
        uint field = key.Field;
        // Field number 0 never occurs in valid protobuf, so it signals corrupt or misaligned
        // input.
        if (field == 0)
          throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        
        // Unknown fields are skipped according to their wire type and discarded. Nothing keeps
        // them for later serialization.
        pb::ProtocolParser.SkipKey(stream, key);
      }
      return instance;
    }
    
    /// <summary>
    /// Helper to deserialize a ResponseCreateAllianceNetwork
    /// </summary>
    public static ResponseCreateAllianceNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, ResponseCreateAllianceNetwork instance)
    {
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // The prefix counts the bytes after itself, so Position is added only after the prefix is
      // read. For example, prefix 5 read from position 0 leaves Position at 1 and the limit at 6.
      // The stream must support Position.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        // Unlike the top-level reader, running out of bytes before the limit means a truncated
        // message.
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        
        switch(keyByte)
        {
          case 0xa:
            if (instance.StatusCode == null)
            {
              instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
              continue;
            }
            global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 0x12:
            instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 0x1a:
            if (instance.Alliance == null)
            {
              instance.Alliance = global::Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIAllianceNetwork.DeserializeLengthDelimited(stream);
              continue;
            }
            global::Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIAllianceNetwork.DeserializeLengthDelimited(stream, instance.Alliance);
            continue;
        }
        
        var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
        uint field = key.Field;
        if (field == 0)
          throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        
        pb::ProtocolParser.SkipKey(stream, key);
      }
      // If a nested field's own length ran past this message's end, Position ends up beyond the
      // limit. That case is reported here instead of being accepted.
      if (stream.Position != limit)
        throw new pb::ProtocolBufferException("Read past max limit");
      return instance;
    }
    
    /// <summary>
    /// Helper to deserialize a ResponseCreateAllianceNetwork with an explicit length
    /// </summary>
    public static ResponseCreateAllianceNetwork DeserializeLength(global::System.IO.Stream stream, int length, ResponseCreateAllianceNetwork instance)
    {
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // The caller gives the byte count instead of a prefix. Parsing and the end check otherwise
      // match DeserializeLengthDelimited.
      long limit = stream.Position + length;
      while (stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        
        switch(keyByte)
        {
          case 0xa:
            if (instance.StatusCode == null)
            {
              instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
              continue;
            }
            global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 0x12:
            instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 0x1a:
            if (instance.Alliance == null)
            {
              instance.Alliance = global::Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIAllianceNetwork.DeserializeLengthDelimited(stream);
              continue;
            }
            global::Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIAllianceNetwork.DeserializeLengthDelimited(stream, instance.Alliance);
            continue;
        }
        
        var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
        uint field = key.Field;
        if (field == 0)
          throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        
        pb::ProtocolParser.SkipKey(stream, key);
      }
      if (stream.Position != limit)
        throw new pb::ProtocolBufferException("Read past max limit");
      return instance;
    }
    
    #pragma warning restore 169

    

    /// <summary>
    /// Helper to serialize a ResponseCreateAllianceNetwork to a byte array.
    /// </summary>
      public byte[] ToBytes()
      {
        return SerializeToBytes(this);
      }
    
    /// <summary>
    /// Serializes a ResponseCreateAllianceNetwork and writes it to the given stream.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, ResponseCreateAllianceNetwork instance)
    {
      // Borrows a MemoryStream from the parser's Stack and pushes it back at the end. Each
      // embedded message is written into it first, because its length has to be known before its
      // bytes can follow the prefix.
      var msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      if (instance.StatusCode != null)
      {
        stream.WriteByte(0xa);
        // Resetting the length discards the previous field's bytes while keeping the allocated
        // buffer for reuse.
        msField.SetLength(0);
        global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
        uint msLen = (uint)msField.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLen);
        // GetBuffer returns the whole backing array, which can be longer than the data, so only
        // msLen bytes are copied.
        stream.Write(msField.GetBuffer(), 0, (int)msLen);
      }
      // A null list and an empty list both write nothing, and both read back as an empty list.
      if (instance.EntityUpdates != null)
      {
        foreach(var element in instance.EntityUpdates)
        {
          // Each element gets its own key and length prefix, so a list of three elements produces
          // three field-2 records.
          stream.WriteByte(0x12);
          msField.SetLength(0);
          global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, element);
          uint msLen = (uint)msField.Length;
          global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLen);
          stream.Write(msField.GetBuffer(), 0, (int)msLen);
        }
      }
      // Null nested fields are left out entirely and read back as null.
      if (instance.Alliance != null)
      {
        stream.WriteByte(0x1a);
        msField.SetLength(0);
        global::Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIAllianceNetwork.Serialize(msField, instance.Alliance);
        uint msLen = (uint)msField.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLen);
        stream.Write(msField.GetBuffer(), 0, (int)msLen);
      }
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
    }
    
    /// <summary>
    /// Helper to serialize a ResponseCreateAllianceNetwork to a byte array.
    /// </summary>
    public static byte[] SerializeToBytes(ResponseCreateAllianceNetwork instance)
    {
      using (var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    
    /// <summary>
    /// Serializes a ResponseCreateAllianceNetwork with a length prefix to the given stream.
    /// </summary>
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, ResponseCreateAllianceNetwork instance)
    {
      // Serializing to an array first gives the byte count for the prefix before anything reaches
      // the stream.
      var buffer = SerializeToBytes(instance);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }
}

#endregion


#pragma warning restore 1591
