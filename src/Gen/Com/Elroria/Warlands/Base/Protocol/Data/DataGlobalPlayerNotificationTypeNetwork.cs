/*
 * Holds a single enum value and converts it to and from the protocol buffer wire format with the
 * SilentOrbit library, using field 1 as a varint. The byte-array and stream entry points all lead
 * to one of three read loops. These loops differ only in where the message stops: at the end of
 * the stream, at a varint length prefix, or at a length the caller gives. Serialize writes the one
 * key and value that those loops look for. SerializeLengthDelimited adds the prefix that
 * DeserializeLengthDelimited reads, so the two must be used as a pair.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::SilentOrbit.ProtocolBuffers;
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Data {
  [global::System.Serializable]
  public class DataGlobalPlayerNotificationTypeNetwork : pb::IProtoBuf {
    public DataGlobalPlayerNotificationTypeNetwork() {}
    /// <summary>
    /// Field 1 on the wire. A new instance starts at SHUTDOWN_IN_N_MINUTES because that member is
    /// 0. A decoded message without field 1 leaves whatever value the instance already had.
    /// </summary>
    public DataGlobalPlayerNotificationTypeNetwork.DataGlobalPlayerNotificationTypeType Value { get; set; }
    public enum DataGlobalPlayerNotificationTypeType
    {
            SHUTDOWN_IN_N_MINUTES = 0,
            MAINTENANCE = 1,
    }
    
    /// <summary>
    /// Decodes into this existing object instead of creating a new one, so any field missing from
    /// the buffer keeps its current value.
    /// </summary>
    public pb::IProtoBuf ToObject(byte[] buffer) {
      return Deserialize(buffer, this);
    }

    public static DataGlobalPlayerNotificationTypeNetwork Deserialize(global::System.IO.Stream stream) {
      var instance = new DataGlobalPlayerNotificationTypeNetwork();
      Deserialize(stream, instance);
      return instance;
    }

    public static DataGlobalPlayerNotificationTypeNetwork DeserializeLengthDelimited(global::System.IO.Stream stream) {
      var instance = new DataGlobalPlayerNotificationTypeNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static DataGlobalPlayerNotificationTypeNetwork DeserializeLength(global::System.IO.Stream stream, int length) {
      var instance = new DataGlobalPlayerNotificationTypeNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static DataGlobalPlayerNotificationTypeNetwork Deserialize(byte[] buffer) {
      var instance = new DataGlobalPlayerNotificationTypeNetwork();
      using(var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static DataGlobalPlayerNotificationTypeNetwork Deserialize(byte[] buffer, DataGlobalPlayerNotificationTypeNetwork instance) {
      using(var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Reads keys until ReadByte reports the end of the stream, so the message is taken to fill the
    /// rest of the stream. When the message sits inside a larger stream, use one of the
    /// length-limited readers.
    /// </summary>
    public static DataGlobalPlayerNotificationTypeNetwork Deserialize(global::System.IO.Stream stream, DataGlobalPlayerNotificationTypeNetwork instance) {
      while(true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        // Case 8 is key field 1 shifted left by 3, with wire type 0 (varint), and it fits in one
        // byte. Any other first byte goes to default, where ReadKey decodes the full key, reading
        // more bytes if the key needs them.
        switch(keyByte)
        {
          default:
            pb::Key key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            uint fieldNumber = key.Field;
            // Field number 0 is not valid in protocol buffers, so seeing it means the reader has
            // lost its place. Unknown but valid fields are skipped, so messages that carry extra
            // fields still decode.
            if (fieldNumber == 0)
              throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            pb::ProtocolParser.SkipKey(stream, key);
            continue;
          case 8:
            // The varint is cast straight to the enum with no range check. A wire value of 5
            // becomes enum value 5 rather than causing an error.
            instance.Value = (global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataGlobalPlayerNotificationTypeNetwork.DataGlobalPlayerNotificationTypeType) pb::ProtocolParser.ReadUInt64(stream);
            continue;
        }
      }
      return instance;
    }

    public static DataGlobalPlayerNotificationTypeNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, DataGlobalPlayerNotificationTypeNetwork instance) {
      // The varint prefix becomes an absolute end position. For example, if the stream is at
      // position 10 after the prefix and the prefix is 2, the limit is 12. This needs a stream
      // that supports Position.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while(stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        // Running out of bytes before reaching the limit means the message is cut short, so this
        // throws instead of returning a partial value.
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch(keyByte)
        {
          default:
            pb::Key key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            uint fieldNumber = key.Field;
            if (fieldNumber == 0)
              throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            pb::ProtocolParser.SkipKey(stream, key);
            continue;
          case 8:
            instance.Value = (global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataGlobalPlayerNotificationTypeNetwork.DataGlobalPlayerNotificationTypeType) pb::ProtocolParser.ReadUInt64(stream);
            continue;
        }
      }
      // A field that crosses the limit leaves Position beyond it. That case is rejected rather
      // than quietly eating bytes that belong to whatever follows.
      if (stream.Position != limit)
        throw new pb::ProtocolBufferException("Read past max limit");
      return instance;
    }

    public static DataGlobalPlayerNotificationTypeNetwork DeserializeLength(global::System.IO.Stream stream, int length, DataGlobalPlayerNotificationTypeNetwork instance) {
      // Same bounded loop as DeserializeLengthDelimited, but the caller supplies the length, so no
      // prefix is read.
      long limit = stream.Position + length;
      while(stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch(keyByte)
        {
          default:
            pb::Key key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            uint fieldNumber = key.Field;
            if (fieldNumber == 0)
              throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            pb::ProtocolParser.SkipKey(stream, key);
            continue;
          case 8:
            instance.Value = (global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataGlobalPlayerNotificationTypeNetwork.DataGlobalPlayerNotificationTypeType) pb::ProtocolParser.ReadUInt64(stream);
            continue;
        }
      }
      if (stream.Position != limit)
        throw new pb::ProtocolBufferException("Read past max limit");
      return instance;
    }

    public byte[] ToBytes()
    {
      return SerializeToBytes(this);
    }

    public static void Serialize(global::System.IO.Stream stream, DataGlobalPlayerNotificationTypeNetwork instance) {
      var msField = pb::ProtocolParser.Stack.Pop();
      // The value is written even when it is 0, so the output is never empty. MAINTENANCE encodes
      // as the bytes 8, 1.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Value);
      pb::ProtocolParser.Stack.Push(msField);
    }

    public static byte[] SerializeToBytes(DataGlobalPlayerNotificationTypeNetwork instance)
    {
      using (var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(global::System.IO.Stream stream, DataGlobalPlayerNotificationTypeNetwork instance)
    {
      byte[] buffer = SerializeToBytes(instance);
      // The byte count goes out as a varint, which is the form DeserializeLengthDelimited reads.
      // For example, the encoding 8, 1 is sent as 2, 8, 1.
      pb::ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }

  }

}

#endregion
