/*
 * Converts one response message to and from the protocol buffer wire format. The message has three
 * fields: a nested status message (field 1), a repeated list of nested entity update messages
 * (field 2) and an int (field 3). Each overload that takes no instance creates one and hands it to
 * the matching overload that fills an existing instance. The byte-array overloads wrap the buffer
 * in a MemoryStream first. Serialize writes the fields in tag order, and SerializeToBytes and
 * SerializeLengthDelimited are built on it.
 */
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Event
{
  [global::System.Serializable]
  public class ResponseCollectActivityChestNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
  {
    public ResponseCollectActivityChestNetwork() {}
    
    /// <summary>
    /// Backing field for field 1. Null means the field is absent: Serialize then omits it. During
    /// decoding, key 10 creates the object if it is null and otherwise merges into the existing
    /// one.
    /// </summary>
    private Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork _StatusCode;
    public Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode
    {
      get { return _StatusCode; }
      set { _StatusCode = value; }
    }
    
    /// <summary>
    /// Null on a new instance. Every filling deserialize overload sets it to an empty list before
    /// reading, so after decoding it is never null, even when the data had no field 2.
    /// </summary>
    private global::System.Collections.Generic.List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> _EntityUpdates;
    public global::System.Collections.Generic.List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates
    {
      get { return _EntityUpdates; }
      set { _EntityUpdates = value; }
    }
    
    /// <summary>
    /// Backing field for field 3, a varint. Serialize writes it even when it is 0, so this field,
    /// unlike the other two, has no absent state on the wire.
    /// </summary>
    private int _ActiveActivityChestXmlId;
    public int ActiveActivityChestXmlId
    {
      get { return _ActiveActivityChestXmlId; }
      set { _ActiveActivityChestXmlId = value; }
    }
    
    /// <summary>
    /// Decodes into this same object rather than a new one. An existing StatusCode is merged into,
    /// and decoded list entries are appended after any already held.
    /// </summary>
    public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
    {
      return ResponseCollectActivityChestNetwork.Deserialize(buffer, this);
    }
  
    public static ResponseCollectActivityChestNetwork Deserialize(global::System.IO.Stream stream)
    {
      ResponseCollectActivityChestNetwork instance = new ResponseCollectActivityChestNetwork();
      ResponseCollectActivityChestNetwork.Deserialize(stream, instance);
      return instance;
    }
    
    public static ResponseCollectActivityChestNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      ResponseCollectActivityChestNetwork instance = new ResponseCollectActivityChestNetwork();
      ResponseCollectActivityChestNetwork.DeserializeLengthDelimited(stream, instance);
      return instance;
    }
  
    public static ResponseCollectActivityChestNetwork DeserializeLength(global::System.IO.Stream stream, int length)
    {
      ResponseCollectActivityChestNetwork instance = new ResponseCollectActivityChestNetwork();
      ResponseCollectActivityChestNetwork.DeserializeLength(stream, length, instance);
      return instance;
    }
    
    public static ResponseCollectActivityChestNetwork Deserialize(byte[] buffer)
    {
      ResponseCollectActivityChestNetwork instance = new ResponseCollectActivityChestNetwork();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        ResponseCollectActivityChestNetwork.Deserialize(ms, instance);
      return instance;
    }
    
    /// <summary>
    /// EntityUpdates is only replaced when it is null. Entries already in the caller's list
    /// therefore stay, and the decoded ones are added after them.
    /// </summary>
    public static ResponseCollectActivityChestNetwork Deserialize(byte[] buffer, ResponseCollectActivityChestNetwork instance)
    {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        ResponseCollectActivityChestNetwork.Deserialize(ms, instance);
      return instance;
    }
    
    /// <summary>
    /// Reads until the stream reports its end, so everything left in the stream is taken as part of
    /// this one message. No length bound is checked here.
    /// </summary>
    public static ResponseCollectActivityChestNetwork Deserialize(global::System.IO.Stream stream, ResponseCollectActivityChestNetwork instance)
    {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      while (true)
      {
        // Compares the raw first key byte. 10 is field 1 with wire type 2 (1<<3|2), 18 is field 2
        // with wire type 2, and 24 is field 3 as a varint (3<<3|0). Keys that need more than one
        // byte go to the default branch.
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        switch (keyByte)
        {
          case 10:
            // When field 1 occurs more than once, later occurrences merge into the object already
            // read instead of replacing it.
            if(instance.StatusCode == null)
              instance.StatusCode = Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            // Each key 18 appends one element, so the list keeps the wire order.
            instance.EntityUpdates.Add(Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 24:
            // Read as 64 bits, then cast down to int. A negative value, which Serialize
            // sign-extends, comes back intact: -1 is written as 0xFFFFFFFFFFFFFFFF and the cast
            // turns it back into -1. A later occurrence overwrites an earlier one.
            instance.ActiveActivityChestXmlId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            // Handles fields this class does not know. ReadKey finishes decoding a key that may
            // span more bytes, and SkipKey discards its value according to the wire type. Field
            // number 0 is never valid protobuf, so it is treated as corrupt input.
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            if (key.Field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      return instance;
    }
	
    public static ResponseCollectActivityChestNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, ResponseCollectActivityChestNetwork instance)
    {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // The varint prefix gives the body length. Adding the position just after the prefix gives
      // the absolute end: a prefix of 5 that ends at position 1 gives limit 6. The stream must
      // support Position.
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        // Inside a declared length, reaching the end of the stream means the data is truncated, so
        // this overload throws instead of stopping.
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch (keyByte)
        {
          case 10:
            if(instance.StatusCode == null)
              instance.StatusCode = Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            instance.EntityUpdates.Add(Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 24:
            instance.ActiveActivityChestXmlId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            if (key.Field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      
      // If a nested read crossed the limit, Position ends up beyond it and the loop exits. This
      // check turns that overrun into an exception.
      if (stream.Position != limit)
        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
      return instance;
    }
    
    public static ResponseCollectActivityChestNetwork DeserializeLength(global::System.IO.Stream stream, int length, ResponseCollectActivityChestNetwork instance)
    {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // Same bounded loop as the length-delimited reader, except the caller supplies the length,
      // so no prefix is read from the stream.
      long limit = stream.Position + length;
      while (stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch (keyByte)
        {
          case 10:
            if(instance.StatusCode == null)
              instance.StatusCode = Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            instance.EntityUpdates.Add(Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 24:
            instance.ActiveActivityChestXmlId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            if (key.Field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      
      if (stream.Position != limit)
        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
      return instance;
    }
    /// <summary>
    /// Returns a new array holding exactly the encoded message, with no length prefix.
    /// </summary>
    public byte[] ToBytes()
    {
      return ResponseCollectActivityChestNetwork.SerializeToBytes(this);
    }
    
    public static void Serialize(global::System.IO.Stream stream, ResponseCollectActivityChestNetwork instance)
    {
      // Takes a scratch MemoryStream from the shared pool. Each nested message is serialized into
      // it first, because its length has to be written before its bytes. The stream is pushed back
      // after the last field.
      var msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      if (instance.StatusCode != null) {
        stream.WriteByte(10);
        // The same scratch stream serves every nested field, so it is emptied before each use to
        // keep earlier bytes out.
        msField.SetLength(0);
		Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
        // GetBuffer returns the underlying array, which can be longer than the data. Only Length
        // bytes are written, and this avoids the copy that ToArray would make.
        var bytesField = msField.GetBuffer();
        var bytesFieldLength = (uint)msField.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, bytesFieldLength);
        stream.Write(bytesField, 0, (int)bytesFieldLength);
      }
      if (instance.EntityUpdates != null)
      {
        // Each element gets its own key 18 and its own length prefix. A null or empty list writes
        // nothing.
        foreach (var f in instance.EntityUpdates)
        {
            stream.WriteByte(18);
            msField.SetLength(0);
		    Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, f);
            var bytesField = msField.GetBuffer();
            var bytesFieldLength = (uint)msField.Length;
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, bytesFieldLength);
            stream.Write(bytesField, 0, (int)bytesFieldLength);
        }
      }
      // Written unconditionally. Casting to ulong sign-extends a negative int, so -1 takes ten
      // bytes on the wire.
      stream.WriteByte(24);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ActiveActivityChestXmlId);
      
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
    }
  
    public static byte[] SerializeToBytes(ResponseCollectActivityChestNetwork instance)
    {
      // ToArray copies only the bytes that were written, not the stream's spare capacity.
      using (var ms = new global::System.IO.MemoryStream())
      {
        ResponseCollectActivityChestNetwork.Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, ResponseCollectActivityChestNetwork instance)
    {
      // The whole message is serialized first, because its byte count must be known before the
      // length prefix can be written.
      var data = ResponseCollectActivityChestNetwork.SerializeToBytes(instance);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
      stream.Write(data, 0, data.Length);
    }
  
  }
  
}
