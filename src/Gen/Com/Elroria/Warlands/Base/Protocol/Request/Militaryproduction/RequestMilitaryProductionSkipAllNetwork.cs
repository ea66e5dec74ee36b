/*
 * Encodes and decodes a protocol-buffers request message that holds an area number (field 1,
 * varint) and an optional nested production-type message (field 2, length-delimited). The decoding
 * overloads either build a fresh instance or fill a given one, and wrap byte arrays in a
 * MemoryStream. All of them end in one of three read loops, which differ only in where they stop:
 * at end of stream, at a varint length prefix, or at a length the caller gives. Encoding runs
 * through Serialize, which borrows a scratch MemoryStream from the shared ProtocolParser.Stack to
 * size the nested message. Fields absent from the input keep whatever value the target instance
 * already had.
 */
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Request.Militaryproduction{
  [global::System.Serializable]
  public class RequestMilitaryProductionSkipAllNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
  {
    public RequestMilitaryProductionSkipAllNetwork() {}
    
    /// <summary>
    /// Sent as a varint. A negative value is cast to ulong on write, so it takes the full ten
    /// varint bytes. It reads back intact only because the reader keeps the low 32 bits.
    /// </summary>
    private int _areaId;
    public int AreaId
    {
      get { return _areaId; }
      set { _areaId = value; }
    }
    /// <summary>
    /// While this is null, field 2 is left out of the output entirely.
    /// </summary>
    private global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork _militaryType = null;
    public global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork MilitaryType
    {
      get { return _militaryType; }
      set { _militaryType = value; }
    }
    /// <summary>
    /// Decodes into this same object and returns it, so fields missing from the buffer keep their
    /// current values.
    /// </summary>
    public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
    {
      return Deserialize(buffer, this);
    }
    
    /// <summary>
    /// Reads until the stream reports end of data, so the stream must hold one message and nothing
    /// after it.
    /// </summary>
    static public RequestMilitaryProductionSkipAllNetwork Deserialize(global::System.IO.Stream stream)
    {
      var instance = new RequestMilitaryProductionSkipAllNetwork();
      Deserialize(stream, instance);
      return instance;
    }
    
    static public RequestMilitaryProductionSkipAllNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      RequestMilitaryProductionSkipAllNetwork instance = new RequestMilitaryProductionSkipAllNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    
    /// <summary>
    /// The caller gives the body length in place of a prefix. The stream must support Position.
    /// </summary>
    static public RequestMilitaryProductionSkipAllNetwork DeserializeLength(global::System.IO.Stream stream, int length)
    {
      RequestMilitaryProductionSkipAllNetwork instance = new RequestMilitaryProductionSkipAllNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }
    
    static public RequestMilitaryProductionSkipAllNetwork Deserialize(byte[] buffer)
    {
      var instance = new RequestMilitaryProductionSkipAllNetwork();
      using(var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    static public RequestMilitaryProductionSkipAllNetwork Deserialize(byte[] buffer, RequestMilitaryProductionSkipAllNetwork instance)
    {
      using(var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    /// <summary>
    /// Each pass reads one key byte. The one-byte keys 8 and 18 match fields 1 and 2 with their
    /// expected wire types, and any other key is parsed in full and skipped.
    /// </summary>
    static public RequestMilitaryProductionSkipAllNetwork Deserialize(global::System.IO.Stream stream, RequestMilitaryProductionSkipAllNetwork instance)
    {
      while(true)
      {
        // End of stream is the normal end of the message here, not an error.
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        
        switch(keyByte)
        {
          // Key 8 is (1 << 3) | 0: field 1, wire type varint. For example, the bytes 08 AC 02 set
          // AreaId to 300.
          case 8:
            // The unchecked cast keeps the low 32 bits, so the ten-byte all-ones varint reads back
            // as -1.
            instance.AreaId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            // A repeated field 2 is decoded into the object already present rather than replacing
            // it.
            if(instance.MilitaryType == null)
              instance.MilitaryType = global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.MilitaryType);
            continue;
          default:
            // Reached for other fields, for fields 1 or 2 sent with another wire type, and for
            // keys longer than one byte. ReadKey takes this first byte plus any further key bytes.
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            // Field number 0 cannot occur in valid data, so it marks a misaligned or corrupt
            // stream.
            if (key.Field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            // This break leaves only the switch; the loop goes on to the next key.
            break;
        }
      }
      return instance;
    }
    
    static public RequestMilitaryProductionSkipAllNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, RequestMilitaryProductionSkipAllNetwork instance)
    {
      // The varint prefix counts bytes from the position just after it. For example, prefix 05
      // read at position 10 leaves the stream at 11, so the limit is 16.
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while(true)
      {
        if(stream.Position >= limit)
        { 
          // Landing exactly on the limit is success. Overshooting means the last value ran past
          // the declared length.
          if(stream.Position == limit)
            break;
          else
            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // Unlike the unbounded loop, running out of data before the limit means the message was
        // cut short.
        if (keyByte == -1)
          throw new System.IO.EndOfStreamException();
        switch(keyByte)
        {
          case 8:
            instance.AreaId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            if(instance.MilitaryType == null)
              instance.MilitaryType = global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.MilitaryType);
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
    
    static public RequestMilitaryProductionSkipAllNetwork DeserializeLength(global::System.IO.Stream stream, int length, RequestMilitaryProductionSkipAllNetwork instance)
    {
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
          case 18:
            if(instance.MilitaryType == null)
              instance.MilitaryType = global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.MilitaryType);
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
    
    public byte[] ToBytes()
    {
      return SerializeToBytes(this);
    }
    
    static public void Serialize(global::System.IO.Stream stream, RequestMilitaryProductionSkipAllNetwork instance)
    {
      // The pooled stream is shared by the generated classes and is pushed back by the last line
      // of this method.
      var ms = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      // AreaId is written even when it is 0, so the smallest output is the two bytes 08 00.
      stream.WriteByte(8);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
      if(instance.MilitaryType != null)
      {
        stream.WriteByte(18);
        // Clears anything left in the pooled stream by an earlier user, so only this nested
        // message is measured.
        ms.SetLength(0);
        global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.Serialize(ms, instance.MilitaryType);
        uint msLen = (uint)ms.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLen);
        // GetBuffer returns the internal array, which can be longer than the data, so only msLen
        // bytes are copied.
        stream.Write(ms.GetBuffer(), 0, (int)msLen);
      }
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
    }
    
    static public byte[] SerializeToBytes(RequestMilitaryProductionSkipAllNetwork instance)
    {
      using(var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    
    /// <summary>
    /// Writes the varint byte count and then the body, which is the layout
    /// DeserializeLengthDelimited reads. For example, a 4-byte body goes out as 04 followed by
    /// those four bytes.
    /// </summary>
    static public void SerializeLengthDelimited(global::System.IO.Stream stream, RequestMilitaryProductionSkipAllNetwork instance)
    {
      byte[] buffer = SerializeToBytes(instance);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }
}
