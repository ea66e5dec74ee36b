/*
 * Reads and writes a protocol-buffers request holding two integers, an area (field 1) and a slot
 * (field 2), plus an optional nested production-type message (field 3). The static Deserialize
 * family either creates an instance or fills one passed in. It funnels into three loops that stop
 * at end of stream, at a varint length prefix, or at a caller-given length. Serialize writes the
 * fields in number order and borrows a MemoryStream from ProtocolParser.Stack to measure the
 * nested message. Unknown fields are skipped, and fields missing from the input keep the target's
 * existing values.
 */
namespace Gen.Com.Elroria.Warlands.Protocol.Request.Militaryproduction{
  [global::System.Serializable]
  public class RequestMilitaryProductionCancelNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
  {
    public RequestMilitaryProductionCancelNetwork() {}
    
    /// <summary>
    /// Written as a varint under key 8 even when 0. Negative numbers become ten-byte varints
    /// because of the cast to ulong.
    /// </summary>
    private int _areaId;
    public int AreaId
    {
      get { return _areaId; }
      set { _areaId = value; }
    }
    /// <summary>
    /// Field 2, also a plain varint, and also always written.
    /// </summary>
    private int _slotId;
    public int SlotId
    {
      get { return _slotId; }
      set { _slotId = value; }
    }
    /// <summary>
    /// Optional: when null, no field 3 bytes are produced.
    /// </summary>
    private global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork _productionType = null;
    public global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork ProductionType
    {
      get { return _productionType; }
      set { _productionType = value; }
    }
    /// <summary>
    /// Fills this object from the buffer and returns it. Values not in the buffer are left as they
    /// were.
    /// </summary>
    public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
    {
      return Deserialize(buffer, this);
    }
    
    /// <summary>
    /// Consumes the stream to its end, so nothing may follow the message.
    /// </summary>
    static public RequestMilitaryProductionCancelNetwork Deserialize(global::System.IO.Stream stream)
    {
      var instance = new RequestMilitaryProductionCancelNetwork();
      Deserialize(stream, instance);
      return instance;
    }
    
    /// <summary>
    /// Reads a varint length first, then exactly that many bytes of body.
    /// </summary>
    static public RequestMilitaryProductionCancelNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      RequestMilitaryProductionCancelNetwork instance = new RequestMilitaryProductionCancelNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    
    /// <summary>
    /// Uses a length the caller already knows; the stream must report Position.
    /// </summary>
    static public RequestMilitaryProductionCancelNetwork DeserializeLength(global::System.IO.Stream stream, int length)
    {
      RequestMilitaryProductionCancelNetwork instance = new RequestMilitaryProductionCancelNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }
    
    static public RequestMilitaryProductionCancelNetwork Deserialize(byte[] buffer)
    {
      var instance = new RequestMilitaryProductionCancelNetwork();
      using(var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    /// <summary>
    /// Decoding into an existing instance overwrites only the fields present in the buffer.
    /// </summary>
    static public RequestMilitaryProductionCancelNetwork Deserialize(byte[] buffer, RequestMilitaryProductionCancelNetwork instance)
    {
      using(var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    static public RequestMilitaryProductionCancelNetwork Deserialize(global::System.IO.Stream stream, RequestMilitaryProductionCancelNetwork instance)
    {
      while(true)
      {
        // A -1 from ReadByte ends the message normally in this unbounded form.
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        
        switch(keyByte)
        {
          // Key 8 is field 1 as a varint. The unchecked int cast keeps the low 32 bits, which
          // restores negative values.
          case 8:
            instance.AreaId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          // Key 16 is (2 << 3) | 0, field 2 as a varint. For example, 10 05 sets SlotId to 5.
          case 16:
            instance.SlotId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          // Key 26 is (3 << 3) | 2, field 3 as a length-delimited message.
          case 26:
            // A second field 3 is merged into the existing object rather than replacing it.
            if(instance.ProductionType == null)
              instance.ProductionType = global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.ProductionType);
            continue;
          default:
            // Handles every other key, including multi-byte keys and known fields sent with an
            // unexpected wire type.
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            // Field 0 never appears in valid data, so reaching it means the reader has lost
            // alignment.
            if (key.Field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            // Skipping by wire type lets the message carry fields this class does not know.
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            // Exits only the switch, not the loop.
            break;
        }
      }
      return instance;
    }
    
    static public RequestMilitaryProductionCancelNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, RequestMilitaryProductionCancelNetwork instance)
    {
      // The limit is absolute: the prefix value plus the position right after the prefix.
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while(true)
      {
        // Stopping exactly on the limit is success; passing it means a value overran the declared
        // size.
        if(stream.Position >= limit)
        { 
          if(stream.Position == limit)
            break;
          else
            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // Within a declared length, running out of bytes is an error.
        if (keyByte == -1)
          throw new System.IO.EndOfStreamException();
        switch(keyByte)
        {
          case 8:
            instance.AreaId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.SlotId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 26:
            if(instance.ProductionType == null)
              instance.ProductionType = global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.ProductionType);
            continue;
          default:
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            if (key.Field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            break;
        }
      }
      return instance;
    }
    
    static public RequestMilitaryProductionCancelNetwork DeserializeLength(global::System.IO.Stream stream, int length, RequestMilitaryProductionCancelNetwork instance)
    {
      // Same bounded loop as above, but no prefix is read; the limit comes straight from length.
      long limit = stream.Position + length;
      while(true)
      {
        if(stream.Position >= limit)
        { 
          if(stream.Position == limit)
            break;
          else
            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new System.IO.EndOfStreamException();
        switch(keyByte)
        {
          case 8:
            instance.AreaId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.SlotId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 26:
            if(instance.ProductionType == null)
              instance.ProductionType = global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.ProductionType);
            continue;
          default:
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            if (key.Field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            break;
        }
      }
      return instance;
    }
    
    /// <summary>
    /// Produces the body with no length prefix in front.
    /// </summary>
    public byte[] ToBytes()
    {
      return SerializeToBytes(this);
    }
    
    /// <summary>
    /// With AreaId 1, SlotId 2 and no ProductionType, the output is 08 01 10 02.
    /// </summary>
    static public void Serialize(global::System.IO.Stream stream, RequestMilitaryProductionCancelNetwork instance)
    {
      // This pooled stream must be returned by the push at the end of the method.
      var ms = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      stream.WriteByte(8);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
      stream.WriteByte(16);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.SlotId);
      if(instance.ProductionType != null)
      {
        stream.WriteByte(26);
        // Truncates leftovers from the pool's previous user before measuring.
        ms.SetLength(0);
        // Serializing into the scratch stream first yields the byte count that has to come before
        // the nested body.
        global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.Serialize(ms, instance.ProductionType);
        uint msLen = (uint)ms.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLen);
        // Only msLen bytes are copied, because GetBuffer can return spare capacity past the data.
        stream.Write(ms.GetBuffer(), 0, (int)msLen);
      }
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
    }
    
    /// <summary>
    /// ToArray gives a copy sized to exactly the bytes written.
    /// </summary>
    static public byte[] SerializeToBytes(RequestMilitaryProductionCancelNetwork instance)
    {
      using(var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    
    /// <summary>
    /// Prefixes the body with its varint length, matching DeserializeLengthDelimited. For example,
    /// the 4-byte body above is sent as 04 08 01 10 02.
    /// </summary>
    static public void SerializeLengthDelimited(global::System.IO.Stream stream, RequestMilitaryProductionCancelNetwork instance)
    {
      byte[] buffer = SerializeToBytes(instance);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }
}
