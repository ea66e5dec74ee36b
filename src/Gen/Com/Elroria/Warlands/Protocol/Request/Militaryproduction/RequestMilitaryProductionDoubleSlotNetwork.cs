/*
 * Converts a request with an area number, a slot number and an optional nested production-type
 * message to and from protocol-buffers bytes. The area and slot are fields 1 and 2 as varints, and
 * the nested message is field 3, length-delimited. Every decode overload ends in one of three
 * loops: one runs to end of stream, one to a varint length prefix, and one to a length supplied by
 * the caller. Serialize writes fields in number order and always includes both integers. It sizes
 * the nested message in a MemoryStream borrowed from the shared ProtocolParser.Stack and returns
 * it afterward. Decoding into an existing instance changes only the fields present in the input.
 */
namespace Gen.Com.Elroria.Warlands.Protocol.Request.Militaryproduction{
  [global::System.Serializable]
  public class RequestMilitaryProductionDoubleSlotNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
  {
    public RequestMilitaryProductionDoubleSlotNetwork() {}
    
    /// <summary>
    /// Stored on the wire as a varint under key 8. A negative value is sign-extended to ulong and
    /// so takes ten bytes.
    /// </summary>
    private int _areaId;
    public int AreaId
    {
      get { return _areaId; }
      set { _areaId = value; }
    }
    /// <summary>
    /// Sent under key 16 as a varint, including when it is 0.
    /// </summary>
    private int _slotId;
    public int SlotId
    {
      get { return _slotId; }
      set { _slotId = value; }
    }
    /// <summary>
    /// Null suppresses field 3; decoding input without field 3 leaves it untouched.
    /// </summary>
    private global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork _productionType = null;
    public global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork ProductionType
    {
      get { return _productionType; }
      set { _productionType = value; }
    }
    /// <summary>
    /// Returns this object after overwriting whatever fields the buffer carries.
    /// </summary>
    public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
    {
      return Deserialize(buffer, this);
    }
    
    /// <summary>
    /// The message must run to the end of the stream, since reading stops only there.
    /// </summary>
    static public RequestMilitaryProductionDoubleSlotNetwork Deserialize(global::System.IO.Stream stream)
    {
      var instance = new RequestMilitaryProductionDoubleSlotNetwork();
      Deserialize(stream, instance);
      return instance;
    }
    
    /// <summary>
    /// Pairs with SerializeLengthDelimited, which puts the varint byte count before the body.
    /// </summary>
    static public RequestMilitaryProductionDoubleSlotNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      RequestMilitaryProductionDoubleSlotNetwork instance = new RequestMilitaryProductionDoubleSlotNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    
    /// <summary>
    /// The body size is passed in rather than read, and the stream must expose Position.
    /// </summary>
    static public RequestMilitaryProductionDoubleSlotNetwork DeserializeLength(global::System.IO.Stream stream, int length)
    {
      RequestMilitaryProductionDoubleSlotNetwork instance = new RequestMilitaryProductionDoubleSlotNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }
    
    static public RequestMilitaryProductionDoubleSlotNetwork Deserialize(byte[] buffer)
    {
      var instance = new RequestMilitaryProductionDoubleSlotNetwork();
      using(var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    /// <summary>
    /// Fields not in the buffer keep the values already on the passed instance.
    /// </summary>
    static public RequestMilitaryProductionDoubleSlotNetwork Deserialize(byte[] buffer, RequestMilitaryProductionDoubleSlotNetwork instance)
    {
      using(var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    static public RequestMilitaryProductionDoubleSlotNetwork Deserialize(global::System.IO.Stream stream, RequestMilitaryProductionDoubleSlotNetwork instance)
    {
      while(true)
      {
        // In this loop, end of stream is how a message ends.
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        
        switch(keyByte)
        {
          // Key 8, (1 << 3) | 0, is field 1 as a varint. For example, 08 AC 02 gives AreaId 300.
          case 8:
            // The unchecked cast keeps the low 32 bits, so an all-ones ten-byte varint comes back
            // as -1.
            instance.AreaId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          // Key 16, (2 << 3) | 0, is field 2 as a varint.
          case 16:
            instance.SlotId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          // Key 26, (3 << 3) | 2, is field 3 carrying a length-prefixed nested message.
          case 26:
            // When field 3 appears more than once, later copies are decoded into the same object.
            if(instance.ProductionType == null)
              instance.ProductionType = global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.ProductionType);
            continue;
          default:
            // Any other first byte is completed into a full key here, covering unknown fields,
            // multi-byte keys and known fields with an unexpected wire type.
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            // A key naming field 0 is invalid and means the bytes are out of step.
            if (key.Field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            // The value is skipped according to its wire type, so unknown fields do not stop
            // decoding.
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            // Leaves just the switch; the next key is read on the next loop pass.
            break;
        }
      }
      return instance;
    }
    
    static public RequestMilitaryProductionDoubleSlotNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, RequestMilitaryProductionDoubleSlotNetwork instance)
    {
      // For example, a prefix of 07 read at position 0 leaves the stream at 1, giving a limit of
      // 8.
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while(true)
      {
        // Reaching the limit exactly ends the message; going past it means a field overran the
        // declared size.
        if(stream.Position >= limit)
        { 
          if(stream.Position == limit)
            break;
          else
            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // Data ending before the limit means a truncated message.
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
    
    static public RequestMilitaryProductionDoubleSlotNetwork DeserializeLength(global::System.IO.Stream stream, int length, RequestMilitaryProductionDoubleSlotNetwork instance)
    {
      // The limit is computed from the current position and the caller's length, with no prefix
      // consumed.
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
    /// Returns the encoded body alone, without a length prefix.
    /// </summary>
    public byte[] ToBytes()
    {
      return SerializeToBytes(this);
    }
    
    /// <summary>
    /// With AreaId 3, SlotId 0 and no ProductionType, this writes 08 03 10 00.
    /// </summary>
    static public void Serialize(global::System.IO.Stream stream, RequestMilitaryProductionDoubleSlotNetwork instance)
    {
      // Taken from the pool shared across message classes; the final line hands it back.
      var ms = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      stream.WriteByte(8);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
      stream.WriteByte(16);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.SlotId);
      if(instance.ProductionType != null)
      {
        stream.WriteByte(26);
        // Resets the reused stream so its length reflects only this nested message.
        ms.SetLength(0);
        // The nested bytes go to the scratch stream first because their count is written before
        // them.
        global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.Serialize(ms, instance.ProductionType);
        uint msLen = (uint)ms.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLen);
        // Copies just msLen bytes, since GetBuffer may expose unused capacity.
        stream.Write(ms.GetBuffer(), 0, (int)msLen);
      }
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
    }
    
    /// <summary>
    /// ToArray returns a fresh array trimmed to the written bytes.
    /// </summary>
    static public byte[] SerializeToBytes(RequestMilitaryProductionDoubleSlotNetwork instance)
    {
      using(var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    
    /// <summary>
    /// Writes the varint byte count followed by the body, the layout DeserializeLengthDelimited
    /// reads.
    /// </summary>
    static public void SerializeLengthDelimited(global::System.IO.Stream stream, RequestMilitaryProductionDoubleSlotNetwork instance)
    {
      byte[] buffer = SerializeToBytes(instance);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }
}
