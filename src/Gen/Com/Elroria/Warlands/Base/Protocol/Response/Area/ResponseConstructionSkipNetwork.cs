/*
 * Converts ResponseConstructionSkipNetwork objects to and from protobuf wire bytes through the
 * SilentOrbit ProtocolBuffers parser. The message has four fields: a status code (field 1), a
 * repeated list of entity updates (field 2), an integer area id (field 3, varint) and a building
 * (field 4). The embedded-message fields are length-delimited. The public Deserialize helpers
 * create or take an instance and pass it to one of three readers, which stop at the stream's end,
 * at a varint length prefix or at a length the caller gives. Serialize emits the fields in
 * field-number order, and the byte-array and length-prefixed helpers wrap it.
 */
#pragma warning disable 1591

#region Designer generated code

using pb = global::SilentOrbit.ProtocolBuffers;
using scg = global::System.Collections.Generic;
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area {
  
  [global::System.Serializable]
  public class ResponseConstructionSkipNetwork : pb::IProtoBuf {
    
    public ResponseConstructionSkipNetwork() {}
    
    
    public global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
    
    
    /// <summary>
    /// Before parsing, every reader sets this to an empty list if it is null. Existing entries are
    /// never cleared, so reading into a reused instance appends to them.
    /// </summary>
    public scg::List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
    
    
    /// <summary>
    /// Travels as a plain varint. A negative value is widened to 64 bits on write: -1 becomes
    /// 0xFFFFFFFFFFFFFFFF, which takes ten bytes. The (int) cast on read keeps the low 32 bits and
    /// gives -1 back.
    /// </summary>
    public int AreaId { get; set; }
    
    
    public global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork Building { get; set; }
    
    /// <summary>Default implementation, see IProtoBuf</summary>
    public pb::IProtoBuf  ToObject(byte[] buffer)
    {
      // Fills this instance from the buffer rather than creating one. Previously set nested
      // objects receive the new data, and list entries accumulate.
      return (pb::IProtoBuf)Deserialize(buffer, this);
    }
    
    /// <summary>
    /// Helper to deserialize a ResponseConstructionSkipNetwork
    /// </summary>
    public static ResponseConstructionSkipNetwork Deserialize(global::System.IO.Stream stream)
    {
      // Consumes the stream to its end, so the stream should contain just this one message.
      var instance = new ResponseConstructionSkipNetwork();
      Deserialize(stream, instance);
      return instance;
    }
    
    
    /// <summary>
    /// Helper to deserialize a ResponseConstructionSkipNetwork with a length prefix
    /// </summary>
    public static ResponseConstructionSkipNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      // A varint byte count must come before the fields. The instance overload enforces it as a
      // hard limit.
      var instance = new ResponseConstructionSkipNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    
    
    /// <summary>
    /// Helper to deserialize a ResponseConstructionSkipNetwork with a explicit lenght
    /// </summary>
    public static ResponseConstructionSkipNetwork DeserializeLength(global::System.IO.Stream stream, int length)
    {
      var instance = new ResponseConstructionSkipNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }
    
    /// <summary>
    /// Helper to deserialize a ResponseConstructionSkipNetwork
    /// </summary>
    public static ResponseConstructionSkipNetwork Deserialize(byte[] buffer)
    {
      var instance = new ResponseConstructionSkipNetwork();
      // The array carries no length prefix, so its last byte ends the message.
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    
    /// <summary>
    /// Helper to deserialize a ResponseConstructionSkipNetwork with an existing instance
    /// </summary>
    public static ResponseConstructionSkipNetwork Deserialize(byte[] buffer, ResponseConstructionSkipNetwork instance)
    {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    
    
    #pragma warning disable 169

    
    /// <summary>
    /// Helper to deserialize a ResponseConstructionSkipNetwork
    /// </summary>
    public static ResponseConstructionSkipNetwork Deserialize(global::System.IO.Stream stream, ResponseConstructionSkipNetwork instance)
    {
      // Creates the list up front so that field 2 can append without a null check, and so a
      // message with no entity updates still yields an empty list.
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      while (true)
      {
        // End of stream between fields is the normal way this loop finishes.
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        
        // Each case matches a whole single-byte key, (field << 3) | wire type. 0xa = 10 is field 1
        // and 0x12 = 18 is field 2, both length-delimited. 0x18 = 3<<3|0 = 24 is field 3 as a
        // varint, and 0x22 = 4<<3|2 = 34 is field 4.
        switch(keyByte)
        {
          case 0xa:
            // When StatusCode already exists, a repeated field 1 is read into that object through
            // the instance overload instead of replacing it.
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
          case 0x18:
            // A later occurrence of field 3 overwrites the earlier value.
            instance.AreaId = (int) pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 0x22:
            // As with StatusCode, a second field 4 is passed to the existing Building instead of
            // replacing it.
            if (instance.Building == null)
            {
              instance.Building = global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream);
              continue;
            }
            global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream, instance.Building);
            continue;
        }
        
        // Reached for any key byte not matched above, such as a multi-byte key or field 3 sent
        // length-delimited. ReadKey finishes decoding the key from the byte already read.
        var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
        uint field = key.Field;
        // Zero is not a legal field number, so it indicates broken input rather than an unknown
        // field.
        if (field == 0)
          throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        
        // Skips the unknown value according to its wire type and drops it.
        pb::ProtocolParser.SkipKey(stream, key);
      }
      return instance;
    }
    
    /// <summary>
    /// Helper to deserialize a ResponseConstructionSkipNetwork
    /// </summary>
    public static ResponseConstructionSkipNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, ResponseConstructionSkipNetwork instance)
    {
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // Position is added after the prefix has been consumed. For example, a one-byte prefix of 9
      // read at position 20 gives a limit of 30. This needs a stream with a usable Position.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        // Hitting end of stream before reaching the limit means the message was cut short.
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
          case 0x18:
            instance.AreaId = (int) pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 0x22:
            if (instance.Building == null)
            {
              instance.Building = global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream);
              continue;
            }
            global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream, instance.Building);
            continue;
        }
        
        var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
        uint field = key.Field;
        if (field == 0)
          throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        
        pb::ProtocolParser.SkipKey(stream, key);
      }
      // A nested reader that consumed past this message's bound leaves Position greater than the
      // limit, and that is rejected here.
      if (stream.Position != limit)
        throw new pb::ProtocolBufferException("Read past max limit");
      return instance;
    }
    
    /// <summary>
    /// Helper to deserialize a ResponseConstructionSkipNetwork with an explicit length
    /// </summary>
    public static ResponseConstructionSkipNetwork DeserializeLength(global::System.IO.Stream stream, int length, ResponseConstructionSkipNetwork instance)
    {
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // The limit comes from the caller's length instead of a prefix. For example, length 12 at
      // position 100 reads up to position 112.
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
          case 0x18:
            instance.AreaId = (int) pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 0x22:
            if (instance.Building == null)
            {
              instance.Building = global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream);
              continue;
            }
            global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream, instance.Building);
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
    /// Helper to serialize a ResponseConstructionSkipNetwork to a byte array.
    /// </summary>
      public byte[] ToBytes()
      {
        return SerializeToBytes(this);
      }
    
    /// <summary>
    /// Serializes a ResponseConstructionSkipNetwork and writes it to the given stream.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, ResponseConstructionSkipNetwork instance)
    {
      // Takes a scratch MemoryStream from the parser's Stack and returns it at the end. Each
      // embedded message is serialized into it so its length can be written before its bytes.
      var msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      if (instance.StatusCode != null)
      {
        stream.WriteByte(0xa);
        // Resetting the length drops the previous field's data but keeps the allocated capacity.
        msField.SetLength(0);
        global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
        uint msLen = (uint)msField.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLen);
        // GetBuffer exposes the full backing array, which may be larger than the data, so the
        // count is limited to msLen.
        stream.Write(msField.GetBuffer(), 0, (int)msLen);
      }
      // Neither a null list nor an empty list writes anything, and both come back as an empty
      // list.
      if (instance.EntityUpdates != null)
      {
        foreach(var element in instance.EntityUpdates)
        {
          // Each element is written as its own field-2 record with its own length prefix.
          stream.WriteByte(0x12);
          msField.SetLength(0);
          global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, element);
          uint msLen = (uint)msField.Length;
          global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLen);
          stream.Write(msField.GetBuffer(), 0, (int)msLen);
        }
      }
      // AreaId has no presence check, so every message carries it. A value of 0 still costs two
      // bytes, 0x18 0x00.
      stream.WriteByte(0x18);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
      // A null Building is omitted and reads back as null.
      if (instance.Building != null)
      {
        stream.WriteByte(0x22);
        msField.SetLength(0);
        global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.Serialize(msField, instance.Building);
        uint msLen = (uint)msField.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLen);
        stream.Write(msField.GetBuffer(), 0, (int)msLen);
      }
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
    }
    
    /// <summary>
    /// Helper to serialize a ResponseConstructionSkipNetwork to a byte array.
    /// </summary>
    public static byte[] SerializeToBytes(ResponseConstructionSkipNetwork instance)
    {
      using (var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        // ToArray returns only the bytes actually written, not the stream's spare capacity.
        return ms.ToArray();
      }
    }
    
    /// <summary>
    /// Serializes a ResponseConstructionSkipNetwork with a length prefix to the given stream.
    /// </summary>
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, ResponseConstructionSkipNetwork instance)
    {
      // Builds the full byte array first so that its length is known before the varint prefix is
      // written.
      var buffer = SerializeToBytes(instance);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }
}

#endregion


#pragma warning restore 1591
