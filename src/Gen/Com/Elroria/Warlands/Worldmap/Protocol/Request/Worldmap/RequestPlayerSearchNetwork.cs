/*
 * Converts a player search request, a name string and a world map number, to and from protocol
 * buffer bytes using SilentOrbit ProtocolBuffers. PlayerName is field 1 with wire type 2 (key byte
 * 10) and WorldMap is field 2 as a varint (key byte 16). All three readers run one switch that
 * overwrites a property per known key, stopping at end of stream, at a varint prefix's end, or at
 * a caller-given length. Serialize writes the name only when it is not null but always writes
 * WorldMap.
 */
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Worldmap.Protocol.Request.Worldmap {
  [System.SerializableAttribute()]
  public class RequestPlayerSearchNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
    
    public RequestPlayerSearchNetwork() {
    }
    
    /// <summary>
    /// Null means the name is left off the wire; an empty string is sent as a zero-length field.
    /// </summary>
    private string PlayerName_;
    public string PlayerName {
      get {
        return this.PlayerName_;
      }
      set {
        this.PlayerName_ = value;
      }
    }

    private int WorldMap_;
    public int WorldMap {
      get {
        return this.WorldMap_;
      }
      set {
        this.WorldMap_ = value;
      }
    }

    /// <summary>
    /// Fills this instance, so a buffer lacking a field keeps that property's earlier value.
    /// </summary>
    public IProtoBuf ToObject(byte[] buffer) {
      return Deserialize(buffer, this);
    }

    public static RequestPlayerSearchNetwork Deserialize(System.IO.Stream stream) {
      RequestPlayerSearchNetwork instance = new RequestPlayerSearchNetwork();
      Deserialize(stream, instance);
      return instance;
    }
    
    public static RequestPlayerSearchNetwork DeserializeLengthDelimited(System.IO.Stream stream) {
      RequestPlayerSearchNetwork instance = new RequestPlayerSearchNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    
    public static RequestPlayerSearchNetwork DeserializeLength(System.IO.Stream stream, int length) {
      RequestPlayerSearchNetwork instance = new RequestPlayerSearchNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }
    
    public static RequestPlayerSearchNetwork Deserialize(byte[] buffer) {
      RequestPlayerSearchNetwork instance = new RequestPlayerSearchNetwork();
      using (var ms = new System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    
    public static RequestPlayerSearchNetwork Deserialize(byte[] buffer, RequestPlayerSearchNetwork instance) {
      using (var ms = new System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    
    public static RequestPlayerSearchNetwork Deserialize(System.IO.Stream stream, RequestPlayerSearchNetwork instance) {
      while (true)
      {
        // End of stream between fields is the normal stop for this unbounded reader.
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        switch (keyByte)
        {
          default:
            // Bytes other than 10 and 16 reach this branch, including the first byte of a
            // multi-byte key that ReadKey finishes; field 0 is never valid and throws.
            var key = ProtocolParser.ReadKey((byte)keyByte, stream);
            if (key.Field == 0)
              throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                
            // Unknown fields are skipped by wire type so extra fields from a sender do not stop
            // parsing.
            ProtocolParser.SkipKey(stream, key);
            continue;
            case 10: 
              // ReadString consumes a length then that many bytes; a repeated field 1 overwrites
              // the earlier name.
              instance.PlayerName = ProtocolParser.ReadString(stream);
              continue;
            case 16: 
              // The 64-bit varint is cast to int, keeping its low 32 bits.
              instance.WorldMap = (int)ProtocolParser.ReadUInt64(stream);
              continue;
        }
      }
      
      return instance;
    }

    public static RequestPlayerSearchNetwork DeserializeLengthDelimited(System.IO.Stream stream, RequestPlayerSearchNetwork instance) {
      // The prefix plus the current Position gives an absolute end, so the stream must report
      // Position; prefix 6 read at Position 0 puts the end at 7.
      long length = ProtocolParser.ReadUInt32(stream);
      length += stream.Position;
      while (true)
      {
        if (stream.Position >= length)
        {
          // Stopping exactly at the end is normal; going past it means a field crossed the
          // declared length.
          if (stream.Position == length)
            break;
          else
            throw new ProtocolBufferException("Read past max limit");
        }
        
        int keyByte = stream.ReadByte();
        // A stream that ends before the declared length throws here, unlike in the unbounded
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
            case 10: 
              instance.PlayerName = ProtocolParser.ReadString(stream);
              continue;
            case 16: 
              instance.WorldMap = (int)ProtocolParser.ReadUInt64(stream);
              continue;
        }
      }
      
      return instance;
    }


    public static RequestPlayerSearchNetwork DeserializeLength(System.IO.Stream stream, int length, RequestPlayerSearchNetwork instance) {
      // The caller has already read any prefix, so the limit counts from the current position.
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
              instance.PlayerName = ProtocolParser.ReadString(stream);
              continue;
            case 16: 
              instance.WorldMap = (int)ProtocolParser.ReadUInt64(stream);
              continue;
        }
      }
      
      return instance;
    }


    public byte[] ToBytes() {
      return SerializeToBytes(this);
    }

    public static void Serialize(System.IO.Stream stream, RequestPlayerSearchNetwork instance) {
      var stack = ProtocolParser.Stack.Pop();
      // A null name is omitted, while an empty one still costs two bytes, key 10 and length 0.
      if (instance.PlayerName != null) {
        stream.WriteByte(10);
        // The name is UTF-8 encoded and written with its byte count first, as wire type 2 needs.
        ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.PlayerName));
      }
      
      // WorldMap goes out even when zero; name "ab" and WorldMap 3 give 10, 2, 97, 98, 16, 3.
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.WorldMap);
      ProtocolParser.Stack.Push(stack);
    }
    
    public static byte[] SerializeToBytes(RequestPlayerSearchNetwork instance) {
      using (var ms = new System.IO.MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    
    public static void SerializeLengthDelimited(System.IO.Stream stream, RequestPlayerSearchNetwork instance) {
      // The body is built first so its length can precede it; the six-byte body above gets prefix
      // 6, seven bytes in all.
      var data = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)data.Length);
      stream.Write(data, 0, data.Length);
    }
  }
}
