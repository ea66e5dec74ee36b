/*
 * Encodes an upgrade record of two integers, a level id and a finish time delta, as a protocol
 * buffer message with varint fields 1 and 2. Serialize always writes both fields. The readers scan
 * tag bytes, store fields 1 and 2 and skip any other field, stopping at end of stream, after a
 * length read from a varint prefix, or after a length given by the caller.
 */
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Protocol.Data.Military.Upgrade {


[global::System.Serializable]
  public class DataUnitLevelUpgradeNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
    public DataUnitLevelUpgradeNetwork() {
    }

    public int UnitLevelId { get; set; }

    public int FinishTimeDelta { get; set; }

    /// <summary>
    /// Deserializes into this object, so a field missing from the buffer keeps its old value.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
    {
      return (SilentOrbit.ProtocolBuffers.IProtoBuf)DataUnitLevelUpgradeNetwork.Deserialize(buffer, this);
    }

    public static DataUnitLevelUpgradeNetwork Deserialize(Stream stream)
    {
      DataUnitLevelUpgradeNetwork instance = new DataUnitLevelUpgradeNetwork();
      DataUnitLevelUpgradeNetwork.Deserialize(stream, instance);
      return instance;
    }

    public static DataUnitLevelUpgradeNetwork DeserializeLengthDelimited(Stream stream)
    {
      DataUnitLevelUpgradeNetwork instance = new DataUnitLevelUpgradeNetwork();
      DataUnitLevelUpgradeNetwork.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static DataUnitLevelUpgradeNetwork DeserializeLength(Stream stream, int length)
    {
      DataUnitLevelUpgradeNetwork instance = new DataUnitLevelUpgradeNetwork();
      DataUnitLevelUpgradeNetwork.DeserializeLength(stream, length, instance);
      return instance;
    }

    public static DataUnitLevelUpgradeNetwork Deserialize(byte[] buffer)
    {
      DataUnitLevelUpgradeNetwork instance = new DataUnitLevelUpgradeNetwork();
      using (MemoryStream stream = new MemoryStream(buffer))
        DataUnitLevelUpgradeNetwork.Deserialize(stream, instance);
      return instance;
    }

    public static DataUnitLevelUpgradeNetwork Deserialize(byte[] buffer, DataUnitLevelUpgradeNetwork instance)
    {
      using (MemoryStream stream = new MemoryStream(buffer))
        DataUnitLevelUpgradeNetwork.Deserialize(stream, instance);
      return instance;
    }

    /// <summary>
    /// Reads until ReadByte returns -1, so the stream must hold only this message; when a field
    /// repeats, the later value wins.
    /// </summary>
    public static DataUnitLevelUpgradeNetwork Deserialize(Stream stream, DataUnitLevelUpgradeNetwork instance)
    {
      while(true)
      {
        int b = (int)stream.ReadByte();
        switch (b)
        {
          case -1:
            return instance;
          case 8:
            // Tag 8 is field 1 and tag 16 is field 2, both wire type 0. The cast to int keeps the
            // low 32 bits of the varint, so a negative value that Serialize wrote as a
            // sign-extended 64-bit varint reads back unchanged.
            instance.UnitLevelId = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.FinishTimeDelta = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            // Other bytes begin a key that ReadKey completes. A field number of 0 is rejected; any
            // other field is skipped, so unrecognized fields do not stop the read.
            Key key = ProtocolParser.ReadKey((byte)b, stream);
            uint field = key.Field;
            if(field == 0)
              throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
    }

    public static DataUnitLevelUpgradeNetwork DeserializeLengthDelimited(Stream stream, DataUnitLevelUpgradeNetwork instance)
    {
      // The length prefix plus the position after it gives the absolute end. For 05 08 05 10 AC 02
      // read from position 0, the limit is 1+5=6, and both fields are read before Position reaches
      // 6.
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (true)
      {
        if (stream.Position >= limit)
        {
          if (stream.Position == limit)
            return instance;
          // Overshooting the limit means a varint ran past the declared length.
          throw new ProtocolBufferException("Read past max limit");
        }
        int num = stream.ReadByte();
        switch (num)
        {
          case -1:
            // Running out of data before the limit is an error here, unlike the unbounded reader.
            throw new EndOfStreamException();
          case 8:
            instance.UnitLevelId = (int) ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.FinishTimeDelta = (int) ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            Key key = ProtocolParser.ReadKey((byte) num, stream);
            uint field = key.Field;
            if (field == 0U)
              throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
    }

    public static DataUnitLevelUpgradeNetwork DeserializeLength(Stream stream, int length, DataUnitLevelUpgradeNetwork instance)
    {
      // The body length comes from the caller instead of from a prefix in the stream.
      long num1 = stream.Position + (long) length;
      while (true)
      {
        if (stream.Position >= num1)
        {
          if(stream.Position == num1)
            break;
          else
            throw new ProtocolBufferException("Read past max limit");
        }
        int num2 = stream.ReadByte();
        switch (num2)
        {
          case -1:
            throw new EndOfStreamException();
          case 8:
            instance.UnitLevelId = (int) ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.FinishTimeDelta = (int) ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            Key key = ProtocolParser.ReadKey((byte) num2, stream);
            uint field = key.Field;
            if (field == 0U)
              throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      return instance;
    }

    public byte[] ToBytes()
    {
      return DataUnitLevelUpgradeNetwork.SerializeToBytes(this);
    }

    public static void Serialize(Stream stream, DataUnitLevelUpgradeNetwork instance)
    {
      MemoryStream memoryStream = ProtocolParser.Stack.Pop();
      // Both fields are written even when zero. UnitLevelId 5 and FinishTimeDelta 300 give 08 05
      // 10 AC 02, five bytes, because 300 needs two varint bytes.
      stream.WriteByte((byte)8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.UnitLevelId);
      stream.WriteByte((byte)16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.FinishTimeDelta);
      ProtocolParser.Stack.Push(memoryStream);
    }

    public static byte[] SerializeToBytes(DataUnitLevelUpgradeNetwork instance)
    {
      using (MemoryStream memoryStream = new MemoryStream())
      {
        DataUnitLevelUpgradeNetwork.Serialize(memoryStream, instance);
        return memoryStream.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, DataUnitLevelUpgradeNetwork instance)
    {
      // Serializes to an array first so the length prefix can precede the body; the example above
      // becomes 05 08 05 10 AC 02.
      byte[] tmp = DataUnitLevelUpgradeNetwork.SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)tmp.Length);
      stream.Write(tmp, 0, tmp.Length);
    }
  }
}
