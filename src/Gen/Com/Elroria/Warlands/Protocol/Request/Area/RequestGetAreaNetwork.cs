/*
 * Encodes and decodes a request carrying two integers, AreaId as protobuf field 1 and MapId as
 * field 2, both as varints, using the SilentOrbit protocol buffer helpers. There are three stream
 * readers. They share one field loop and differ only in where they stop: at end of stream, at a
 * varint length prefix read first, or at a length the caller passes in. Every byte-array and
 * factory overload leads to one of them. Serialize always writes both fields, and
 * SerializeLengthDelimited adds the length prefix that DeserializeLengthDelimited consumes. The
 * readers fill an existing instance, so fields absent from the input keep their prior values.
 */
namespace Gen.Com.Elroria.Warlands.Protocol.Request.Area {
  [global::System.Serializable]
  public class RequestGetAreaNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf {
    public RequestGetAreaNetwork() {}
    
  /// <summary>
  /// Protobuf field 1 with key byte 8, which is field number 1 shifted left three bits with wire
  /// type 0 (varint).
  /// </summary>
  public int AreaId
  {
    get;
    set;
  }

  /// <summary>
  /// Field 2 with key byte 16. Like AreaId, it is written even when it is 0.
  /// </summary>
  public int MapId
  {
    get;
    set;
  }

    /// <summary>
    /// Decodes into this object rather than a fresh one and returns it, so a field missing from the
    /// buffer keeps its current value.
    /// </summary>
    public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
      return Deserialize(buffer, this);
    }

    /// <summary>
    /// Reads until the stream ends, so the stream must hold exactly one message and nothing after
    /// it.
    /// </summary>
    public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestGetAreaNetwork Deserialize(global::System.IO.Stream stream){
      var instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestGetAreaNetwork();
      Deserialize(stream, instance);
      return instance;
    }
    public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestGetAreaNetwork DeserializeLengthDelimited(global::System.IO.Stream stream){
      var instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestGetAreaNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestGetAreaNetwork DeserializeLength(global::System.IO.Stream stream, int length){
      var instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestGetAreaNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    /// <summary>
    /// The MemoryStream wraps the whole array and is disposed once reading ends, so every byte of
    /// the array is taken as message content.
    /// </summary>
    public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestGetAreaNetwork Deserialize(byte[] buffer) {
      var instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestGetAreaNetwork();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestGetAreaNetwork Deserialize(byte[] buffer, global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestGetAreaNetwork instance) {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// This reader has no length bound. An empty stream returns the instance with both fields
    /// untouched.
    /// </summary>
    public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestGetAreaNetwork Deserialize(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestGetAreaNetwork instance) {
      while(true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
          
        // Keys for fields 1 and 2 with varint wire type fit in one byte, so the single byte read
        // is matched directly. Any other value may be the first byte of a longer key.
        switch(keyByte)
        {
          case 8: {
            // The varint is read as 64 bits and narrowed to int, keeping the low 32 bits. A
            // negative id that was written sign-extended, such as -1 as 0xFFFFFFFFFFFFFFFF,
            // therefore comes back as -1.
            instance.AreaId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          }
          case 16: {
            // A repeated key simply overwrites, so the last occurrence of field 2 wins.
            instance.MapId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          }
          default: {
            // ReadKey finishes decoding a key that may span several bytes, starting from the byte
            // already consumed.
            var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            // Field number 0 is never valid in protobuf, so it signals corrupt or misaligned
            // input.
            if (key.Field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            // Fields not known here are stepped over according to their wire type, so input
            // carrying extra fields still parses.
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      
      return instance;
    }

    public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestGetAreaNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestGetAreaNetwork instance) {
      // The prefix is a varint read as uint and held in a long, so adding the stream position
      // cannot overflow. The stream must report Position.
      long length = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      long limit = length + stream.Position;
      while (true)
      {
        // Ending exactly on the limit is a clean finish, while overshooting means the last field
        // crossed the declared length. Example: prefix 4 read at position 10 gives limit 14; after
        // 08 03 10 05 the position is 14 and the loop breaks.
        if (stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          else
            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        var keyByte = stream.ReadByte();
        // Unlike the unbounded reader, running out of bytes before the limit is an error here.
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch(keyByte)
        {
          case 8: {
            instance.AreaId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          }
          case 16: {
            instance.MapId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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

    public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestGetAreaNetwork DeserializeLength(global::System.IO.Stream stream, int length, global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestGetAreaNetwork instance) {
      // The caller supplies the byte count, measured from the current position. A length of 0
      // returns the instance unchanged, and a negative length puts the limit behind the position,
      // so the first check throws.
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
          case 16: {
            instance.MapId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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

    public static void Serialize(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestGetAreaNetwork instance) {
      // Takes a scratch stream from the parser's shared stack and pushes it back at the end,
      // keeping the stack balanced for other serializers.
      var msField_tmp = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();

      // Both fields are written unconditionally, so AreaId 3 and MapId 5 encode as the four bytes
      // 08 03 10 05.
      stream.WriteByte(8);
      // Casting a negative int to ulong sign-extends it, which makes the varint ten bytes long.
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);

      stream.WriteByte(16);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.MapId);

      global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField_tmp);
    }

    public static byte[] SerializeToBytes(global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestGetAreaNetwork instance) {
      using (var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        // ToArray copies only the bytes written, not the MemoryStream's spare capacity.
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestGetAreaNetwork instance) {
      // The message is serialized to an array first so that its byte count is known before the
      // length prefix is written.
      byte[] data = SerializeToBytes(instance);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
      stream.Write(data, 0, data.Length);
    }
  }
}
