/*
 * Converts a response object holding a status record, a list of entity updates, an integer area id
 * and a building view to and from protocol buffer wire format. Decoding walks the stream one key
 * at a time and sends each known field to the nested type's length-delimited decoder. Unknown
 * fields are skipped. Repeated decodes into one instance merge: nested objects are updated in
 * place and list entries are appended. Encoding writes fields in number order. Each nested message
 * goes through a scratch MemoryStream taken from ProtocolParser.Stack, so its byte length can be
 * written before its bytes.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area {

  #region Messages

  /// <summary>
  /// Wire layout: field 1 StatusCode, field 2 EntityUpdates (repeated), field 3 AreaId (varint),
  /// field 4 Building. Fields 1, 2 and 4 are length-delimited messages.
  /// </summary>
  [global::System.Serializable]
  public class ResponseUpgradeWallNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
  {
    public global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }

    /// <summary>
    /// This list is null on a new instance, and Serialize skips it then. Every decode method
    /// replaces null with an empty list before reading, so a decoded instance always has a list,
    /// even when there were no entries.
    /// </summary>
    public global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }

    /// <summary>
    /// Encoded as a plain varint, so a negative id is sign-extended to 64 bits on write. When read,
    /// the value is cast back to int, which keeps only the low 32 bits. For example, -1 is written
    /// as ten bytes and read back as -1.
    /// </summary>
    public int AreaId { get; set; }

    public global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork Building { get; set; }

    /// <summary>
    /// Decodes into this same object instead of a new one, so fields from the buffer merge into the
    /// values already present. Returns this object.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
      return Deserialize(buffer, this);
    }
	  
    public static ResponseUpgradeWallNetwork Deserialize(global::System.IO.Stream stream)
    {
      ResponseUpgradeWallNetwork instance = new ResponseUpgradeWallNetwork();
      ResponseUpgradeWallNetwork.Deserialize(stream, instance);
      return instance;
    }

    public static ResponseUpgradeWallNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      ResponseUpgradeWallNetwork instance = new ResponseUpgradeWallNetwork();
      ResponseUpgradeWallNetwork.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static ResponseUpgradeWallNetwork DeserializeLength(global::System.IO.Stream stream, int length)
    {
      ResponseUpgradeWallNetwork instance = new ResponseUpgradeWallNetwork();
      ResponseUpgradeWallNetwork.DeserializeLength(stream, length, instance);
      return instance;
    }

    /// <summary>
    /// Wraps the array in a MemoryStream and reads until the array ends. No length prefix is
    /// expected.
    /// </summary>
    public static ResponseUpgradeWallNetwork Deserialize(byte[] buffer)
    {
      ResponseUpgradeWallNetwork instance = new ResponseUpgradeWallNetwork();
      using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
        ResponseUpgradeWallNetwork.Deserialize(ms, instance);
      return instance;
    }

    public static ResponseUpgradeWallNetwork Deserialize(byte[] buffer, ResponseUpgradeWallNetwork instance) {
      using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
        return ResponseUpgradeWallNetwork.Deserialize(ms, instance);
    }
  
    /// <summary>
    /// Reads keys until ReadByte returns -1. The stream's end is therefore the message's end, and a
    /// stream holding further data must use a length-bounded variant.
    /// </summary>
    public static ResponseUpgradeWallNetwork Deserialize(global::System.IO.Stream stream, ResponseUpgradeWallNetwork instance)
    {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      while (true)
      {
        // A single byte is enough for every known key, because field numbers below 16 give
        // one-byte varint keys. Anything else falls to ReadKey after the switch.
        int key = stream.ReadByte();
        switch (key)
        {
          case -1: 
            return instance;
          // 10 = (1 << 3) | 2: field 1, length-delimited.
          case 10:
            // If a status is already set, the new bytes are merged into it rather than replacing
            // it.
            if (instance.StatusCode == null)
              instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            // Each occurrence of key 18 ((2 << 3) | 2) adds one element, so list order follows
            // stream order.
            instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          // 24 = (3 << 3) | 0: field 3 as a varint. A later occurrence overwrites an earlier one.
          case 24:
            instance.AreaId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          // 34 = (4 << 3) | 2: field 4, length-delimited. This merges like StatusCode.
          case 34:
            if (instance.Building == null)
              instance.Building = global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream, instance.Building);
            continue;
        }
      
        // ReadKey rebuilds the full key from the first byte and any later varint bytes. The field
        // and wire type it returns let SkipKey consume the unknown value.
        SilentOrbit.ProtocolBuffers.Key keyStruct = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
        uint field = keyStruct.Field;
		// Field number 0 cannot occur in a valid message. For example, a stray byte 2 decodes to
		// field 0 with wire type 2, which means the reader is out of step with the data.
		if (field == 0)
                throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
		SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, keyStruct);
        continue;
      }
    }
    
    public static ResponseUpgradeWallNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, ResponseUpgradeWallNetwork instance)
    {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // The varint prefix is counted from the position just after it. For example, a prefix of 7
      // read at offset 0 leaves Position at 1, so the limit is 8. This requires a stream that
      // supports Position.
      long limit = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
	  limit += stream.Position;
      while (true)
      {
        // Landing exactly on the limit ends the message. Going past it means a nested value ran
        // across the boundary.
        if(stream.Position >= limit) {
          if(stream.Position == limit)
            return instance;
          throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
         }
        int key = stream.ReadByte();
        switch (key)
        {
          case -1: 
            // Unlike the unbounded Deserialize, end of stream here is an error, because the limit
            // promises more bytes.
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
          case 24:
            instance.AreaId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 34:
            if (instance.Building == null)
              instance.Building = global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream, instance.Building);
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
      
    public static ResponseUpgradeWallNetwork DeserializeLength(global::System.IO.Stream stream, int length, ResponseUpgradeWallNetwork instance)
    {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // Same loop as DeserializeLengthDelimited, but the caller gives the byte count and no prefix
      // is read from the stream.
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
          case 24:
            instance.AreaId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 34:
            if (instance.Building == null)
              instance.Building = global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream, instance.Building);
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
	
	public static byte[] SerializeToBytes(ResponseUpgradeWallNetwork instance) {
    using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
    {
        Serialize(ms, instance);
        return ms.ToArray();
    }
	}
	
	/// <summary>
	/// Each nested message is written to the scratch stream first, so its length can be written as
	/// a varint ahead of its bytes.
	/// </summary>
	public static void Serialize(global::System.IO.Stream stream, ResponseUpgradeWallNetwork instance)
	{
    // The scratch stream is taken from the shared ProtocolParser.Stack and returned at the end of
    // this method. All three nested fields reuse it.
    System.IO.MemoryStream memStream = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      if(instance.StatusCode != null)
		{
  			stream.WriteByte(10);
        // Clears bytes left over from the previous field before this one is written.
        memStream.SetLength(0);
        global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(memStream, instance.StatusCode);
        uint size = (uint)memStream.Length;
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, size);
        // GetBuffer returns the underlying array, which can be longer than the data, so exactly
        // size bytes are copied.
        stream.Write(memStream.GetBuffer(), 0, (int)size);
		}
      if (instance.EntityUpdates != null)
      {
        // Each element gets its own key 18 and length prefix. An empty list writes nothing.
        foreach(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork i in instance.EntityUpdates)
        {
            stream.WriteByte(18);
          memStream.SetLength(0);
          global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(memStream, i);
          uint size = (uint)memStream.Length;
          SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, size);
          stream.Write(memStream.GetBuffer(), 0, (int)size);
        }}
		// AreaId is written even when zero, while nested fields are skipped when null. For
		// example, AreaId 5 becomes bytes 24, 5.
		stream.WriteByte(24);
		SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
      if(instance.Building != null)
		{
  			stream.WriteByte(34);
        memStream.SetLength(0);
        global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.Serialize(memStream, instance.Building);
        uint size = (uint)memStream.Length;
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, size);
        stream.Write(memStream.GetBuffer(), 0, (int)size);
		}
      // Returns the scratch stream to the shared stack for the next Serialize call.
      SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(memStream);
	}
	
	public static void SerializeLengthDelimited(global::System.IO.Stream stream, ResponseUpgradeWallNetwork instance)
	{
    // Encodes the whole message into an array first, so its total length is known for the varint
    // prefix that DeserializeLengthDelimited reads back.
    byte[] buffer = SerializeToBytes(instance);
    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
    stream.Write(buffer, 0, buffer.Length);
	}
  }

  #endregion
  
}

#endregion Designer generated code
