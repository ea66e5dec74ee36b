/*
 * Converts an event-end response between object form and protocol buffers bytes. Fields 1 to 3
 * hold a status code, a list of entity updates and an event type as nested messages, and field 4
 * holds an integer event id as a varint. Three readers share one field loop and differ in where
 * they stop: at end of stream, at a varint length prefix, or at a length the caller gives. The
 * writer sends nested messages through a pooled scratch stream to learn their lengths, and it
 * writes the event id even when it is 0. Readers merge into the given instance, so a reused
 * instance keeps its old values and appends list entries.
 */
namespace Gen.Com.Elroria.Warlands.Protocol.Event {
  
  [global::System.Serializable]
  public class ResponseSpecialEventEndNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
    public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }

    public global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }

    public global::Gen.Com.Elroria.Warlands.Protocol.Event.DataSpecialEventNetwork Type { get; set; }

    /// <summary>
    /// When field 4 is absent from the input, the readers leave this value as it was, which is 0 on
    /// a new instance.
    /// </summary>
    public int EventId { get; set; }

    /// <summary>
    /// Stops only when ReadByte reports end of stream, so the message must fill the rest of the
    /// stream. Repeated nested fields merge into the existing object, and a repeated field 4
    /// overwrites EventId with the last value read.
    /// </summary>
    public static ResponseSpecialEventEndNetwork Deserialize(System.IO.Stream stream, ResponseSpecialEventEndNetwork instance) {
      // An existing list is kept, so a second call on the same instance appends to the earlier
      // entries rather than replacing them.
      if(instance.EntityUpdates==null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      while(true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        switch (keyByte)
        {
          // Byte 10 encodes field 1 with wire type 2 ((1 << 3) | 2), a length-prefixed nested
          // message.
          case 10:
            if(instance.StatusCode==null)
              instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          // Byte 18 is field 2, and every occurrence adds one element in wire order.
          case 18:
            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          // Byte 26 is field 3. A second occurrence merges into Type instead of creating a new
          // object.
          case 26:
            if(instance.Type==null)
              instance.Type = global::Gen.Com.Elroria.Warlands.Protocol.Event.DataSpecialEventNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Protocol.Event.DataSpecialEventNetwork.DeserializeLengthDelimited(stream, instance.Type);
            continue;
          // Byte 32 is field 4 with wire type 0 ((4 << 3) | 0), a varint.
          case 32:
            // The 64-bit varint is truncated to int, which undoes the writer's sign extension. For
            // example, -1 is written as 0xFFFFFFFFFFFFFFFF and casts back to -1. A value too large
            // for int keeps only its low 32 bits.
            instance.EventId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          // Multi-byte keys and unknown fields land here. ReadKey finishes decoding the key from
          // this first byte, and SkipKey discards the value so that the next read starts on a key.
          default:
            SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field = key.Field;
            // A zero field number is invalid in protobuf and means the reader has lost its place
            // in the stream.
            if(field == 0)
              throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      return instance;
    }
    
    /// <summary>
    /// Reads a varint byte count and then stops exactly at the end of it, which needs a stream
    /// whose Position is available. Example: a prefix of 3 read at position 10 leaves Position at
    /// 11 and the limit at 14.
    /// </summary>
    public static ResponseSpecialEventEndNetwork DeserializeLengthDelimited(System.IO.Stream stream, ResponseSpecialEventEndNetwork instance) {
      if(instance.EntityUpdates==null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while(true)
      {
        // Landing past the limit means the last field spilled beyond the declared length, and this
        // is rejected.
        if (stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          else
            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // End of stream before the limit is an error here, since the prefix promised more bytes.
        if (keyByte == -1)
          throw new System.IO.EndOfStreamException();
        switch (keyByte)
        {
          case 10:
            if(instance.StatusCode==null)
              instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 26:
            if(instance.Type==null)
              instance.Type = global::Gen.Com.Elroria.Warlands.Protocol.Event.DataSpecialEventNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Protocol.Event.DataSpecialEventNetwork.DeserializeLengthDelimited(stream, instance.Type);
            continue;
          case 32:
            instance.EventId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field = key.Field;
            if(field == 0)
              throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      return instance;
    }
    
    /// <summary>
    /// Works like the length-delimited reader, but the length is passed in and no prefix is read. A
    /// negative length puts the limit behind Position, so the loop throws on its first check.
    /// </summary>
    public static ResponseSpecialEventEndNetwork DeserializeLength(System.IO.Stream stream, int length, ResponseSpecialEventEndNetwork instance) {
      if(instance.EntityUpdates==null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      long limit = stream.Position + length;
      while(true)
      {
        if (stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          else
            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new System.IO.EndOfStreamException();
        switch (keyByte)
        {
          case 10:
            if(instance.StatusCode==null)
              instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 26:
            if(instance.Type==null)
              instance.Type = global::Gen.Com.Elroria.Warlands.Protocol.Event.DataSpecialEventNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Protocol.Event.DataSpecialEventNetwork.DeserializeLengthDelimited(stream, instance.Type);
            continue;
          case 32:
            instance.EventId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field = key.Field;
            if(field == 0)
              throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      return instance;
    }
    
    /// <summary>
    /// Fields go out in order 1 to 4. Null nested fields and a null list are skipped, but field 4
    /// has no such check.
    /// </summary>
    public static void Serialize(System.IO.Stream stream, ResponseSpecialEventEndNetwork instance) {
      // Borrowed from the shared pool to hold each nested message while its length is measured,
      // since the length must be written before the bytes.
      var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      if (instance.StatusCode != null)
      {
        stream.WriteByte(10);
        // Reset before every nested write so that earlier content does not leak into this field.
        msField.SetLength(0);
        Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
        uint size = (uint)msField.Length;
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, size);
        // Only size bytes are copied because GetBuffer can return an array larger than the
        // content.
        stream.Write(msField.GetBuffer(), 0, (int)size);
      }
      if (instance.EntityUpdates != null)
      {
        foreach (var i in instance.EntityUpdates)
        {
          // Writes one tag and length per element, matching case 18, which reads one element per
          // occurrence.
          stream.WriteByte(18);
          msField.SetLength(0);
          Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, i);
          uint size = (uint)msField.Length;
          SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, size);
          stream.Write(msField.GetBuffer(), 0, (int)size);
        }
      }
      if (instance.Type != null)
      {
        stream.WriteByte(26);
        msField.SetLength(0);
        global::Gen.Com.Elroria.Warlands.Protocol.Event.DataSpecialEventNetwork.Serialize(msField, instance.Type);
        uint size = (uint)msField.Length;
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, size);
        stream.Write(msField.GetBuffer(), 0, (int)size);
      }
      // Written unconditionally, so even an EventId of 0 costs two bytes: the tag 32 and a
      // one-byte varint 0.
      stream.WriteByte(32);
      // The int is sign-extended to ulong, so any negative id takes the full ten varint bytes.
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.EventId);
      // Returns the borrowed scratch stream to the pool for the next Serialize call.
      SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
    }

    /// <summary>
    /// Writes into a new MemoryStream and returns a copy of only the bytes written.
    /// </summary>
    public static byte[] SerializeToBytes(ResponseSpecialEventEndNetwork instance) {
      using (var ms = new System.IO.MemoryStream())
      {
        ResponseSpecialEventEndNetwork.Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    /// <summary>
    /// Serializes the body fully first to learn its length, then writes that length as a varint
    /// followed by the body. DeserializeLengthDelimited reads exactly this layout.
    /// </summary>
    public static void SerializeLengthDelimited(System.IO.Stream stream, ResponseSpecialEventEndNetwork instance) {
      byte[] buffer = ResponseSpecialEventEndNetwork.SerializeToBytes(instance);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }

    #region IProtoBuf implementation
    /// <summary>
    /// Merges buffer into this instance with the to-end reader and returns this same object, not a
    /// new one.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
      return Deserialize(buffer, this);
    }

    public static ResponseSpecialEventEndNetwork Deserialize(global::System.IO.Stream stream) {
      var instance = new ResponseSpecialEventEndNetwork();
      ResponseSpecialEventEndNetwork.Deserialize(stream, instance);
      return instance;
    }

    public static ResponseSpecialEventEndNetwork DeserializeLengthDelimited(global::System.IO.Stream stream) {
      ResponseSpecialEventEndNetwork instance = new ResponseSpecialEventEndNetwork();
      ResponseSpecialEventEndNetwork.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static ResponseSpecialEventEndNetwork DeserializeLength(global::System.IO.Stream stream, int length) {
      ResponseSpecialEventEndNetwork instance = new ResponseSpecialEventEndNetwork();
      ResponseSpecialEventEndNetwork.DeserializeLength(stream, length, instance);
      return instance;
    }

    public static ResponseSpecialEventEndNetwork Deserialize(byte[] buffer) {
      ResponseSpecialEventEndNetwork instance = new ResponseSpecialEventEndNetwork();
      using (var ms = new System.IO.MemoryStream(buffer))
        ResponseSpecialEventEndNetwork.Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Merges into the given instance, so on a reused instance the earlier list entries stay in
    /// front of the new ones.
    /// </summary>
    public static ResponseSpecialEventEndNetwork Deserialize(byte[] buffer, ResponseSpecialEventEndNetwork instance) {
      using (var ms = new System.IO.MemoryStream(buffer))
        ResponseSpecialEventEndNetwork.Deserialize(ms, instance);
      return instance;
    }

    public byte[] ToBytes() {
      return ResponseSpecialEventEndNetwork.SerializeToBytes(this);
    }
    #endregion
  }
  
}
