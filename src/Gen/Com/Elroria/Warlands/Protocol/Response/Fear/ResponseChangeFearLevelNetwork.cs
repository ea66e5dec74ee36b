/*
 * Encodes and decodes a response message with three protocol buffer fields: a nested status-code
 * message, a repeated entity-update message and one integer. The stream, length-prefix and
 * fixed-length readers share one tag switch over a caller-provided instance and differ only in how
 * they find the message's end; the byte-array and ToObject entry points wrap a MemoryStream and
 * reach the stream reader. Serialize sizes each nested message in a reusable MemoryStream taken
 * from ProtocolParser.Stack, writes tag, length and bytes, and pushes the stream back when it
 * finishes.
 */
namespace Gen.Com.Elroria.Warlands.Protocol.Response.Fear {
  [global::System.Serializable]
  public class ResponseChangeFearLevelNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
    public ResponseChangeFearLevelNetwork() {
    }
    
    /// <summary>
    /// Left null unless tag 10 is read or a caller sets it; while null, Serialize emits no field 1.
    /// </summary>
    private Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork _StatusCode = null;
    public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode {
      get { return _StatusCode; }
      set { _StatusCode = value; }
    }
  
    /// <summary>
    /// Null after construction; decoding replaces null with an empty list before the loop, and
    /// encoding writes nothing for field 2 when the list is null or empty.
    /// </summary>
    public System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
  
    /// <summary>
    /// Field 3; Serialize always emits it, so a zero value still costs two bytes (tag 24, varint
    /// 0).
    /// </summary>
    public int FearLevelId { get; set; }
    
    /// <summary>
    /// Fills this instance, so calling it on an already populated object adds new entity updates
    /// after the old ones instead of starting over.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
      return Deserialize(buffer, this);
    }
    
    public static ResponseChangeFearLevelNetwork Deserialize(global::System.IO.Stream stream) {
      var instance = new ResponseChangeFearLevelNetwork();
      Deserialize(stream, instance);
      return instance;
    }
    
    public static ResponseChangeFearLevelNetwork DeserializeLengthDelimited(global::System.IO.Stream stream) {
      ResponseChangeFearLevelNetwork instance = new ResponseChangeFearLevelNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    
    public static ResponseChangeFearLevelNetwork DeserializeLength(global::System.IO.Stream stream, int length) {
      ResponseChangeFearLevelNetwork instance = new ResponseChangeFearLevelNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }
    
    /// <summary>
    /// Treats the entire array as one message without a length prefix.
    /// </summary>
    public static ResponseChangeFearLevelNetwork Deserialize(byte[] buffer) {
      var instance = new ResponseChangeFearLevelNetwork();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    
    public static ResponseChangeFearLevelNetwork Deserialize(byte[] buffer, ResponseChangeFearLevelNetwork instance) {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    
    /// <summary>
    /// The loop ends only at the stream's end (ReadByte returns -1), so any bytes following this
    /// message would be read as more of its fields.
    /// </summary>
    public static ResponseChangeFearLevelNetwork Deserialize(global::System.IO.Stream stream, ResponseChangeFearLevelNetwork instance) {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      while(true)
      {
        // Known tags are single bytes; any other byte starts a key that ReadKey completes,
        // possibly reading more varint bytes, before SkipKey discards the value by its wire type
        // so unknown fields are passed over.
        int updatedField = stream.ReadByte();
        if(updatedField == -1)
          break;
        switch(updatedField)
        {
          default:
            
            var updatedKey = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)updatedField, stream);
            if (updatedKey.Field == 0)
            {
              throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            }
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, updatedKey);
            break;
          // A zero byte cannot start a valid key because field number 0 is reserved; throwing
          // stops decoding of misaligned data.
          case 0:
            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
          // Tag 10 = field 1, wire type 2. If a StatusCode already exists, the new bytes are
          // decoded into that object rather than into a fresh one.
          case 10:
            if (instance.StatusCode == null)
            {
              instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            }
            else
            {
              Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            }
            break;
          // Tag 18 = field 2, wire type 2; one list element per occurrence.
          case 18:
            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            break;
          // Tag 24 = field 3, wire type 0. The varint is read as 64 bits and truncated to int, so
          // -5, sent as the ten-byte varint of 0xFFFFFFFFFFFFFFFB, truncates back to -5.
          case 24:
            
            instance.FearLevelId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            break;
        }
        
      }
      
      return instance;
    }
    
    /// <summary>
    /// Bounded by a varint length prefix: after reading, say, a prefix of 20 that ends at position
    /// 3, the loop must stop at position 23 exactly.
    /// </summary>
    public static ResponseChangeFearLevelNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, ResponseChangeFearLevelNetwork instance) {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while(true)
      {
        // Passing the limit means the last field overran the declared length, which is reported as
        // an error rather than accepted.
        if(stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          else
            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        // Running out of bytes inside the declared length throws instead of returning a partial
        // message.
        int updatedField = stream.ReadByte();
        if(updatedField == -1)
          throw new System.IO.EndOfStreamException();
        switch(updatedField)
        {
          default:
            
            var updatedKey = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)updatedField, stream);
            if (updatedKey.Field == 0)
            {
              throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            }
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, updatedKey);
            break;
          case 0:
            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
          case 10:
            if (instance.StatusCode == null)
            {
              instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            }
            else
            {
              Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            }
            break;
          case 18:
            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            break;
          case 24:
            
            instance.FearLevelId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            break;
        }
        
      }
      
      return instance;
    }
    
    /// <summary>
    /// Takes the length as an argument instead of reading a prefix, for callers that already know
    /// the size; the limit is measured from the current Position.
    /// </summary>
    public static ResponseChangeFearLevelNetwork DeserializeLength(global::System.IO.Stream stream, int length, ResponseChangeFearLevelNetwork instance) {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      long limit = stream.Position + length;
      while(true)
      {
        if(stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          else
            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        int updatedField = stream.ReadByte();
        if(updatedField == -1)
          throw new System.IO.EndOfStreamException();
        switch(updatedField)
        {
          default:
            
            var updatedKey = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)updatedField, stream);
            if (updatedKey.Field == 0)
            {
              throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            }
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, updatedKey);
            break;
          case 0:
            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
          case 10:
            if (instance.StatusCode == null)
            {
              instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            }
            else
            {
              Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            }
            break;
          case 18:
            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            break;
          case 24:
            
            instance.FearLevelId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            break;
        }
        
      }
      
      return instance;
    }
    
    public byte[] ToBytes() {
      return SerializeToBytes(this);
    }
    
    /// <summary>
    /// Fields go out in order 1, 2, 3. Each nested message is serialized into the borrowed scratch
    /// stream so its length is known before the length prefix goes to the destination.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, ResponseChangeFearLevelNetwork instance) {
      var instanceStream = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      if(instance.StatusCode != null)
      {
        stream.WriteByte(10);
        // Truncating to zero before each nested message keeps bytes of a previous status code or
        // entity update from being measured or copied again.
        instanceStream.SetLength(0);
        Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(instanceStream, instance.StatusCode);
        uint size = (uint)instanceStream.Length;
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, size);
        // Copies from GetBuffer only up to size, since the backing array may have unused capacity
        // past the written data.
        stream.Write(instanceStream.GetBuffer(), 0, (int)size);
      }
      if(instance.EntityUpdates != null)
      {
        foreach(var entityUpdates in instance.EntityUpdates)
        {
          stream.WriteByte(18);
          instanceStream.SetLength(0);
          Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(instanceStream, entityUpdates);
          uint size = (uint)instanceStream.Length;
          SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, size);
          stream.Write(instanceStream.GetBuffer(), 0, (int)size);
        }
      }
      // FearLevelId is emitted even when zero.
      stream.WriteByte(24);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.FearLevelId);
      // Handing the scratch stream back lets later Serialize calls reuse it.
      SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(instanceStream);
    }
    
    public static byte[] SerializeToBytes(ResponseChangeFearLevelNetwork instance) {
      using (var ms = new System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        // ToArray returns a copy sized to the data written, not the stream's capacity.
        return ms.ToArray();
      }
    }
    
    /// <summary>
    /// Encodes to a temporary array first because the varint length must precede the body; this is
    /// the form DeserializeLengthDelimited expects.
    /// </summary>
    public static void SerializeLengthDelimited(System.IO.Stream stream, ResponseChangeFearLevelNetwork instance)
    {
      byte[] buffer = SerializeToBytes(instance);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint) buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }
  
}
