/*
 * Converts a response message between object form and protocol buffers bytes. The message has a
 * status code, a list of entity updates and a transfer record, carried as fields 1, 2 and 3, each
 * a length-delimited nested message. Three readers share one field loop and differ only in where
 * they stop: at end of stream, at a leading varint length prefix, or at a length the caller gives.
 * The writer puts each nested message into a pooled scratch stream first, so that its length can
 * be written ahead of its bytes. Readers merge into the instance they are given rather than
 * resetting it.
 */
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area {
  
  [global::System.Serializable]
  public class ResponseSkipTransferNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
    public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }

    public global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }

    public Gen.Com.Elroria.Warlands.Base.Entity.Api.DataTransferNetwork Transfer { get; set; }

    /// <summary>
    /// Reads keys until ReadByte returns -1, so the message must fill the rest of the stream. An
    /// empty stream returns the instance with StatusCode and Transfer unchanged.
    /// </summary>
    public static ResponseSkipTransferNetwork Deserialize(System.IO.Stream stream, ResponseSkipTransferNetwork instance) {
      // An existing list is kept, so calling this again on the same instance appends new entity
      // updates after the old ones instead of replacing them.
      if(instance.EntityUpdates==null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      while(true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        switch (keyByte)
        {
          // Key byte 10 is field 1 with wire type 2 ((1 << 3) | 2), a length-prefixed nested
          // message. A repeated field 1 merges into the existing StatusCode instead of replacing
          // it.
          case 10:
            if(instance.StatusCode==null)
              instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          // Key byte 18 is field 2 with wire type 2. Each occurrence adds one list element, so the
          // list keeps the order the elements had on the wire.
          case 18:
            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          // Key byte 26 is field 3 with wire type 2, merged the same way as StatusCode.
          case 26:
            if(instance.Transfer==null)
              instance.Transfer = Gen.Com.Elroria.Warlands.Base.Entity.Api.DataTransferNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Entity.Api.DataTransferNetwork.DeserializeLengthDelimited(stream, instance.Transfer);
            continue;
          // Any other byte is either an unknown field or the first byte of a multi-byte varint
          // key. ReadKey finishes decoding from this byte, and SkipKey consumes the value
          // according to its wire type, so the loop stays aligned on the next key.
          default:
            SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field = key.Field;
            // Field number 0 is invalid in protobuf, so such a key means the reader is out of step
            // with the data and must stop.
            if(field == 0)
              throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      return instance;
    }
    
    /// <summary>
    /// Reads a varint byte count first and stops exactly where that count ends, so the stream must
    /// expose Position. Example: at position 0, a prefix byte of 5 moves Position to 1, giving
    /// limit 6, and the loop ends when Position reaches 6.
    /// </summary>
    public static ResponseSkipTransferNetwork DeserializeLengthDelimited(System.IO.Stream stream, ResponseSkipTransferNetwork instance) {
      if(instance.EntityUpdates==null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while(true)
      {
        // Landing past the limit means a nested field claimed more bytes than the outer length
        // allowed, and this is rejected rather than accepted.
        if (stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          else
            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // Unlike the to-end reader, running out of data before the limit is an error here, because
        // the prefix promised more bytes.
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
            if(instance.Transfer==null)
              instance.Transfer = Gen.Com.Elroria.Warlands.Base.Entity.Api.DataTransferNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Entity.Api.DataTransferNetwork.DeserializeLengthDelimited(stream, instance.Transfer);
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
    /// Runs the same loop as the length-delimited reader, but the caller supplies the byte count
    /// and no prefix is read. A length of 0 returns at once with only the list created.
    /// </summary>
    public static ResponseSkipTransferNetwork DeserializeLength(System.IO.Stream stream, int length, ResponseSkipTransferNetwork instance) {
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
            if(instance.Transfer==null)
              instance.Transfer = Gen.Com.Elroria.Warlands.Base.Entity.Api.DataTransferNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Entity.Api.DataTransferNetwork.DeserializeLengthDelimited(stream, instance.Transfer);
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
    /// Writes only the fields that are set, in order 1, 2, 3. A null StatusCode or Transfer and a
    /// null or empty list produce no bytes, so an instance with nothing set serializes to zero
    /// bytes.
    /// </summary>
    public static void Serialize(System.IO.Stream stream, ResponseSkipTransferNetwork instance) {
      // The scratch MemoryStream is borrowed from the shared pool. Each nested message is written
      // into it first because its byte length has to precede its bytes on the wire.
      var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      if (instance.StatusCode != null)
      {
        stream.WriteByte(10);
        // The scratch stream is cleared before each field so that bytes from the previous field do
        // not end up in this one.
        msField.SetLength(0);
        Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
        uint size = (uint)msField.Length;
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, size);
        // GetBuffer returns the whole internal array, which can be longer than the content, so
        // only size bytes are copied.
        stream.Write(msField.GetBuffer(), 0, (int)size);
      }
      if (instance.EntityUpdates != null)
      {
        foreach (var i in instance.EntityUpdates)
        {
          // Each list element gets its own tag and length, matching case 18, which reads one
          // element per occurrence.
          stream.WriteByte(18);
          msField.SetLength(0);
          Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, i);
          uint size = (uint)msField.Length;
          SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, size);
          stream.Write(msField.GetBuffer(), 0, (int)size);
        }
      }
      if (instance.Transfer != null)
      {
        stream.WriteByte(26);
        msField.SetLength(0);
        Gen.Com.Elroria.Warlands.Base.Entity.Api.DataTransferNetwork.Serialize(msField, instance.Transfer);
        uint size = (uint)msField.Length;
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, size);
        stream.Write(msField.GetBuffer(), 0, (int)size);
      }
      // Returns the scratch stream to the pool so that later Serialize calls can reuse it.
      SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
    }

    /// <summary>
    /// Serializes into a fresh MemoryStream and returns a copy of exactly the bytes written.
    /// </summary>
    public static byte[] SerializeToBytes(ResponseSkipTransferNetwork instance) {
      using (var ms = new System.IO.MemoryStream())
      {
        ResponseSkipTransferNetwork.Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    /// <summary>
    /// Builds the whole body first so that its length is known, then writes that length as a varint
    /// followed by the body. DeserializeLengthDelimited reads this layout back.
    /// </summary>
    public static void SerializeLengthDelimited(System.IO.Stream stream, ResponseSkipTransferNetwork instance) {
      byte[] buffer = ResponseSkipTransferNetwork.SerializeToBytes(instance);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }

    #region IProtoBuf implementation
    /// <summary>
    /// Merges buffer into this object by the to-end reader's rules and returns this same object.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
      return Deserialize(buffer, this);
    }

    public static ResponseSkipTransferNetwork Deserialize(global::System.IO.Stream stream) {
      var instance = new ResponseSkipTransferNetwork();
      ResponseSkipTransferNetwork.Deserialize(stream, instance);
      return instance;
    }

    public static ResponseSkipTransferNetwork DeserializeLengthDelimited(global::System.IO.Stream stream) {
      ResponseSkipTransferNetwork instance = new ResponseSkipTransferNetwork();
      ResponseSkipTransferNetwork.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static ResponseSkipTransferNetwork DeserializeLength(global::System.IO.Stream stream, int length) {
      ResponseSkipTransferNetwork instance = new ResponseSkipTransferNetwork();
      ResponseSkipTransferNetwork.DeserializeLength(stream, length, instance);
      return instance;
    }

    /// <summary>
    /// Treats the whole buffer as one message and reads it into a new instance.
    /// </summary>
    public static ResponseSkipTransferNetwork Deserialize(byte[] buffer) {
      ResponseSkipTransferNetwork instance = new ResponseSkipTransferNetwork();
      using (var ms = new System.IO.MemoryStream(buffer))
        ResponseSkipTransferNetwork.Deserialize(ms, instance);
      return instance;
    }

    public static ResponseSkipTransferNetwork Deserialize(byte[] buffer, ResponseSkipTransferNetwork instance) {
      using (var ms = new System.IO.MemoryStream(buffer))
        ResponseSkipTransferNetwork.Deserialize(ms, instance);
      return instance;
    }

    public byte[] ToBytes() {
      return ResponseSkipTransferNetwork.SerializeToBytes(this);
    }
    #endregion
  }
  
}
