/*
 * Encodes an area id and an optional nested production type as protobuf fields 1 and 2, and
 * decodes them back. The three readers share one tag switch and differ only in how they find where
 * the message stops: end of stream, a varint prefix, or a length given by the caller. The nested
 * type is handed to its own length-delimited reader and writer. Serialize takes a scratch stream
 * from ProtocolParser.Stack to measure the nested type before writing its size.
 */
namespace Gen.Com.Elroria.Warlands.Protocol.Request.Militaryproduction {
  [global::System.Serializable]
  public class RequestMilitaryProductionBuySlotNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
    
    /// <summary>
    /// Always written, even when 0, since an int has no absent state; if the tag is missing on
    /// read, the property keeps its prior value, which is 0 on a new object.
    /// </summary>
    public int AreaId { get; set; }
    
    /// <summary>
    /// Null means no nested message: Serialize omits tag 18, and a read without that tag leaves the
    /// property as it was.
    /// </summary>
    public Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork ProductionType { get; set; }
    
    /// <summary>
    /// Decodes into this object; an existing ProductionType is filled in place rather than
    /// replaced.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
    {
        return RequestMilitaryProductionBuySlotNetwork.Deserialize(buffer, this);
    }

    public static RequestMilitaryProductionBuySlotNetwork Deserialize(global::System.IO.Stream stream)
    {
      var instance = new RequestMilitaryProductionBuySlotNetwork();
      RequestMilitaryProductionBuySlotNetwork.Deserialize(stream, instance);
      return instance;
    }

    public static RequestMilitaryProductionBuySlotNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      RequestMilitaryProductionBuySlotNetwork instance = new RequestMilitaryProductionBuySlotNetwork();
      RequestMilitaryProductionBuySlotNetwork.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static RequestMilitaryProductionBuySlotNetwork DeserializeLength(global::System.IO.Stream stream, int length)
    {
      RequestMilitaryProductionBuySlotNetwork instance = new RequestMilitaryProductionBuySlotNetwork();
      RequestMilitaryProductionBuySlotNetwork.DeserializeLength(stream, length, instance);
      return instance;
    }
    public static RequestMilitaryProductionBuySlotNetwork Deserialize(byte[] buffer)
    {
      RequestMilitaryProductionBuySlotNetwork instance = new RequestMilitaryProductionBuySlotNetwork();
      using(var stream = new global::System.IO.MemoryStream(buffer))
        RequestMilitaryProductionBuySlotNetwork.Deserialize(stream, instance);
      return instance;
    }
    
    public static RequestMilitaryProductionBuySlotNetwork Deserialize(byte[] buffer, RequestMilitaryProductionBuySlotNetwork instance)
    {
      using(var stream = new global::System.IO.MemoryStream(buffer))
        RequestMilitaryProductionBuySlotNetwork.Deserialize(stream, instance);
      return instance;
    }
    
    
    public static RequestMilitaryProductionBuySlotNetwork Deserialize(global::System.IO.Stream stream, RequestMilitaryProductionBuySlotNetwork instance)
    {
      while (true)
      {
        int fieldByte = stream.ReadByte();
        if(fieldByte == -1)
          break;
        // Tag 8 is field 1 as a varint ((1 << 3) | 0). Tag 18 is field 2, length-delimited ((2 <<
        // 3) | 2), which is how a nested message is carried.
        switch(fieldByte)
        {
          case 8:
            // The 64-bit varint is narrowed to int; a negative AreaId, written as a ten-byte
            // varint, comes back with its sign intact.
            instance.AreaId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            // A first occurrence creates the nested object; a later one merges into the existing
            // object instead of discarding it.
            if(instance.ProductionType == null)
                instance.ProductionType = Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
            else
                Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.ProductionType);
            continue;
        }
        
        // Tags not listed are skipped by wire type, so unknown fields are passed over; field
        // number 0 is invalid and aborts the read.
        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)fieldByte, stream);
        if(key.Field == 0)
          throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      return instance;
    }
    
    public static RequestMilitaryProductionBuySlotNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, RequestMilitaryProductionBuySlotNetwork instance)
    {
        // The prefix is a varint byte count; adding the position after it gives the absolute end
        // offset, so a prefix of 5 read from offset 0 ends the message at 6.
        long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
        limit += stream.Position;
       
      while(true)
      {
        // Ending exactly on limit closes the message; overshooting means a field, such as the
        // nested message, claimed bytes beyond it, so an exception is thrown.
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
            instance.AreaId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            if(instance.ProductionType == null)
                instance.ProductionType = Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
            else
                Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.ProductionType);
            continue;
        }
        
        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)fieldByte, stream);
        if(key.Field == 0)
          throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
       
      return instance;
    }
    
    public static RequestMilitaryProductionBuySlotNetwork DeserializeLength(global::System.IO.Stream stream, int length, RequestMilitaryProductionBuySlotNetwork instance)
    {
      // The length comes from the caller instead of a prefix; the rest mirrors the
      // length-delimited reader, including the overshoot check.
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
            instance.AreaId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            if(instance.ProductionType == null)
                instance.ProductionType = Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
            else
                Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.ProductionType);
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
      return RequestMilitaryProductionBuySlotNetwork.SerializeToBytes(this);
    }
    
    public static void Serialize(global::System.IO.Stream stream, RequestMilitaryProductionBuySlotNetwork instance)
    {
      // Takes a MemoryStream from ProtocolParser.Stack as scratch space for the nested message and
      // pushes it back once the writing is done.
      var ms = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();

      // AreaId is written unconditionally: AreaId 7 gives 08 07.
      stream.WriteByte((byte)8);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
      if(instance.ProductionType != null)
      {
        stream.WriteByte((byte)18);
        // Clears anything an earlier user left in the scratch stream, so its Length is exactly the
        // nested message's size.
        ms.SetLength(0);
        Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.Serialize(ms, instance.ProductionType);
        // The nested size must be known first because the varint length comes before the bytes: a
        // 3-byte nested body becomes 12 03 followed by those three bytes.
        uint ProductionTypelength = (uint)ms.Length;
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, ProductionTypelength);
        // GetBuffer returns the backing array, which can be longer than the data, so only the
        // measured length is copied.
        stream.Write(ms.GetBuffer(), 0, (int)ProductionTypelength);
      }
      SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
    }
    
    public static byte[] SerializeToBytes(RequestMilitaryProductionBuySlotNetwork instance)
    {
      using(var ms = new global::System.IO.MemoryStream())
      {
        RequestMilitaryProductionBuySlotNetwork.Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    
    /// <summary>
    /// Serializes to a byte array first so that its length can be written before it as a varint,
    /// the form DeserializeLengthDelimited expects.
    /// </summary>
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, RequestMilitaryProductionBuySlotNetwork instance)
    {
      byte[] buffer = RequestMilitaryProductionBuySlotNetwork.SerializeToBytes(instance);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  
  }
  
}
