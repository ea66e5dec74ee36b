/*
 * Converts a purchase request of three integers to and from protocol buffer bytes through
 * SilentOrbit ProtocolBuffers. ToolXmlId, AreaId and Amount are fields 1, 2 and 3, all varints, so
 * their key bytes are (n << 3) | 0 = 8, 16 and 24. Each reader runs the same switch, overwriting
 * one property per known key and skipping the rest, and stops at end of stream, at the end a
 * varint prefix gives, or at a length the caller passes. Serialize always writes all three fields,
 * and SerializeToBytes and SerializeLengthDelimited wrap that body.
 */
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Militaryproduction {
  [System.SerializableAttribute()]
  public class RequestPremiumToolAreaPurchaseNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
    
    public RequestPremiumToolAreaPurchaseNetwork() {
    }
    
    /// <summary>
    /// A zero value still goes on the wire, since Serialize writes every field whatever its value.
    /// </summary>
    private int ToolXmlId_;
    public int ToolXmlId {
      get {
        return this.ToolXmlId_;
      }
      set {
        this.ToolXmlId_ = value;
      }
    }

    private int AreaId_;
    public int AreaId {
      get {
        return this.AreaId_;
      }
      set {
        this.AreaId_ = value;
      }
    }

    private int Amount_;
    public int Amount {
      get {
        return this.Amount_;
      }
      set {
        this.Amount_ = value;
      }
    }

    /// <summary>
    /// Reuses this object, so fields missing from the buffer keep their current values instead of
    /// resetting to zero.
    /// </summary>
    public IProtoBuf ToObject(byte[] buffer) {
      return Deserialize(buffer, this);
    }

    public static RequestPremiumToolAreaPurchaseNetwork Deserialize(System.IO.Stream stream) {
      RequestPremiumToolAreaPurchaseNetwork instance = new RequestPremiumToolAreaPurchaseNetwork();
      Deserialize(stream, instance);
      return instance;
    }
    
    public static RequestPremiumToolAreaPurchaseNetwork DeserializeLengthDelimited(System.IO.Stream stream) {
      RequestPremiumToolAreaPurchaseNetwork instance = new RequestPremiumToolAreaPurchaseNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    
    public static RequestPremiumToolAreaPurchaseNetwork DeserializeLength(System.IO.Stream stream, int length) {
      RequestPremiumToolAreaPurchaseNetwork instance = new RequestPremiumToolAreaPurchaseNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }
    
    public static RequestPremiumToolAreaPurchaseNetwork Deserialize(byte[] buffer) {
      RequestPremiumToolAreaPurchaseNetwork instance = new RequestPremiumToolAreaPurchaseNetwork();
      using (var ms = new System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    
    public static RequestPremiumToolAreaPurchaseNetwork Deserialize(byte[] buffer, RequestPremiumToolAreaPurchaseNetwork instance) {
      using (var ms = new System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    
    public static RequestPremiumToolAreaPurchaseNetwork Deserialize(System.IO.Stream stream, RequestPremiumToolAreaPurchaseNetwork instance) {
      while (true)
      {
        // End of stream between fields ends this reader normally; it has no length to check
        // against.
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        switch (keyByte)
        {
          default:
            // Keys whose first byte is not 8, 16 or 24 come here, including multi-byte keys that
            // ReadKey completes from the stream; field 0 is illegal and signals a misaligned
            // stream.
            var key = ProtocolParser.ReadKey((byte)keyByte, stream);
            if (key.Field == 0)
              throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                
            // Unknown fields are skipped by their wire type, so a sender that adds fields does not
            // break parsing.
            ProtocolParser.SkipKey(stream, key);
            continue;
            case 8: 
              // The varint is read as 64 bits and cast to int, keeping the low 32 bits; the
              // ten-byte varint that Serialize writes for -1 reads back as -1.
              instance.ToolXmlId = (int)ProtocolParser.ReadUInt64(stream);
              continue;
            case 16: 
              instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
              continue;
            case 24: 
              // A repeated key overwrites the earlier value, so the last occurrence wins.
              instance.Amount = (int)ProtocolParser.ReadUInt64(stream);
              continue;
        }
      }
      
      return instance;
    }

    public static RequestPremiumToolAreaPurchaseNetwork DeserializeLengthDelimited(System.IO.Stream stream, RequestPremiumToolAreaPurchaseNetwork instance) {
      // The prefix becomes an absolute end position, which needs a stream with Position; prefix 6
      // read at Position 0 leaves Position 1 and the end at 7.
      long length = ProtocolParser.ReadUInt32(stream);
      length += stream.Position;
      while (true)
      {
        if (stream.Position >= length)
        {
          // Stopping exactly on the end is normal; being past it means a field crossed the prefix
          // boundary, and that throws.
          if (stream.Position == length)
            break;
          else
            throw new ProtocolBufferException("Read past max limit");
        }
        
        int keyByte = stream.ReadByte();
        // Here a stream that ends before the promised length is an error, unlike in the unbounded
        // reader.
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
            case 8: 
              instance.ToolXmlId = (int)ProtocolParser.ReadUInt64(stream);
              continue;
            case 16: 
              instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
              continue;
            case 24: 
              instance.Amount = (int)ProtocolParser.ReadUInt64(stream);
              continue;
        }
      }
      
      return instance;
    }


    public static RequestPremiumToolAreaPurchaseNetwork DeserializeLength(System.IO.Stream stream, int length, RequestPremiumToolAreaPurchaseNetwork instance) {
      // Any prefix was read by the caller, so the limit is the current position plus the body
      // length passed in.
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
            case 8: 
              instance.ToolXmlId = (int)ProtocolParser.ReadUInt64(stream);
              continue;
            case 16: 
              instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
              continue;
            case 24: 
              instance.Amount = (int)ProtocolParser.ReadUInt64(stream);
              continue;
        }
      }
      
      return instance;
    }


    public byte[] ToBytes() {
      return SerializeToBytes(this);
    }

    public static void Serialize(System.IO.Stream stream, RequestPremiumToolAreaPurchaseNetwork instance) {
      var stack = ProtocolParser.Stack.Pop();
      // Fields go out in order 1, 2, 3 even when zero; values 1, 2, 3 give the six bytes 8, 1, 16,
      // 2, 24, 3.
      stream.WriteByte(8);
      // In the default unchecked context the cast to ulong sign-extends a negative int, so -1
      // takes ten varint bytes instead of one.
      ProtocolParser.WriteUInt64(stream, (ulong)instance.ToolXmlId);
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
      stream.WriteByte(24);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.Amount);
      ProtocolParser.Stack.Push(stack);
    }
    
    public static byte[] SerializeToBytes(RequestPremiumToolAreaPurchaseNetwork instance) {
      using (var ms = new System.IO.MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    
    public static void SerializeLengthDelimited(System.IO.Stream stream, RequestPremiumToolAreaPurchaseNetwork instance) {
      // The body is built first so its length is known before the prefix; the six-byte body above
      // gets prefix 6, seven bytes in all.
      var data = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)data.Length);
      stream.Write(data, 0, data.Length);
    }
  }
}
