/*
 * Wraps a single enum value as a protocol buffer message so it can be written and read on its own
 * or nested inside another message. Every write emits field 1 as tag byte 8 followed by the enum's
 * integer as a varint. Every reader scans tag bytes, stores field 1 and skips any other field. The
 * static Deserialize overloads differ only in where reading stops: at end of stream, after a
 * length read from a varint prefix, or after a length given by the caller.
 */
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Data {


[global::System.Serializable]
  public class DataTransferTypeNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
    public DataTransferTypeNetwork() {}

    /// <summary>
    /// Members travel as their integer values, so renumbering them changes what already serialized
    /// data decodes to.
    /// </summary>
    public enum DataTransferTypeType
    {

      RESOURCES = 0,

      SOLDIERS_AND_TOOLS = 1,

      SOLDIERS = 2,

      TOOLS = 3
    }


    public Gen.Com.Elroria.Warlands.Base.Data.DataTransferTypeNetwork.DataTransferTypeType Value { get; set; }

    /// <summary>
    /// Fills this object rather than a new one, so a field absent from the buffer keeps its current
    /// value.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
    {
      return (SilentOrbit.ProtocolBuffers.IProtoBuf)DataTransferTypeNetwork.Deserialize(buffer, this);
    }

    public static DataTransferTypeNetwork Deserialize(Stream stream)
    {
      DataTransferTypeNetwork instance = new DataTransferTypeNetwork();
      DataTransferTypeNetwork.Deserialize(stream, instance);
      return instance;
    }

    public static DataTransferTypeNetwork DeserializeLengthDelimited(Stream stream)
    {
      DataTransferTypeNetwork instance = new DataTransferTypeNetwork();
      DataTransferTypeNetwork.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static DataTransferTypeNetwork DeserializeLength(Stream stream, int length)
    {
      DataTransferTypeNetwork instance = new DataTransferTypeNetwork();
      DataTransferTypeNetwork.DeserializeLength(stream, length, instance);
      return instance;
    }

    public static DataTransferTypeNetwork Deserialize(byte[] buffer)
    {
      DataTransferTypeNetwork instance = new DataTransferTypeNetwork();
      using (MemoryStream stream = new MemoryStream(buffer))
        DataTransferTypeNetwork.Deserialize(stream, instance);
      return instance;
    }

    public static DataTransferTypeNetwork Deserialize(byte[] buffer, DataTransferTypeNetwork instance)
    {
      using (MemoryStream stream = new MemoryStream(buffer))
        DataTransferTypeNetwork.Deserialize(stream, instance);
      return instance;
    }

    /// <summary>
    /// Reads until ReadByte returns -1, so the stream must hold exactly this one message; bytes of
    /// a following message would be read as fields of this one. If field 1 repeats, the last value
    /// wins.
    /// </summary>
    public static DataTransferTypeNetwork Deserialize(Stream stream, DataTransferTypeNetwork instance)
    {
      while(true)
      {
        int b = (int)stream.ReadByte();
        switch (b)
        {
          case -1:
            return instance;
          case 8:
            // Tag 8 is field 1 with wire type 0 (varint). The cast keeps the low 32 bits and does
            // not check that the number names a member, so a varint of 7 yields an unnamed value
            // 7.
            instance.Value = (Gen.Com.Elroria.Warlands.Base.Data.DataTransferTypeNetwork.DataTransferTypeType)((int)ProtocolParser.ReadUInt64(stream));
            continue;
          default:
            // Any other byte starts a key that may span more bytes; ReadKey completes it and
            // SkipKey steps over its value, so unrecognized fields do not stop the read.
            Key key = ProtocolParser.ReadKey((byte)b, stream);
            uint field = key.Field;
            if(field == 0)
              throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
    }

    public static DataTransferTypeNetwork DeserializeLengthDelimited(Stream stream, DataTransferTypeNetwork instance)
    {
      // The limit is absolute. With a prefix of 2 read up to position 5, the message ends at 7,
      // and the bytes 08 03 bring Position exactly to 7 and set Value to TOOLS. The stream must
      // support reading Position.
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (true)
      {
        if (stream.Position >= limit)
        {
          // Landing past the limit means a field ran over the declared length, and this is
          // reported instead of accepted.
          if (stream.Position == limit)
            return instance;
          throw new ProtocolBufferException("Read past max limit");
        }
        int num = stream.ReadByte();
        switch (num)
        {
          case -1:
            // Inside a length-bounded message, running out of bytes is an error, unlike the
            // unbounded Deserialize where -1 is the normal end.
            throw new EndOfStreamException();
          case 8:
            instance.Value = (DataTransferTypeType) ProtocolParser.ReadUInt64(stream);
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

    public static DataTransferTypeNetwork DeserializeLength(Stream stream, int length, DataTransferTypeNetwork instance)
    {
      // Works like the length-delimited reader, except the body length comes from the caller
      // rather than from a prefix in the stream.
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
            instance.Value = (DataTransferTypeType) ProtocolParser.ReadUInt64(stream);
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
      return DataTransferTypeNetwork.SerializeToBytes(this);
    }

    public static void Serialize(Stream stream, DataTransferTypeNetwork instance)
    {
      MemoryStream memoryStream = ProtocolParser.Stack.Pop();
      // Field 1 is always written, even for RESOURCES (0), so the smallest output is 08 00, two
      // bytes.
      stream.WriteByte((byte)8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.Value);
      ProtocolParser.Stack.Push(memoryStream);
    }

    public static byte[] SerializeToBytes(DataTransferTypeNetwork instance)
    {
      using (MemoryStream memoryStream = new MemoryStream())
      {
        DataTransferTypeNetwork.Serialize(memoryStream, instance);
        return memoryStream.ToArray();
      }
    }

    /// <summary>
    /// Serializes to a temporary array first because the length prefix must be known before the
    /// body is written; TOOLS gives 02 08 03.
    /// </summary>
    public static void SerializeLengthDelimited(Stream stream, DataTransferTypeNetwork instance)
    {
      byte[] tmp = DataTransferTypeNetwork.SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)tmp.Length);
      stream.Write(tmp, 0, tmp.Length);
    }
  }
}
