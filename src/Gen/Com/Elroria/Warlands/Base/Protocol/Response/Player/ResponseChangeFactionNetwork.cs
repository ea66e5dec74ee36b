/*
 * Converts a response message to and from protocol buffer bytes: a nested status-code message, a
 * repeated entity-update message and two integers. The three readers run one tag switch over a
 * caller-supplied instance and differ only in where the message ends: the end of the stream, a
 * varint length prefix read first, or a length the caller passes. Because they fill an existing
 * instance, StatusCode is decoded into any object already present and EntityUpdates is appended
 * to. Writing goes through Serialize, which borrows a scratch MemoryStream from
 * ProtocolParser.Stack to measure each nested message before its length prefix, then pushes the
 * stream back.
 */
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Player {
  [global::System.Serializable]
  public class ResponseChangeFactionNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
    public ResponseChangeFactionNetwork() {
    }
    
    /// <summary>
    /// Null means absent: Serialize writes no field 1 while it is null, and a reader creates one
    /// only when tag 10 appears.
    /// </summary>
    private Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork _StatusCode = null;
    public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode {
      get { return _StatusCode; }
      set { _StatusCode = value; }
    }
  
    /// <summary>
    /// Stays null after construction; every deserialize path creates an empty list first, and
    /// Serialize writes one field-2 entry per element, so null and an empty list produce the same
    /// bytes.
    /// </summary>
    public System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
  
    /// <summary>
    /// Always written as field 3, even when zero; a negative value is sign-extended to 64 bits
    /// before varint encoding, so it takes ten bytes.
    /// </summary>
    public int FactionId { get; set; }
  
    /// <summary>
    /// Field 4, encoded and decoded exactly like FactionId.
    /// </summary>
    public int FactionChangeCooldown { get; set; }
    
    /// <summary>
    /// Decodes into this object rather than a new one, so a second call appends to the existing
    /// EntityUpdates and decodes into the existing StatusCode.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
      return Deserialize(buffer, this);
    }
    
    public static ResponseChangeFactionNetwork Deserialize(global::System.IO.Stream stream) {
      var instance = new ResponseChangeFactionNetwork();
      Deserialize(stream, instance);
      return instance;
    }
    
    public static ResponseChangeFactionNetwork DeserializeLengthDelimited(global::System.IO.Stream stream) {
      ResponseChangeFactionNetwork instance = new ResponseChangeFactionNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    
    public static ResponseChangeFactionNetwork DeserializeLength(global::System.IO.Stream stream, int length) {
      ResponseChangeFactionNetwork instance = new ResponseChangeFactionNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }
    
    /// <summary>
    /// The whole array is read as one message with no length prefix; the MemoryStream is disposed
    /// once decoding returns.
    /// </summary>
    public static ResponseChangeFactionNetwork Deserialize(byte[] buffer) {
      var instance = new ResponseChangeFactionNetwork();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    
    public static ResponseChangeFactionNetwork Deserialize(byte[] buffer, ResponseChangeFactionNetwork instance) {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    
    /// <summary>
    /// Reads tags until ReadByte returns -1, so the message is taken to run to the end of the
    /// stream; an empty stream yields an instance with an empty EntityUpdates list and zero
    /// integers.
    /// </summary>
    public static ResponseChangeFactionNetwork Deserialize(global::System.IO.Stream stream, ResponseChangeFactionNetwork instance) {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      while(true)
      {
        // Each known tag fits in one byte because field numbers 1 to 4 are below 16; any other
        // byte goes to ReadKey, which finishes reading a possibly longer key so SkipKey can
        // discard the unknown field's value.
        int updatedField = stream.ReadByte();
        if(updatedField == -1)
          break;
        switch(updatedField)
        {
          default:
            
            var updatedKey = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)updatedField, stream);
            // Field number 0 is reserved by protocol buffers, so a key decoding to it means the
            // reader has lost its place in the bytes.
            if (updatedKey.Field == 0)
            {
              throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            }
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, updatedKey);
            break;
          case 0:
            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
          // Tag 10 is field 1 with wire type 2 (1 << 3 | 2 = 10), a length-prefixed nested
          // message; a repeat occurrence is decoded into the existing StatusCode instead of
          // replacing it.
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
          // Tag 18 is field 2, wire type 2; each occurrence adds one element, keeping the order in
          // which entries appear on the wire.
          case 18:
            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            break;
          // Tag 24 is field 3 with varint wire type 0 (3 << 3 = 24). The cast keeps the low 32
          // bits, which restores a negative value written by Serialize: -1 is sent as
          // 0xFFFFFFFFFFFFFFFF and casts back to -1.
          case 24:
            
            instance.FactionId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            break;
          // Tag 32 is field 4, varint; a later occurrence overwrites an earlier one.
          case 32:
            
            instance.FactionChangeCooldown = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            break;
        }
        
      }
      
      return instance;
    }
    
    /// <summary>
    /// Reads a varint length, then stops exactly that many bytes past the prefix; the stream must
    /// report Position. With a prefix of 5 whose reading ends at position 10, the limit is 15.
    /// </summary>
    public static ResponseChangeFactionNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, ResponseChangeFactionNetwork instance) {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while(true)
      {
        // Landing beyond the limit means a field straddled the message boundary, so it throws;
        // landing on it exactly ends the message.
        if(stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          else
            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        // Running out of bytes before the limit is an error here, unlike the unbounded
        // Deserialize, because the prefix promised more.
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
            
            instance.FactionId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            break;
          case 32:
            
            instance.FactionChangeCooldown = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            break;
        }
        
      }
      
      return instance;
    }
    
    /// <summary>
    /// Same as DeserializeLengthDelimited except that the caller supplies the byte count, so no
    /// prefix is read; a length of 0 returns at once with nothing read.
    /// </summary>
    public static ResponseChangeFactionNetwork DeserializeLength(global::System.IO.Stream stream, int length, ResponseChangeFactionNetwork instance) {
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
            
            instance.FactionId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            break;
          case 32:
            
            instance.FactionChangeCooldown = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            break;
        }
        
      }
      
      return instance;
    }
    
    public byte[] ToBytes() {
      return SerializeToBytes(this);
    }
    
    /// <summary>
    /// Writes fields in number order. Each nested message is first written to a scratch stream
    /// popped from ProtocolParser.Stack, because its varint length must come before its bytes.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, ResponseChangeFactionNetwork instance) {
      var instanceStream = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      if(instance.StatusCode != null)
      {
        stream.WriteByte(10);
        // Clearing the scratch stream drops the previous nested message so its leftover bytes are
        // not counted in size.
        instanceStream.SetLength(0);
        Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(instanceStream, instance.StatusCode);
        uint size = (uint)instanceStream.Length;
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, size);
        // GetBuffer returns the backing array, which can be longer than the content, so only size
        // bytes are copied.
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
      // Both integer fields are written unconditionally, including zero, so the encoding is never
      // empty.
      stream.WriteByte(24);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.FactionId);
      stream.WriteByte(32);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.FactionChangeCooldown);
      // Returns the scratch stream to the pool so later Serialize calls can reuse it.
      SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(instanceStream);
    }
    
    public static byte[] SerializeToBytes(ResponseChangeFactionNetwork instance) {
      using (var ms = new System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        // ToArray copies only the bytes written, not the stream's spare capacity.
        return ms.ToArray();
      }
    }
    
    /// <summary>
    /// Encodes the whole message first because its length must be written as a varint before the
    /// body; DeserializeLengthDelimited reads this form.
    /// </summary>
    public static void SerializeLengthDelimited(System.IO.Stream stream, ResponseChangeFactionNetwork instance)
    {
      byte[] buffer = SerializeToBytes(instance);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint) buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }
  
}
