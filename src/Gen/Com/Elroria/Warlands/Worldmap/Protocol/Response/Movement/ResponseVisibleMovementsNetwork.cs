/*
 * Encodes and decodes a response made of a status record, a list of entity updates and one
 * world-map movement view, using protocol buffer wire format. The decoders read one key per loop
 * and pass known fields to the nested types' length-delimited readers. They skip unknown fields
 * after rejecting field number 0. Decoding into an existing instance merges: nested objects are
 * updated in place and list entries are appended. Encoding writes the fields in number order
 * through a scratch MemoryStream borrowed from ProtocolParser.Stack, so each nested message can be
 * preceded by its byte length.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Movement {

  #region Messages

  /// <summary>
  /// Wire layout: field 1 StatusCode, field 2 EntityUpdates (repeated), field 3 Movement. All three
  /// are length-delimited messages, and this type has no scalar fields.
  /// </summary>
  [global::System.Serializable]
  public class ResponseVisibleMovementsNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
  {
    public global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }

    /// <summary>
    /// Null until a decode method runs or the caller assigns a list. Decoding always creates an
    /// empty list first, while Serialize tolerates null by writing no entries.
    /// </summary>
    public global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }

    /// <summary>
    /// Optional. When null, Serialize omits field 3 entirely.
    /// </summary>
    public global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.DataIWorldMapMovementViewNetwork Movement { get; set; }

    /// <summary>
    /// Merges the buffer's fields into this object and returns it, instead of building a fresh
    /// instance.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
      return Deserialize(buffer, this);
    }
	  
    public static ResponseVisibleMovementsNetwork Deserialize(global::System.IO.Stream stream)
    {
      ResponseVisibleMovementsNetwork instance = new ResponseVisibleMovementsNetwork();
      ResponseVisibleMovementsNetwork.Deserialize(stream, instance);
      return instance;
    }

    public static ResponseVisibleMovementsNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      ResponseVisibleMovementsNetwork instance = new ResponseVisibleMovementsNetwork();
      ResponseVisibleMovementsNetwork.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static ResponseVisibleMovementsNetwork DeserializeLength(global::System.IO.Stream stream, int length)
    {
      ResponseVisibleMovementsNetwork instance = new ResponseVisibleMovementsNetwork();
      ResponseVisibleMovementsNetwork.DeserializeLength(stream, length, instance);
      return instance;
    }

    /// <summary>
    /// Reads the whole array as one message without a length prefix.
    /// </summary>
    public static ResponseVisibleMovementsNetwork Deserialize(byte[] buffer)
    {
      ResponseVisibleMovementsNetwork instance = new ResponseVisibleMovementsNetwork();
      using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
        ResponseVisibleMovementsNetwork.Deserialize(ms, instance);
      return instance;
    }

    public static ResponseVisibleMovementsNetwork Deserialize(byte[] buffer, ResponseVisibleMovementsNetwork instance) {
      using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
        return ResponseVisibleMovementsNetwork.Deserialize(ms, instance);
    }
  
    /// <summary>
    /// Stops only when ReadByte reports end of stream, so every remaining byte is treated as part
    /// of this message.
    /// </summary>
    public static ResponseVisibleMovementsNetwork Deserialize(global::System.IO.Stream stream, ResponseVisibleMovementsNetwork instance)
    {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      while (true)
      {
        // Each known key fits in one byte because all field numbers are below 16. Longer keys are
        // assembled by ReadKey below.
        int key = stream.ReadByte();
        switch (key)
        {
          case -1: 
            return instance;
          // 10 = (1 << 3) | 2: field 1, length-delimited. An existing status is merged into, not
          // replaced.
          case 10:
            if (instance.StatusCode == null)
              instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            // Key 18 = (2 << 3) | 2. Each occurrence appends one entity update, keeping stream
            // order.
            instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          // 26 = (3 << 3) | 2: field 3, length-delimited.
          case 26:
            // If a movement is already present, later bytes for field 3 update that object instead
            // of replacing it.
            if (instance.Movement == null)
              instance.Movement = global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.DataIWorldMapMovementViewNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.DataIWorldMapMovementViewNetwork.DeserializeLengthDelimited(stream, instance.Movement);
            continue;
        }
      
        // Unknown fields are parsed into a field number and wire type, then skipped, so messages
        // with extra fields still decode.
        SilentOrbit.ProtocolBuffers.Key keyStruct = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
        uint field = keyStruct.Field;
		// A key byte such as 2 gives field 0, which valid data never contains. Continuing would
		// misread every following byte.
		if (field == 0)
                throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
		SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, keyStruct);
        continue;
      }
    }
    
    public static ResponseVisibleMovementsNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, ResponseVisibleMovementsNetwork instance)
    {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // The limit is the prefix value plus the position after the prefix. For example, prefix 12
      // read at offset 3 leaves Position 4 and gives limit 16. The stream must expose Position.
      long limit = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
	  limit += stream.Position;
      while (true)
      {
        // Stopping exactly at the limit is success. Overshooting means the last field crossed the
        // message boundary.
        if(stream.Position >= limit) {
          if(stream.Position == limit)
            return instance;
          throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
         }
        int key = stream.ReadByte();
        switch (key)
        {
          case -1: 
            // The length prefix promised more bytes, so running out here is a truncated message
            // rather than a normal end.
            throw new global::System.IO.EndOfStreamException();
          case 10:
            if (instance.StatusCode == null)
              instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 26:
            if (instance.Movement == null)
              instance.Movement = global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.DataIWorldMapMovementViewNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.DataIWorldMapMovementViewNetwork.DeserializeLengthDelimited(stream, instance.Movement);
            continue;
        }
      
        SilentOrbit.ProtocolBuffers.Key keyStruct = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
        uint field = keyStruct.Field;
		if (field == 0)
                throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
		SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, keyStruct);
        continue;
      }
    }
      
    public static ResponseVisibleMovementsNetwork DeserializeLength(global::System.IO.Stream stream, int length, ResponseVisibleMovementsNetwork instance)
    {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // The caller supplies the byte count here, and no prefix is read. Otherwise this matches
      // DeserializeLengthDelimited.
      long limit = stream.Position + length;
      while (true)
      {
        if(stream.Position >= limit) {
          if(stream.Position == limit)
            return instance;
          throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
         }
        int key = stream.ReadByte();
        switch (key)
        {
          case -1: 
            throw new global::System.IO.EndOfStreamException();
          case 10:
            if (instance.StatusCode == null)
              instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 26:
            if (instance.Movement == null)
              instance.Movement = global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.DataIWorldMapMovementViewNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.DataIWorldMapMovementViewNetwork.DeserializeLengthDelimited(stream, instance.Movement);
            continue;
        }
      
        SilentOrbit.ProtocolBuffers.Key keyStruct = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
        uint field = keyStruct.Field;
		if (field == 0)
                throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
		SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, keyStruct);
        continue;
      }
    }
	
    public byte[] ToBytes() {
		return SerializeToBytes(this);
	}
	
	public static byte[] SerializeToBytes(ResponseVisibleMovementsNetwork instance) {
    using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
    {
        Serialize(ms, instance);
        return ms.ToArray();
    }
	}
	
	/// <summary>
	/// Each present nested message is staged in the scratch stream to measure its length. Then the
	/// key, a varint length and the bytes are written to the output.
	/// </summary>
	public static void Serialize(global::System.IO.Stream stream, ResponseVisibleMovementsNetwork instance)
	{
    // One pooled scratch stream serves every field and is pushed back onto ProtocolParser.Stack at
    // the end.
    System.IO.MemoryStream memStream = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      if(instance.StatusCode != null)
		{
  			stream.WriteByte(10);
        // Truncating to zero discards the previous field's bytes while keeping the allocated
        // buffer.
        memStream.SetLength(0);
        global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(memStream, instance.StatusCode);
        uint size = (uint)memStream.Length;
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, size);
        // Only the first size bytes of GetBuffer are valid. The array behind it can be longer.
        stream.Write(memStream.GetBuffer(), 0, (int)size);
		}
      if (instance.EntityUpdates != null)
      {
        // A repeated field is written as one key-length-bytes group per element, so an empty list
        // produces no bytes.
        foreach(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork i in instance.EntityUpdates)
        {
            stream.WriteByte(18);
          memStream.SetLength(0);
          global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(memStream, i);
          uint size = (uint)memStream.Length;
          SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, size);
          stream.Write(memStream.GetBuffer(), 0, (int)size);
        }}
      if(instance.Movement != null)
		{
  			// 26 marks field 3. Nothing is written when Movement is null.
  			stream.WriteByte(26);
        memStream.SetLength(0);
        global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.DataIWorldMapMovementViewNetwork.Serialize(memStream, instance.Movement);
        uint size = (uint)memStream.Length;
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, size);
        stream.Write(memStream.GetBuffer(), 0, (int)size);
		}
      // Returns the scratch stream so later Serialize calls can reuse it.
      SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(memStream);
	}
	
	public static void SerializeLengthDelimited(global::System.IO.Stream stream, ResponseVisibleMovementsNetwork instance)
	{
    // Serializes to a separate array so the total length is known. That length is written as a
    // varint prefix, matching DeserializeLengthDelimited.
    byte[] buffer = SerializeToBytes(instance);
    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
    stream.Write(buffer, 0, buffer.Length);
	}
  }

  #endregion
  
}

#endregion Designer generated code
