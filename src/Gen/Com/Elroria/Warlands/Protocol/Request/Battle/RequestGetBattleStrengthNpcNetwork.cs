/*
 * Encodes and decodes a request holding an integer NpcId as protobuf field 1 and an optional
 * nested EntityType message as field 2, using the SilentOrbit protocol buffer helpers. Three
 * stream readers share one field loop and differ only in where they stop: end of stream, a varint
 * length prefix, or a caller-given length. The byte-array and factory overloads all lead to them.
 * The nested message is read by its own DeserializeLengthDelimited. It is written into a scratch
 * stream borrowed from the parser's shared stack so that its length can be prefixed. NpcId is
 * always written, EntityType only when it is non-null.
 */
namespace Gen.Com.Elroria.Warlands.Protocol.Request.Battle {
  [global::System.Serializable]
  public class RequestGetBattleStrengthNpcNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf {
    public RequestGetBattleStrengthNpcNetwork() {}
    
  /// <summary>
  /// Field 1, key byte 8, always written by Serialize.
  /// </summary>
  public int NpcId
  {
    get;
    set;
  }

  /// <summary>
  /// Field 2 with wire type 2, key byte 18. Null means absent, and Serialize then omits it.
  /// </summary>
  public global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork EntityType
  {
    get;
    set;
  }

    /// <summary>
    /// Decodes into this object and returns it. Fields the buffer lacks keep their current values,
    /// including a non-null EntityType.
    /// </summary>
    public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
      return Deserialize(buffer, this);
    }

    public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthNpcNetwork Deserialize(global::System.IO.Stream stream){
      var instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthNpcNetwork();
      Deserialize(stream, instance);
      return instance;
    }
    public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthNpcNetwork DeserializeLengthDelimited(global::System.IO.Stream stream){
      var instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthNpcNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthNpcNetwork DeserializeLength(global::System.IO.Stream stream, int length){
      var instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthNpcNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    /// <summary>
    /// The MemoryStream covers the whole array and is disposed after reading.
    /// </summary>
    public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthNpcNetwork Deserialize(byte[] buffer) {
      var instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthNpcNetwork();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthNpcNetwork Deserialize(byte[] buffer, global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthNpcNetwork instance) {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthNpcNetwork Deserialize(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthNpcNetwork instance) {
      // Reads keys until ReadByte returns -1. An empty stream leaves both fields as they were.
      while(true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
          
        switch(keyByte)
        {
          case 8: {
            // The 64-bit varint is narrowed to int by keeping the low 32 bits, so a sign-extended
            // negative id reads back correctly.
            instance.NpcId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          }
          // Key 18 is field 2 with length-delimited wire type. The nested reader consumes its own
          // length prefix and stops at that boundary, so this loop resumes at the next key.
          case 18: {
            // A null field gets a new object, while an existing one is merged into. A second
            // occurrence of field 2 therefore merges into the first rather than replacing it.
            if (instance.EntityType == null)
              instance.EntityType = global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.EntityType);
            continue;
          }
          default: {
            // Completes a key that may span more bytes than the one already consumed.
            var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            // Field number 0 is invalid in protobuf, so it is treated as corrupt input.
            if (key.Field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            // Unknown fields are skipped according to their wire type.
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      
      return instance;
    }

    public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthNpcNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthNpcNetwork instance) {
      // Reads the varint byte count into a long so that the limit cannot overflow. The stream must
      // report Position.
      long length = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      long limit = length + stream.Position;
      while (true)
      {
        // Finishing exactly on the limit is success, while passing it means the last field,
        // possibly the nested message, ran across the declared length.
        if (stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          else
            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        var keyByte = stream.ReadByte();
        // End of stream before the limit means the data was cut short.
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch(keyByte)
        {
          case 8: {
            instance.NpcId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          }
          case 18: {
            if (instance.EntityType == null)
              instance.EntityType = global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.EntityType);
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

    public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthNpcNetwork DeserializeLength(global::System.IO.Stream stream, int length, global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthNpcNetwork instance) {
      // The limit counts from the current position. Length 0 returns at once, and a negative
      // length throws on the first check.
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
            instance.NpcId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          }
          case 18: {
            if (instance.EntityType == null)
              instance.EntityType = global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.EntityType);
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

    public static void Serialize(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthNpcNetwork instance) {
      // The borrowed scratch stream holds the nested message so that its length is known before it
      // is copied out. It is pushed back at the end.
      var msField_tmp = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();

      stream.WriteByte(8);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.NpcId);
      // When EntityType is null no key 18 is written, so a fresh decoder leaves its EntityType
      // null.
      if (instance.EntityType != null)
      {
        stream.WriteByte(18);
        // Clears the scratch stream, which may still hold bytes from an earlier use.
        msField_tmp.SetLength(0);
        global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.Serialize(msField_tmp, instance.EntityType);
        // With a nested encoding of 3 bytes, the output for this field is 12 03 followed by those
        // 3 bytes.
        uint length = (uint)msField_tmp.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
        // GetBuffer returns the whole backing array, which can be longer than the content, so only
        // length bytes are copied.
        stream.Write(msField_tmp.GetBuffer(), 0, (int)length);
      }

      global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField_tmp);
    }

    public static byte[] SerializeToBytes(global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthNpcNetwork instance) {
      using (var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        // ToArray returns only the written bytes.
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthNpcNetwork instance) {
      // The message is serialized first so that the prefix carries its exact byte count.
      byte[] data = SerializeToBytes(instance);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
      stream.Write(data, 0, data.Length);
    }
  }
}
