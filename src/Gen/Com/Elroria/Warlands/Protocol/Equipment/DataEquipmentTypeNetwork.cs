/*
 * Holds one value from a six-member enum, numbered 0 to 5, and reads or writes it as varint field
 * 1 of a protocol buffer message. Every stream and byte-array overload ends in one of three read
 * loops. One loop stops at the end of the stream, one at a varint length prefix, and one at a
 * length the caller gives. ToBytes and SerializeToBytes produce the bare message, while
 * SerializeLengthDelimited puts in front the length that DeserializeLengthDelimited reads.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::SilentOrbit.ProtocolBuffers;
namespace Gen.Com.Elroria.Warlands.Protocol.Equipment {
  [global::System.Serializable]
  public class DataEquipmentTypeNetwork : pb::IProtoBuf {
    public DataEquipmentTypeNetwork() {}
    /// <summary>
    /// Field 1. It defaults to HELMET, the 0 member. It is not reset before decoding, so input
    /// without field 1 keeps the earlier value.
    /// </summary>
    public DataEquipmentTypeNetwork.DataEquipmentTypeType Value { get; set; }
    public enum DataEquipmentTypeType
    {
            HELMET = 0,
            AMULET = 1,
            ARMOR = 2,
            GLOVES = 3,
            WEAPON = 4,
            BOOTS = 5,
    }
    
    /// <summary>
    /// Fills this instance from the bytes rather than returning a new one.
    /// </summary>
    public pb::IProtoBuf ToObject(byte[] buffer) {
      return Deserialize(buffer, this);
    }

    public static DataEquipmentTypeNetwork Deserialize(global::System.IO.Stream stream) {
      var instance = new DataEquipmentTypeNetwork();
      Deserialize(stream, instance);
      return instance;
    }

    public static DataEquipmentTypeNetwork DeserializeLengthDelimited(global::System.IO.Stream stream) {
      var instance = new DataEquipmentTypeNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static DataEquipmentTypeNetwork DeserializeLength(global::System.IO.Stream stream, int length) {
      var instance = new DataEquipmentTypeNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static DataEquipmentTypeNetwork Deserialize(byte[] buffer) {
      var instance = new DataEquipmentTypeNetwork();
      using(var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static DataEquipmentTypeNetwork Deserialize(byte[] buffer, DataEquipmentTypeNetwork instance) {
      using(var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// This loop ends only when ReadByte returns -1, so it consumes everything left in the stream.
    /// </summary>
    public static DataEquipmentTypeNetwork Deserialize(global::System.IO.Stream stream, DataEquipmentTypeNetwork instance) {
      while(true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        switch(keyByte)
        {
          default:
            pb::Key key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            uint fieldNumber = key.Field;
            // A zero field number cannot be valid, so decoding stops with an exception instead of
            // skipping bytes of unknown meaning.
            if (fieldNumber == 0)
              throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            pb::ProtocolParser.SkipKey(stream, key);
            continue;
          // The single byte 8 is field 1 with wire type 0 (varint). Keys that need more bytes, or
          // have other numbers, are decoded and skipped in default.
          case 8:
            // Any varint is accepted as is. A wire value of 9 leaves Value holding 9, which is not
            // one of the named members.
            instance.Value = (global::Gen.Com.Elroria.Warlands.Protocol.Equipment.DataEquipmentTypeNetwork.DataEquipmentTypeType) pb::ProtocolParser.ReadUInt64(stream);
            continue;
        }
      }
      return instance;
    }

    public static DataEquipmentTypeNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, DataEquipmentTypeNetwork instance) {
      // The prefix is turned into an absolute end. For example, a prefix of 2 read with the stream
      // at position 40 gives a limit of 42. The stream must support Position.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while(stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        // Running out of bytes inside the stated length means the message is truncated, so this
        // throws.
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
            instance.Value = (global::Gen.Com.Elroria.Warlands.Protocol.Equipment.DataEquipmentTypeNetwork.DataEquipmentTypeType) pb::ProtocolParser.ReadUInt64(stream);
            continue;
        }
      }
      // Throws when the last field ended beyond the stated length, instead of accepting bytes that
      // belong to the following data.
      if (stream.Position != limit)
        throw new pb::ProtocolBufferException("Read past max limit");
      return instance;
    }

    public static DataEquipmentTypeNetwork DeserializeLength(global::System.IO.Stream stream, int length, DataEquipmentTypeNetwork instance) {
      // No prefix is read here; the caller states how many bytes belong to the message.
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
            instance.Value = (global::Gen.Com.Elroria.Warlands.Protocol.Equipment.DataEquipmentTypeNetwork.DataEquipmentTypeType) pb::ProtocolParser.ReadUInt64(stream);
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

    public static void Serialize(global::System.IO.Stream stream, DataEquipmentTypeNetwork instance) {
      var msField = pb::ProtocolParser.Stack.Pop();
      // The key and value are written even for HELMET, so the output always has at least two
      // bytes. BOOTS encodes as 8, 5.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Value);
      pb::ProtocolParser.Stack.Push(msField);
    }

    public static byte[] SerializeToBytes(DataEquipmentTypeNetwork instance)
    {
      using (var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(global::System.IO.Stream stream, DataEquipmentTypeNetwork instance)
    {
      byte[] buffer = SerializeToBytes(instance);
      // Writes the varint byte count that DeserializeLengthDelimited expects. BOOTS goes out as 2,
      // 8, 5.
      pb::ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }

  }

}

#endregion
