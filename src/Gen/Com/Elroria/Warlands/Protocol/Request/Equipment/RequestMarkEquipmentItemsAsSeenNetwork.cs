/*
 * Carries a list of integer item ids as protobuf field 1 and converts it to and from bytes. Every
 * reading entry point ends in one of three loops: the plain one reads to the end of the stream,
 * the length-delimited one reads a varint size prefix first, and the bounded one takes the size
 * from the caller. Writing goes through Serialize, which SerializeToBytes and
 * SerializeLengthDelimited wrap, so output from SerializeLengthDelimited reads back with
 * DeserializeLengthDelimited.
 */
namespace Gen.Com.Elroria.Warlands.Protocol.Request.Equipment {
  [global::System.Serializable]
  public class RequestMarkEquipmentItemsAsSeenNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {

    /// <summary>
    /// Ids are kept in wire order, duplicates included. The property is null on a new object until
    /// a Deserialize call puts an empty list in it, and Serialize writes a null list as no entries.
    /// </summary>
    public global::System.Collections.Generic.List<int> ItemIds { get; set; }

    /// <summary>
    /// Reads into this same object, so ids already in ItemIds stay and the decoded ones are
    /// appended after them.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
    {
        return RequestMarkEquipmentItemsAsSeenNetwork.Deserialize(buffer, this);
    }

    public static RequestMarkEquipmentItemsAsSeenNetwork Deserialize(global::System.IO.Stream stream)
    {
      var instance = new RequestMarkEquipmentItemsAsSeenNetwork();
      RequestMarkEquipmentItemsAsSeenNetwork.Deserialize(stream, instance);
      return instance;
    }

    public static RequestMarkEquipmentItemsAsSeenNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      RequestMarkEquipmentItemsAsSeenNetwork instance = new RequestMarkEquipmentItemsAsSeenNetwork();
      RequestMarkEquipmentItemsAsSeenNetwork.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static RequestMarkEquipmentItemsAsSeenNetwork DeserializeLength(global::System.IO.Stream stream, int length)
    {
      RequestMarkEquipmentItemsAsSeenNetwork instance = new RequestMarkEquipmentItemsAsSeenNetwork();
      RequestMarkEquipmentItemsAsSeenNetwork.DeserializeLength(stream, length, instance);
      return instance;
    }
    public static RequestMarkEquipmentItemsAsSeenNetwork Deserialize(byte[] buffer)
    {
      RequestMarkEquipmentItemsAsSeenNetwork instance = new RequestMarkEquipmentItemsAsSeenNetwork();
      using(var stream = new global::System.IO.MemoryStream(buffer))
        RequestMarkEquipmentItemsAsSeenNetwork.Deserialize(stream, instance);
      return instance;
    }
    
    public static RequestMarkEquipmentItemsAsSeenNetwork Deserialize(byte[] buffer, RequestMarkEquipmentItemsAsSeenNetwork instance)
    {
      using(var stream = new global::System.IO.MemoryStream(buffer))
        RequestMarkEquipmentItemsAsSeenNetwork.Deserialize(stream, instance);
      return instance;
    }
    
    
    /// <summary>
    /// Stops only when ReadByte returns -1, so the whole rest of the stream counts as this message
    /// and an empty stream yields an empty list.
    /// </summary>
    public static RequestMarkEquipmentItemsAsSeenNetwork Deserialize(global::System.IO.Stream stream, RequestMarkEquipmentItemsAsSeenNetwork instance)
    {
			if (instance.ItemIds == null)
				instance.ItemIds = new System.Collections.Generic.List<int>();
      while (true)
      {
        int fieldByte = stream.ReadByte();
        if(fieldByte == -1)
          break;
        // Tag 8 is field 1 with varint wire type ((1 << 3) | 0); each occurrence appends one id,
        // so repeated tags build up the list.
        switch(fieldByte)
        {
          case 8:
            // The varint is read as 64 bits and cast down; an id written as -1 arrives as a ulong
            // of all ones, and the cast gives back -1.
            instance.ItemIds.Add((int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
            continue;
        }
        
        // Any other tag is decoded as a full key and its value is skipped, so unknown fields are
        // passed over; field number 0 never occurs in a valid message, hence the throw.
        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)fieldByte, stream);
        if(key.Field == 0)
          throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      return instance;
    }
    
    public static RequestMarkEquipmentItemsAsSeenNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, RequestMarkEquipmentItemsAsSeenNetwork instance)
    {
			if (instance.ItemIds == null)
				instance.ItemIds = new System.Collections.Generic.List<int>();
        // Adding the position after the varint length prefix gives an absolute end offset: a
        // prefix of 3 read at offset 0 takes 1 byte, so limit becomes 4. The stream must support
        // Position.
        long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
        limit += stream.Position;
       
      while(true)
      {
        // Landing exactly on limit ends the message; a value that crossed it means the prefix and
        // the contents disagree.
        if(stream.Position >= limit)
        {
          if(stream.Position == limit)
            break;
          else
            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        
        int fieldByte = stream.ReadByte();
        // Inside a bounded message, a stream that ends early is an error, unlike in the unbounded
        // loop.
        if(fieldByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch(fieldByte)
        {
          case 8:
            instance.ItemIds.Add((int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
            continue;
        }
        
        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)fieldByte, stream);
        if(key.Field == 0)
          throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
       
      return instance;
    }
    
    public static RequestMarkEquipmentItemsAsSeenNetwork DeserializeLength(global::System.IO.Stream stream, int length, RequestMarkEquipmentItemsAsSeenNetwork instance)
    {
			if (instance.ItemIds == null)
				instance.ItemIds = new System.Collections.Generic.List<int>();
      // Same bounded loop as the length-delimited reader, but the caller supplies the length and
      // no prefix is read from the stream.
      long limit = stream.Position + length;
      while(true)
      {
        if(stream.Position >= limit)
        {
          if(stream.Position == limit)
            break;
          else
            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        
        int fieldByte = stream.ReadByte();
        if(fieldByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch(fieldByte)
        {
          case 8:
            instance.ItemIds.Add((int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
            continue;
        }
        
        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)fieldByte, stream);
        if(key.Field == 0)
          throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
       
      return instance;
    }
    public byte[] ToBytes()
    {
      return RequestMarkEquipmentItemsAsSeenNetwork.SerializeToBytes(this);
    }
    
    /// <summary>
    /// Writes each id as tag 8 plus a varint, in list order; ids [5, 300] produce 08 05 08 AC 02,
    /// since 300 needs two varint bytes.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, RequestMarkEquipmentItemsAsSeenNetwork instance)
    {
    	var ms = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();

      if (instance.ItemIds != null)
      {
        foreach (int i in instance.ItemIds)
        {
          stream.WriteByte((byte) 8);
          SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)i);
        }
      }
      SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
    }
    
    public static byte[] SerializeToBytes(RequestMarkEquipmentItemsAsSeenNetwork instance)
    {
      using(var ms = new global::System.IO.MemoryStream())
      {
        RequestMarkEquipmentItemsAsSeenNetwork.Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, RequestMarkEquipmentItemsAsSeenNetwork instance)
    {
      // Serializes fully first because the varint length must come before the body, and its size
      // is not known until then.
      byte[] buffer = RequestMarkEquipmentItemsAsSeenNetwork.SerializeToBytes(instance);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  
  }
  
}
