/*
 * Converts a request holding one text field to and from protocol buffer bytes through the
 * SilentOrbit ProtocolBuffers parser. The text is field 1 with wire type 2, so its key byte is (1
 * << 3) | 2 = 10. The three readers share one key switch and differ only in where they stop: at
 * end of stream, after a varint length prefix, or after a length the caller gives. Serialize
 * writes the body, and the other writers wrap it in a byte array or a length-prefixed block.
 */
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance {
  [System.SerializableAttribute()]
  public class RequestPostInAllianceChatNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
    
    public RequestPostInAllianceChatNetwork() {
    }
    
    /// <summary>
    /// Stays null until set or read from the wire; Serialize treats null as absent and writes
    /// nothing for it.
    /// </summary>
    private string Text_;
    public string Text {
      get {
        return this.Text_;
      }
      set {
        this.Text_ = value;
      }
    }

    /// <summary>
    /// Fills this object instead of a new one, so a buffer without field 1 leaves the current Text
    /// as it was.
    /// </summary>
    public IProtoBuf ToObject(byte[] buffer) {
      return Deserialize(buffer, this);
    }

    /// <summary>
    /// Has no length bound: it reads until ReadByte reports end of stream, so the stream must hold
    /// exactly one message.
    /// </summary>
    public static RequestPostInAllianceChatNetwork Deserialize(System.IO.Stream stream) {
      RequestPostInAllianceChatNetwork instance = new RequestPostInAllianceChatNetwork();
      Deserialize(stream, instance);
      return instance;
    }
    
    public static RequestPostInAllianceChatNetwork DeserializeLengthDelimited(System.IO.Stream stream) {
      RequestPostInAllianceChatNetwork instance = new RequestPostInAllianceChatNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    
    public static RequestPostInAllianceChatNetwork DeserializeLength(System.IO.Stream stream, int length) {
      RequestPostInAllianceChatNetwork instance = new RequestPostInAllianceChatNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }
    
    public static RequestPostInAllianceChatNetwork Deserialize(byte[] buffer) {
      RequestPostInAllianceChatNetwork instance = new RequestPostInAllianceChatNetwork();
      using (var ms = new System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    
    public static RequestPostInAllianceChatNetwork Deserialize(byte[] buffer, RequestPostInAllianceChatNetwork instance) {
      using (var ms = new System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    
    public static RequestPostInAllianceChatNetwork Deserialize(System.IO.Stream stream, RequestPostInAllianceChatNetwork instance) {
      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        switch (keyByte)
        {
          // Case order in a C# switch does not matter, so byte 10 still reaches its own case; any
          // other byte lands here, including the first byte of a multi-byte key, which ReadKey
          // completes from the stream.
          default:
            var key = ProtocolParser.ReadKey((byte)keyByte, stream);
            // Field number 0 is never legal in protocol buffers, so it points to a corrupt or
            // misaligned stream rather than an unknown field.
            if (key.Field == 0)
              throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                
            ProtocolParser.SkipKey(stream, key);
            continue;
            case 10: 
              // If field 1 occurs more than once, each read overwrites Text, so the last
              // occurrence wins.
              instance.Text = ProtocolParser.ReadString(stream);
              continue;
        }
      }
      
      return instance;
    }

    public static RequestPostInAllianceChatNetwork DeserializeLengthDelimited(System.IO.Stream stream, RequestPostInAllianceChatNetwork instance) {
      // The varint prefix becomes an absolute end position, which needs a stream with Position; a
      // prefix of 4 read at Position 0 leaves Position at 1 and the end at 5.
      long length = ProtocolParser.ReadUInt32(stream);
      length += stream.Position;
      while (true)
      {
        if (stream.Position >= length)
        {
          // Stopping exactly on the end is normal; being past it means the last field ran across
          // the prefix boundary.
          if (stream.Position == length)
            break;
          else
            throw new ProtocolBufferException("Read past max limit");
        }
        
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new System.IO.EndOfStreamException();
        
        switch (keyByte)
        {
          default:
            var key = ProtocolParser.ReadKey((byte)keyByte, stream);
            if (key.Field == 0)
              throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                
            ProtocolParser.SkipKey(stream, key);
            continue;
            case 10: 
              instance.Text = ProtocolParser.ReadString(stream);
              continue;
        }
      }
      
      return instance;
    }


    public static RequestPostInAllianceChatNetwork DeserializeLength(System.IO.Stream stream, int length, RequestPostInAllianceChatNetwork instance) {
      // The caller has already consumed any prefix, so the limit is counted from the current
      // position.
      long limit = stream.Position + length;
      while (true)
      {
        if (stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          else
            throw new ProtocolBufferException("Read past max limit");
        }
        
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new System.IO.EndOfStreamException();
        
        switch (keyByte)
        {
          default:
            var key = ProtocolParser.ReadKey((byte)keyByte, stream);
            if (key.Field == 0)
              throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                
            ProtocolParser.SkipKey(stream, key);
            continue;
            case 10: 
              instance.Text = ProtocolParser.ReadString(stream);
              continue;
        }
      }
      
      return instance;
    }


    public byte[] ToBytes() {
      return SerializeToBytes(this);
    }

    public static void Serialize(System.IO.Stream stream, RequestPostInAllianceChatNetwork instance) {
      var stack = ProtocolParser.Stack.Pop();
      // A null Text writes nothing, while an empty string still writes the key and a zero length
      // and reads back as an empty string, not null.
      if (instance.Text != null) {
        stream.WriteByte(10);
        ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.Text));
      }
      ProtocolParser.Stack.Push(stack);
    }
    
    public static byte[] SerializeToBytes(RequestPostInAllianceChatNetwork instance) {
      using (var ms = new System.IO.MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    
    public static void SerializeLengthDelimited(System.IO.Stream stream, RequestPostInAllianceChatNetwork instance) {
      // The body is built first because its length must precede it: Text "hi" gives the body 10,
      // 2, 104, 105, so the prefix is 4 and five bytes are written in all.
      var data = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)data.Length);
      stream.Write(data, 0, data.Length);
    }
  }
}
