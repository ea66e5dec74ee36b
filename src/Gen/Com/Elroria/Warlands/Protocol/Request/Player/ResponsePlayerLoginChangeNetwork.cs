/*
 * Holds a login-change response and converts it to and from protocol buffer wire format. The
 * response carries a status code, a list of entity updates and two optional strings. It follows
 * the same scheme as ResponsePlayerInfoNetwork: three decode loops that differ only in how the
 * message end is found, each merging into a given instance. A single Serialize writes the present
 * fields in field-number order. The two strings are plain length-delimited UTF-8 values, so unlike
 * the nested messages they are encoded without the scratch stream.
 */
namespace Gen.Com.Elroria.Warlands.Protocol.Request.Player
{
  [global::System.Serializable]
  public class ResponsePlayerLoginChangeNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
  {
    /// <summary>
    /// Field 1 (key 10). All four fields are nullable, and a null one is left out by Serialize.
    /// </summary>
    private global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork _StatusCode = null;
    /// <summary>
    /// Field 2 (key 18), repeated. Decoding always leaves it non-null, so null and empty lists are
    /// not told apart after a round trip.
    /// </summary>
    private global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> _EntityUpdates = null;
    /// <summary>
    /// Field 3 (key 26 = (3 &lt;&lt; 3) | 2), a length-delimited UTF-8 string.
    /// </summary>
    private string _NewEmail = null;
    /// <summary>
    /// Field 4 (key 34 = (4 &lt;&lt; 3) | 2), encoded the same way as NewEmail.
    /// </summary>
    private string _NewPassword = null;

    public global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode
    {
      get { return _StatusCode; }
      set { _StatusCode = value; }
    }

    public global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates
    {
      get { return _EntityUpdates; }
      set { _EntityUpdates = value; }
    }

    public string NewEmail
    {
      get { return _NewEmail; }
      set { _NewEmail = value; }
    }

    public string NewPassword
    {
      get { return _NewPassword; }
      set { _NewPassword = value; }
    }


    /// <summary>
    /// Merges buffer into this instance, so values already present survive unless the buffer
    /// overwrites or appends to them.
    /// </summary>
    public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
      return ResponsePlayerLoginChangeNetwork.Deserialize(buffer, this);
    }

    /// <summary>
    /// Decodes until the stream ends, so nothing may follow the message in the stream.
    /// </summary>
    public static ResponsePlayerLoginChangeNetwork Deserialize(global::System.IO.Stream stream)
    {
      ResponsePlayerLoginChangeNetwork instance = new ResponsePlayerLoginChangeNetwork();
      ResponsePlayerLoginChangeNetwork.Deserialize(stream, instance);
      return instance;
    }

    /// <summary>
    /// Reads a varint byte count, then exactly that many bytes of message body.
    /// </summary>
    public static ResponsePlayerLoginChangeNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      ResponsePlayerLoginChangeNetwork instance = new ResponsePlayerLoginChangeNetwork();
      ResponsePlayerLoginChangeNetwork.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    /// <summary>
    /// The caller gives the body length instead of it being read from the stream.
    /// </summary>
    public static ResponsePlayerLoginChangeNetwork DeserializeLength(global::System.IO.Stream stream, int length)
    {
      ResponsePlayerLoginChangeNetwork instance = new ResponsePlayerLoginChangeNetwork();
      ResponsePlayerLoginChangeNetwork.DeserializeLength(stream, length, instance);
      return instance;
    }

    public static ResponsePlayerLoginChangeNetwork Deserialize(byte[] buffer)
    {
       ResponsePlayerLoginChangeNetwork instance = new ResponsePlayerLoginChangeNetwork();
       using (var ms = new global::System.IO.MemoryStream(buffer))
          Deserialize(ms, instance);
       return instance;
    }

    /// <summary>
    /// Reuses instance, so its existing values are merged with what buffer contains.
    /// </summary>
    public static ResponsePlayerLoginChangeNetwork Deserialize(byte[] buffer, ResponsePlayerLoginChangeNetwork instance)
    {
       using (var ms = new global::System.IO.MemoryStream(buffer))
          Deserialize(ms, instance);
       return instance;
    }

    /// <summary>
    /// Strings are overwritten when a key repeats, so the last occurrence wins, while a repeated
    /// StatusCode record is decoded into the existing object.
    /// </summary>
    public static ResponsePlayerLoginChangeNetwork Deserialize(global::System.IO.Stream stream, ResponsePlayerLoginChangeNetwork instance)
    { 
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      while (true)
      {
        int key = stream.ReadByte();
        // Reaching end of stream ends the message normally in this variant.
        if(key == -1) {
          break;
        }
        
        switch (key)
        {
          case 10:
            if(instance.StatusCode == null) {
            instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            }
            else {
            global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            }
            continue;
          case 18:
            instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 26:
            // ReadString reads a varint length and then that many bytes as UTF-8.
            instance.NewEmail = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          case 34:
            instance.NewPassword = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          default:
            // Unknown or multi-byte key: ReadKey finishes the varint key from this first byte and
            // SkipKey passes over its value by wire type.
            global::SilentOrbit.ProtocolBuffers.Key keyStream = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
            uint fieldId = keyStream.Field;
            // Field number 0 is not valid in protocol buffers, so decoding stops with an error.
            if (fieldId == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, keyStream);
            continue;
        }
      }
      
      
      return instance;
    }
    
    public static ResponsePlayerLoginChangeNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, ResponsePlayerLoginChangeNetwork instance)
    {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // A prefix of 30 read leaving Position at 5 gives limit 35, and keys are read until Position
      // reaches it.
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while(stream.Position < limit)
      {
        int key = stream.ReadByte();
        // Within a declared length, end of stream means truncated input.
        if (key == -1)
          throw new global::System.IO.EndOfStreamException();
        switch (key)
        {
          case 10:
            if(instance.StatusCode == null) {
            instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            }
            else {
            global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            }
            continue;
          case 18:
            instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 26:
            instance.NewEmail = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          case 34:
            instance.NewPassword = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          default:
            global::SilentOrbit.ProtocolBuffers.Key keyStream = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
            uint fieldId = keyStream.Field;
            if (fieldId == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, keyStream);
            continue;
        }
      }
      
      // Thrown when the last value read ran beyond limit, which would otherwise leave the stream
      // misaligned.
      if (stream.Position != limit)
        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
      return instance;
    }
    
    
    public static ResponsePlayerLoginChangeNetwork DeserializeLength(global::System.IO.Stream stream, int length, ResponsePlayerLoginChangeNetwork instance)
    {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // Absolute end offset from the caller's length, so the stream must support Position.
      long limit = stream.Position + length;
      while(stream.Position < limit)
      {
        int key = stream.ReadByte();
        if (key == -1)
          throw new global::System.IO.EndOfStreamException();
        switch (key)
        {
          case 10:
            if(instance.StatusCode == null) {
            instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            }
            else {
            global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            }
            continue;
          case 18:
            instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 26:
            instance.NewEmail = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          case 34:
            instance.NewPassword = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          default:
            global::SilentOrbit.ProtocolBuffers.Key keyStream = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
            uint fieldId = keyStream.Field;
            if (fieldId == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, keyStream);
            continue;
        }
      }
      
      // Same overrun check as in DeserializeLengthDelimited.
      if (stream.Position != limit)
        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
      return instance;
    }
    
    /// <summary>
    /// Gives the plain encoding, without an outer length prefix.
    /// </summary>
    public byte[] ToBytes() {
      return ResponsePlayerLoginChangeNetwork.SerializeToBytes(this);
    }

    /// <summary>
    /// The scratch stream is needed only for StatusCode and EntityUpdates, whose encoded length
    /// must be known before they are written.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, ResponsePlayerLoginChangeNetwork instance) {
      var memStream = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      
      if(instance.StatusCode != null) {
      stream.WriteByte(10);
      memStream.SetLength(0);
      global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(memStream, instance.StatusCode);
      uint keyLength = (uint)memStream.Length;
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, keyLength);
      // Only keyLength bytes are copied, because GetBuffer can return an array longer than the
      // written data.
      stream.Write(memStream.GetBuffer(), 0, (int)keyLength);
      }

      // One key-and-length record per entry; a null or empty list writes nothing.
      if(instance.EntityUpdates != null)
        foreach (var entry in instance.EntityUpdates)
      {
        stream.WriteByte(18);
        memStream.SetLength(0);
        global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(memStream, entry);
        uint keyLength1 = (uint)memStream.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, keyLength1);
        stream.Write(memStream.GetBuffer(), 0, (int)keyLength1);
      }


      // WriteBytes writes the byte count as a varint before the bytes, the form ReadString
      // expects. A zero-length string still writes key 26 and a length of 0, while null writes
      // nothing.
      if(instance.NewEmail != null) {
      stream.WriteByte(26);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.NewEmail));
      }

      // Same encoding as NewEmail, under key 34.
      if(instance.NewPassword != null) {
      stream.WriteByte(34);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.NewPassword));
      }
      
      
      // Returns the scratch stream to the shared pool for later Serialize calls.
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(memStream);
      
    }

    /// <summary>
    /// Encodes into a fresh MemoryStream and copies out exactly the written bytes.
    /// </summary>
    public static byte[] SerializeToBytes(ResponsePlayerLoginChangeNetwork instance) {
      using (var ms = new global::System.IO.MemoryStream()) {
        ResponsePlayerLoginChangeNetwork.Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    
    /// <summary>
    /// Encodes the whole message first to learn its size, then writes that size as a varint
    /// followed by the bytes, the form DeserializeLengthDelimited reads.
    /// </summary>
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, ResponsePlayerLoginChangeNetwork instance)
    {
      byte[] buffer = ResponsePlayerLoginChangeNetwork.SerializeToBytes(instance);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
    
    
  }
  
}
