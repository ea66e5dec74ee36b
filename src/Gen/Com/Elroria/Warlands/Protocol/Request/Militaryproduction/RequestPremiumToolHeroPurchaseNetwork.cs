/*
 * Converts a hero purchase request of three integers to and from protocol buffer bytes with
 * SilentOrbit ProtocolBuffers. ToolXmlId, HeroId and Amount are varint fields 1 to 3, whose
 * single-byte keys are 8, 16 and 24. The readers differ only in their stop rule (end of stream, a
 * varint length prefix, or a length handed in) and all feed the same switch that sets one property
 * per recognised key. Serialize emits all three fields in order, and the other writers add an
 * array or a length prefix around that output.
 */
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Militaryproduction {
  [System.SerializableAttribute()]
  public class RequestPremiumToolHeroPurchaseNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
    
    public RequestPremiumToolHeroPurchaseNetwork() {
    }
    
    /// <summary>
    /// Has no notion of being unset: 0 is both the default and a value Serialize writes explicitly.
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

    private int HeroId_;
    public int HeroId {
      get {
        return this.HeroId_;
      }
      set {
        this.HeroId_ = value;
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
    /// Decodes into the current object, so values not present in the buffer survive from before the
    /// call.
    /// </summary>
    public IProtoBuf ToObject(byte[] buffer) {
      return Deserialize(buffer, this);
    }

    public static RequestPremiumToolHeroPurchaseNetwork Deserialize(System.IO.Stream stream) {
      RequestPremiumToolHeroPurchaseNetwork instance = new RequestPremiumToolHeroPurchaseNetwork();
      Deserialize(stream, instance);
      return instance;
    }
    
    public static RequestPremiumToolHeroPurchaseNetwork DeserializeLengthDelimited(System.IO.Stream stream) {
      RequestPremiumToolHeroPurchaseNetwork instance = new RequestPremiumToolHeroPurchaseNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    
    public static RequestPremiumToolHeroPurchaseNetwork DeserializeLength(System.IO.Stream stream, int length) {
      RequestPremiumToolHeroPurchaseNetwork instance = new RequestPremiumToolHeroPurchaseNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }
    
    /// <summary>
    /// The whole array is treated as one message, ended by the end of the MemoryStream.
    /// </summary>
    public static RequestPremiumToolHeroPurchaseNetwork Deserialize(byte[] buffer) {
      RequestPremiumToolHeroPurchaseNetwork instance = new RequestPremiumToolHeroPurchaseNetwork();
      using (var ms = new System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    
    public static RequestPremiumToolHeroPurchaseNetwork Deserialize(byte[] buffer, RequestPremiumToolHeroPurchaseNetwork instance) {
      using (var ms = new System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    
    public static RequestPremiumToolHeroPurchaseNetwork Deserialize(System.IO.Stream stream, RequestPremiumToolHeroPurchaseNetwork instance) {
      while (true)
      {
        // Here -1 between fields is the normal finish, since this reader has no limit to compare
        // with.
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        switch (keyByte)
        {
          default:
            // Any byte other than 8, 16 or 24 arrives here, whether an unknown field or the first
            // byte of a longer key that ReadKey reads on; a field number of 0 cannot be valid and
            // throws.
            var key = ProtocolParser.ReadKey((byte)keyByte, stream);
            if (key.Field == 0)
              throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                
            // Skipping by wire type lets messages with extra fields still parse.
            ProtocolParser.SkipKey(stream, key);
            continue;
            case 8: 
              // ReadUInt64 returns 64 bits and the cast keeps the low 32; a value of 300 arrives
              // as the two bytes 172, 2.
              instance.ToolXmlId = (int)ProtocolParser.ReadUInt64(stream);
              continue;
            case 16: 
              instance.HeroId = (int)ProtocolParser.ReadUInt64(stream);
              continue;
            case 24: 
              // Each repeat of a key replaces the earlier value, so only the last is kept.
              instance.Amount = (int)ProtocolParser.ReadUInt64(stream);
              continue;
        }
      }
      
      return instance;
    }

    public static RequestPremiumToolHeroPurchaseNetwork DeserializeLengthDelimited(System.IO.Stream stream, RequestPremiumToolHeroPurchaseNetwork instance) {
      // The prefix is added to Position to get an absolute end, so the stream must be able to
      // report Position; prefix 7 read at Position 10 leaves Position 11 and the end at 18.
      long length = ProtocolParser.ReadUInt32(stream);
      length += stream.Position;
      while (true)
      {
        if (stream.Position >= length)
        {
          // Equality ends the message cleanly; any overshoot means a field ran past the declared
          // length.
          if (stream.Position == length)
            break;
          else
            throw new ProtocolBufferException("Read past max limit");
        }
        
        int keyByte = stream.ReadByte();
        // End of stream before the declared length throws, because the prefix promised more bytes.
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
              instance.HeroId = (int)ProtocolParser.ReadUInt64(stream);
              continue;
            case 24: 
              instance.Amount = (int)ProtocolParser.ReadUInt64(stream);
              continue;
        }
      }
      
      return instance;
    }


    public static RequestPremiumToolHeroPurchaseNetwork DeserializeLength(System.IO.Stream stream, int length, RequestPremiumToolHeroPurchaseNetwork instance) {
      // The length excludes any prefix, which the caller must already have read.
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
              instance.HeroId = (int)ProtocolParser.ReadUInt64(stream);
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

    public static void Serialize(System.IO.Stream stream, RequestPremiumToolHeroPurchaseNetwork instance) {
      var stack = ProtocolParser.Stack.Pop();
      // Every field is written, zero or not; ToolXmlId 300, HeroId 5 and Amount 1 give 8, 172, 2,
      // 16, 5, 24, 1, seven bytes.
      stream.WriteByte(8);
      // Negative ints sign-extend through the ulong cast in the default unchecked context, so they
      // always take ten varint bytes.
      ProtocolParser.WriteUInt64(stream, (ulong)instance.ToolXmlId);
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroId);
      stream.WriteByte(24);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.Amount);
      ProtocolParser.Stack.Push(stack);
    }
    
    public static byte[] SerializeToBytes(RequestPremiumToolHeroPurchaseNetwork instance) {
      using (var ms = new System.IO.MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    
    public static void SerializeLengthDelimited(System.IO.Stream stream, RequestPremiumToolHeroPurchaseNetwork instance) {
      // The body is serialized first so its length can lead; the seven-byte body above gets prefix
      // 7, eight bytes in all.
      var data = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)data.Length);
      stream.Write(data, 0, data.Length);
    }
  }
}
