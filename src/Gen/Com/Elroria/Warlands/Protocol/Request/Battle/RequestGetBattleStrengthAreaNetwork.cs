/*
 * Encodes and decodes a request carrying one integer, AreaId, as protobuf field 1 in varint form,
 * using the SilentOrbit protocol buffer helpers. Every byte-array and factory overload leads to
 * one of three stream readers. They run the same field loop and differ only in their stop
 * condition: end of stream, a varint length prefix read first, or a length passed in. Serialize
 * always emits the field, so the smallest output is two bytes. SerializeLengthDelimited puts that
 * output's length in front for DeserializeLengthDelimited to read back.
 */
namespace Gen.Com.Elroria.Warlands.Protocol.Request.Battle {
  [global::System.Serializable]
  public class RequestGetBattleStrengthAreaNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf {
    public RequestGetBattleStrengthAreaNetwork() {}
    
  /// <summary>
  /// Field 1 on the wire, key byte 8. It is written even when it is 0.
  /// </summary>
  public int AreaId
  {
    get;
    set;
  }

    /// <summary>
    /// Decodes into this existing object and returns it. With an empty buffer nothing changes.
    /// </summary>
    public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
      return Deserialize(buffer, this);
    }

    public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthAreaNetwork Deserialize(global::System.IO.Stream stream){
      var instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthAreaNetwork();
      Deserialize(stream, instance);
      return instance;
    }
    public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthAreaNetwork DeserializeLengthDelimited(global::System.IO.Stream stream){
      var instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthAreaNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthAreaNetwork DeserializeLength(global::System.IO.Stream stream, int length){
      var instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthAreaNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    /// <summary>
    /// Wraps the array in a MemoryStream that is disposed once reading ends.
    /// </summary>
    public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthAreaNetwork Deserialize(byte[] buffer) {
      var instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthAreaNetwork();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthAreaNetwork Deserialize(byte[] buffer, global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthAreaNetwork instance) {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthAreaNetwork Deserialize(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthAreaNetwork instance) {
      // Stops only at end of stream, so anything after the message in the same stream would be
      // read as further fields.
      while(true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
          
        // Only field 1 with varint wire type has the one-byte key 8. A field 1 arriving with
        // another wire type falls to the default branch and is skipped.
        switch(keyByte)
        {
          case 8: {
            // Narrows the 64-bit varint to int by keeping its low 32 bits. For example, a value of
            // 4294967297 (2^32 + 1) arrives as 1.
            instance.AreaId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          }
          default: {
            // Decodes the rest of a key that did not match, which may run over more bytes.
            var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            // A field number of 0 cannot occur in valid input, so parsing stops with an exception.
            if (key.Field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            // Unmatched fields are stepped over by wire type and discarded.
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      
      return instance;
    }

    public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthAreaNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthAreaNetwork instance) {
      // Reads the varint length written by SerializeLengthDelimited. The limit is an absolute
      // position, measured from just after the prefix.
      long length = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      long limit = length + stream.Position;
      while (true)
      {
        // Example: a prefix of 2 read when the position is 5 gives limit 7. After 08 2A the
        // position is 7 and the loop ends, whereas a varint running to position 8 would throw.
        if (stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          else
            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        var keyByte = stream.ReadByte();
        // Reaching end of stream before the limit means the data was cut short.
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch(keyByte)
        {
          case 8: {
            instance.AreaId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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

    public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthAreaNetwork DeserializeLength(global::System.IO.Stream stream, int length, global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthAreaNetwork instance) {
      // The limit is relative to wherever the stream currently sits, so the caller must have
      // positioned it at the first key. Length 0 ends at once, and a negative length throws on the
      // first check.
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
            instance.AreaId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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

    public static void Serialize(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthAreaNetwork instance) {
      // Borrows a scratch stream from the parser's shared stack. Pushing it back afterwards keeps
      // the stack balanced.
      var msField_tmp = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();

      // Key byte 8 comes first, then the varint, so AreaId 42 becomes 08 2A.
      stream.WriteByte(8);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);

      global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField_tmp);
    }

    public static byte[] SerializeToBytes(global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthAreaNetwork instance) {
      using (var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        // Returns only the bytes written, not the stream's spare capacity.
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthAreaNetwork instance) {
      // Serializing to an array first gives the exact byte count needed for the prefix.
      byte[] data = SerializeToBytes(instance);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
      stream.Write(data, 0, data.Length);
    }
  }
}
