/*
 * Holds three text fields of a mail message, recipient, header and body as protobuf fields 1, 2
 * and 3, and encodes them to and from bytes. Readers for a stream, a byte array, length-prefixed
 * input and caller-bounded input all run the same tag switch. Writers go through Serialize, which
 * SerializeToBytes and SerializeLengthDelimited wrap. A field left null is omitted on write and
 * stays null on a fresh read.
 */
namespace Gen.Com.Elroria.Warlands.Protocol.Request.Mail {
  [global::System.Serializable]
  public class RequestMailFromPlayerNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
    
    /// <summary>
    /// Null means the field is absent: Serialize skips it, and a read that never meets tag 10
    /// leaves it unchanged.
    /// </summary>
    public string RecipientName { get; set; }
    
    public string Header { get; set; }
    
    public string Body { get; set; }
    
    /// <summary>
    /// Fills this object in place: fields present in the buffer are overwritten, and those absent
    /// keep whatever value they had before.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
    {
        return RequestMailFromPlayerNetwork.Deserialize(buffer, this);
    }

    public static RequestMailFromPlayerNetwork Deserialize(global::System.IO.Stream stream)
    {
      var instance = new RequestMailFromPlayerNetwork();
      RequestMailFromPlayerNetwork.Deserialize(stream, instance);
      return instance;
    }

    public static RequestMailFromPlayerNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      RequestMailFromPlayerNetwork instance = new RequestMailFromPlayerNetwork();
      RequestMailFromPlayerNetwork.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static RequestMailFromPlayerNetwork DeserializeLength(global::System.IO.Stream stream, int length)
    {
      RequestMailFromPlayerNetwork instance = new RequestMailFromPlayerNetwork();
      RequestMailFromPlayerNetwork.DeserializeLength(stream, length, instance);
      return instance;
    }
    public static RequestMailFromPlayerNetwork Deserialize(byte[] buffer)
    {
      RequestMailFromPlayerNetwork instance = new RequestMailFromPlayerNetwork();
      using(var stream = new global::System.IO.MemoryStream(buffer))
        RequestMailFromPlayerNetwork.Deserialize(stream, instance);
      return instance;
    }
    
    public static RequestMailFromPlayerNetwork Deserialize(byte[] buffer, RequestMailFromPlayerNetwork instance)
    {
      using(var stream = new global::System.IO.MemoryStream(buffer))
        RequestMailFromPlayerNetwork.Deserialize(stream, instance);
      return instance;
    }
    
    
    /// <summary>
    /// Consumes bytes until the stream ends, so any trailing bytes after this message would be read
    /// as part of it.
    /// </summary>
    public static RequestMailFromPlayerNetwork Deserialize(global::System.IO.Stream stream, RequestMailFromPlayerNetwork instance)
    {
      while (true)
      {
        int fieldByte = stream.ReadByte();
        if(fieldByte == -1)
          break;
        // Tags 10, 18 and 26 are fields 1, 2 and 3 with the length-delimited wire type ((n << 3) |
        // 2). Fields may arrive in any order, and if one repeats, the last value wins.
        switch(fieldByte)
        {
          case 10:
            instance.RecipientName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          case 18:
            instance.Header = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          case 26:
            instance.Body = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
        }
        
        // Unknown tags are decoded as keys and their payload is skipped according to wire type; a
        // field number of 0 is not valid protobuf and stops the read.
        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)fieldByte, stream);
        if(key.Field == 0)
          throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      return instance;
    }
    
    public static RequestMailFromPlayerNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, RequestMailFromPlayerNetwork instance)
    {
        // Reads a varint byte count, then adds the current position to turn it into an absolute
        // end offset; this needs a stream that reports Position.
        long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
        limit += stream.Position;
       
      while(true)
      {
        // Reaching limit exactly means the message is complete; a string whose length ran past it
        // means the prefix was wrong, and that raises an exception.
        if(stream.Position >= limit)
        {
          if(stream.Position == limit)
            break;
          else
            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        
        int fieldByte = stream.ReadByte();
        // Running out of bytes before limit is an error here, whereas the unbounded reader treats
        // it as a normal end.
        if(fieldByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch(fieldByte)
        {
          case 10:
            instance.RecipientName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          case 18:
            instance.Header = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          case 26:
            instance.Body = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
        }
        
        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)fieldByte, stream);
        if(key.Field == 0)
          throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
       
      return instance;
    }
    
    public static RequestMailFromPlayerNetwork DeserializeLength(global::System.IO.Stream stream, int length, RequestMailFromPlayerNetwork instance)
    {
      // The caller passes the byte count, so no prefix is read; otherwise the loop matches the
      // length-delimited reader.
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
          case 10:
            instance.RecipientName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          case 18:
            instance.Header = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          case 26:
            instance.Body = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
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
      return RequestMailFromPlayerNetwork.SerializeToBytes(this);
    }
    
    /// <summary>
    /// Writes the fields in number order, each as tag, varint byte count and UTF-8 bytes;
    /// RecipientName "abc" alone gives 0A 03 61 62 63. The count is of encoded bytes, not
    /// characters, so non-ASCII text takes more bytes than its string length.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, RequestMailFromPlayerNetwork instance)
    {
      var ms = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();

      if (instance.RecipientName != null)
      {
        stream.WriteByte((byte) 10);
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.RecipientName));
      }

      if (instance.Header != null)
      {
        stream.WriteByte((byte) 18);
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.Header));
      }

      if (instance.Body != null)
      {
        stream.WriteByte((byte) 26);
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.Body));
      }
      SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
    }
    
    public static byte[] SerializeToBytes(RequestMailFromPlayerNetwork instance)
    {
      using(var ms = new global::System.IO.MemoryStream())
      {
        RequestMailFromPlayerNetwork.Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    
    /// <summary>
    /// Builds the whole body first because its length must be written as a varint ahead of it;
    /// DeserializeLengthDelimited reads exactly this shape.
    /// </summary>
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, RequestMailFromPlayerNetwork instance)
    {
      byte[] buffer = RequestMailFromPlayerNetwork.SerializeToBytes(instance);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  
  }
  
}
