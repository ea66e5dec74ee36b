/*
 * Encodes and decodes a request carrying one integer, HeroId, as protobuf field 1 in varint form,
 * using the SilentOrbit protocol buffer helpers. Three stream readers share one field loop and
 * differ only in where they stop: at end of stream, after a varint length prefix's worth of bytes,
 * or after a caller-given length. The byte-array and factory overloads all lead to them. Serialize
 * always writes the field, and SerializeLengthDelimited prefixes the result with its length so
 * that DeserializeLengthDelimited can read it back from a shared stream.
 */
namespace Gen.Com.Elroria.Warlands.Protocol.Request.Battle {
  [global::System.Serializable]
  public class RequestGetBattleStrengthHeroNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf {
    public RequestGetBattleStrengthHeroNetwork() {}
    
  /// <summary>
  /// Field 1, key byte 8. Serialize emits it even when it is 0.
  /// </summary>
  public int HeroId
  {
    get;
    set;
  }

    /// <summary>
    /// Fills this object from the buffer and returns it. HeroId keeps its value if the buffer lacks
    /// field 1.
    /// </summary>
    public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
      return Deserialize(buffer, this);
    }

    public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthHeroNetwork Deserialize(global::System.IO.Stream stream){
      var instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthHeroNetwork();
      Deserialize(stream, instance);
      return instance;
    }
    public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthHeroNetwork DeserializeLengthDelimited(global::System.IO.Stream stream){
      var instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthHeroNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthHeroNetwork DeserializeLength(global::System.IO.Stream stream, int length){
      var instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthHeroNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    /// <summary>
    /// The temporary MemoryStream covers the whole array and is disposed after reading.
    /// </summary>
    public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthHeroNetwork Deserialize(byte[] buffer) {
      var instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthHeroNetwork();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthHeroNetwork Deserialize(byte[] buffer, global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthHeroNetwork instance) {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthHeroNetwork Deserialize(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthHeroNetwork instance) {
      // Unbounded loop that ends when ReadByte returns -1. An empty stream leaves HeroId
      // untouched.
      while(true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
          
        // Field 1 with varint wire type is the only one-byte key handled directly. All other
        // values go to the default branch.
        switch(keyByte)
        {
          case 8: {
            // The 64-bit varint is cut to its low 32 bits. A HeroId of -1, written sign-extended,
            // reads back as -1.
            instance.HeroId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          }
          default: {
            // Completes a key that may need more bytes than the one already read.
            var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            // A field number of 0 is invalid in protobuf and points to corrupt or misaligned
            // input.
            if (key.Field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            // Unknown fields are skipped by wire type, so input with extra fields still parses.
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      
      return instance;
    }

    public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthHeroNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthHeroNetwork instance) {
      // Reads the varint byte count into a long, so the limit sum cannot overflow. The stream must
      // support Position.
      long length = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      long limit = length + stream.Position;
      while (true)
      {
        // Ending exactly on the limit is success, while passing it means a field ran across the
        // declared length. Example: prefix 3 at position 0 gives limit 3, and 08 AC 02 ends at 3.
        if (stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          else
            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        var keyByte = stream.ReadByte();
        // Here, end of stream before the limit is an error rather than a normal finish.
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch(keyByte)
        {
          case 8: {
            instance.HeroId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          }
          default: {
            var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            if (key.Field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      
      return instance;
    }

    public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthHeroNetwork DeserializeLength(global::System.IO.Stream stream, int length, global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthHeroNetwork instance) {
      // The caller's length counts from the current position. Length 0 returns the instance
      // unchanged, and a negative length throws on the first check.
      long limit = stream.Position + length;
      while (true)
      {
        if (stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          else
            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        var keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch(keyByte)
        {
          case 8: {
            instance.HeroId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          }
          default: {
            var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            if (key.Field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      
      return instance;
    }

    public byte[] ToBytes() {
      return SerializeToBytes(this);
    }

    public static void Serialize(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthHeroNetwork instance) {
      // Takes a scratch stream from the parser's shared stack and pushes it back at the end so the
      // stack stays balanced.
      var msField_tmp = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();

      // The field is always written. HeroId 300 encodes as 08 AC 02, since 300 needs two varint
      // bytes.
      stream.WriteByte(8);
      // A negative HeroId is sign-extended by the ulong cast and takes ten varint bytes.
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroId);

      global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField_tmp);
    }

    public static byte[] SerializeToBytes(global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthHeroNetwork instance) {
      using (var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        // Copies only the written bytes out of the MemoryStream.
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthHeroNetwork instance) {
      // Serializing first gives the exact length for the prefix.
      byte[] data = SerializeToBytes(instance);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
      stream.Write(data, 0, data.Length);
    }
  }
}
