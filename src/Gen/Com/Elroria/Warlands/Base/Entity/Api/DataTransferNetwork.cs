/*
 * Carries one transfer record between areas as a protocol buffer message with eight fields: six
 * integer varints, a repeated list of nested tuple messages, and a nested transfer-type message.
 * Serialize writes the fields in field-number order. It always emits the integers and emits the
 * nested parts only when non-null, each prefixed by its length, which is measured in a scratch
 * MemoryStream borrowed from ProtocolParser.Stack. The three readers share one tag switch and
 * differ only in where they stop. Each creates the list if missing and appends to it, so reading
 * into an existing instance adds list entries rather than replacing them.
 */
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Entity.Api {


[global::System.Serializable]
  public class DataTransferNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
    public DataTransferNetwork() {
    }

    public int TransferId { get; set; }

    public int TransferTimeDelta { get; set; }

    public int SourceAreaId { get; set; }

    public int TargetAreaId { get; set; }

    /// <summary>
    /// Null until a reader or caller sets it; Serialize writes nothing for a null list.
    /// </summary>
    public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork> TransferValues { get; set; }

    /// <summary>
    /// Nested message for field 6; it stays null when absent from the input and is then omitted on
    /// write.
    /// </summary>
    public Gen.Com.Elroria.Warlands.Base.Data.DataTransferTypeNetwork TransferType { get; set; }

    public int SkippingCosts { get; set; }

    public int ShippingCosts { get; set; }

    /// <summary>
    /// Reads into this object, so entries already in TransferValues stay and decoded ones are
    /// appended after them.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
    {
      return (SilentOrbit.ProtocolBuffers.IProtoBuf)DataTransferNetwork.Deserialize(buffer, this);
    }

    public static DataTransferNetwork Deserialize(Stream stream)
    {
      DataTransferNetwork instance = new DataTransferNetwork();
      DataTransferNetwork.Deserialize(stream, instance);
      return instance;
    }

    public static DataTransferNetwork DeserializeLengthDelimited(Stream stream)
    {
      DataTransferNetwork instance = new DataTransferNetwork();
      DataTransferNetwork.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static DataTransferNetwork DeserializeLength(Stream stream, int length)
    {
      DataTransferNetwork instance = new DataTransferNetwork();
      DataTransferNetwork.DeserializeLength(stream, length, instance);
      return instance;
    }

    public static DataTransferNetwork Deserialize(byte[] buffer)
    {
      DataTransferNetwork instance = new DataTransferNetwork();
      using (MemoryStream stream = new MemoryStream(buffer))
        DataTransferNetwork.Deserialize(stream, instance);
      return instance;
    }

    public static DataTransferNetwork Deserialize(byte[] buffer, DataTransferNetwork instance)
    {
      using (MemoryStream stream = new MemoryStream(buffer))
        DataTransferNetwork.Deserialize(stream, instance);
      return instance;
    }

    /// <summary>
    /// Consumes the stream to its end, so the stream must contain just this message.
    /// </summary>
    public static DataTransferNetwork Deserialize(Stream stream, DataTransferNetwork instance)
    {
      // Created before the loop so every tag 42 can Add without a null check; an existing list is
      // kept, not cleared.
      if(instance.TransferValues == null)
        instance.TransferValues = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork>();
      while(true)
      {
        int b = (int)stream.ReadByte();
        switch (b)
        {
          case -1:
            return instance;
          case 8:
            // Tags 8 to 64 step by 8 for varint fields 1 to 4, 7 and 8 (field times 8, wire type
            // 0). Casting the 64-bit varint to int keeps the low 32 bits, which restores
            // negatives: -1 is written as the ten-byte varint of ulong 18446744073709551615 and
            // reads back as -1.
            instance.TransferId = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.TransferTimeDelta = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.SourceAreaId = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.TargetAreaId = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 42:
            // Tag 42 is field 5 with wire type 2. Each occurrence is one length-prefixed tuple, so
            // three such entries give a list of three in stream order.
            instance.TransferValues.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 50:
            // Tag 50 is field 6 with wire type 2. A second occurrence merges into the object
            // already created, so its Value is overwritten rather than the object being replaced.
            if(instance.TransferType == null)
              instance.TransferType = Gen.Com.Elroria.Warlands.Base.Data.DataTransferTypeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Data.DataTransferTypeNetwork.DeserializeLengthDelimited(stream, instance.TransferType);
            continue;
          case 56:
            instance.SkippingCosts = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 64:
            instance.ShippingCosts = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            // Unknown fields are skipped; a key whose field number is 0 is not valid protocol
            // buffer data and stops the read.
            Key key = ProtocolParser.ReadKey((byte)b, stream);
            uint field = key.Field;
            if(field == 0)
              throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
    }

    public static DataTransferNetwork DeserializeLengthDelimited(Stream stream, DataTransferNetwork instance)
    {
      if (instance.TransferValues == null)
        instance.TransferValues = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork>();
      // The prefix gives the body length, and adding the current position turns it into the
      // absolute end: a prefix of 10 read up to position 20 means the body ends at 30.
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (true)
      {
        if (stream.Position >= limit)
        {
          // Landing exactly on the limit ends the message; a field that ran beyond it is reported
          // as an error.
          if (stream.Position == limit)
            return instance;
          throw new ProtocolBufferException("Read past max limit");
        }
        int num = stream.ReadByte();
        switch (num)
        {
          case -1:
            // Reaching end of stream before the limit means the declared length was longer than
            // the data.
            throw new EndOfStreamException();
          case 8:
            instance.TransferId = (int) ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.TransferTimeDelta = (int) ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.SourceAreaId = (int) ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.TargetAreaId = (int) ProtocolParser.ReadUInt64(stream);
            continue;
          case 42:
            instance.TransferValues.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 50:
            if (instance.TransferType == null)
            {
              instance.TransferType = Gen.Com.Elroria.Warlands.Base.Data.DataTransferTypeNetwork.DeserializeLengthDelimited(stream);
              continue;
            }
            Gen.Com.Elroria.Warlands.Base.Data.DataTransferTypeNetwork.DeserializeLengthDelimited(stream, instance.TransferType);
            continue;
          case 56:
            instance.SkippingCosts = (int) ProtocolParser.ReadUInt64(stream);
            continue;
          case 64:
            instance.ShippingCosts = (int) ProtocolParser.ReadUInt64(stream);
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

    public static DataTransferNetwork DeserializeLength(Stream stream, int length, DataTransferNetwork instance)
    {
      if (instance.TransferValues == null)
        instance.TransferValues = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork>();
      // The caller supplies the body length, for cases where the prefix was already consumed or is
      // kept elsewhere.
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
            instance.TransferId = (int) ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.TransferTimeDelta = (int) ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.SourceAreaId = (int) ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.TargetAreaId = (int) ProtocolParser.ReadUInt64(stream);
            continue;
          case 42:
            instance.TransferValues.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 50:
            if (instance.TransferType == null)
            {
              instance.TransferType = Gen.Com.Elroria.Warlands.Base.Data.DataTransferTypeNetwork.DeserializeLengthDelimited(stream);
              continue;
            }
            Gen.Com.Elroria.Warlands.Base.Data.DataTransferTypeNetwork.DeserializeLengthDelimited(stream, instance.TransferType);
            continue;
          case 56:
            instance.SkippingCosts = (int) ProtocolParser.ReadUInt64(stream);
            continue;
          case 64:
            instance.ShippingCosts = (int) ProtocolParser.ReadUInt64(stream);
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
      return DataTransferNetwork.SerializeToBytes(this);
    }

    public static void Serialize(Stream stream, DataTransferNetwork instance)
    {
      // Borrows a scratch stream for the nested messages and returns it at the end. The nested
      // DataTransferTypeNetwork.Serialize pops and pushes its own entry, so it does not use this
      // one while this method holds it.
      MemoryStream memoryStream = ProtocolParser.Stack.Pop();
      // The four integers are written unconditionally, so zero values still take two bytes each
      // and a reader always sees them.
      stream.WriteByte((byte)8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.TransferId);
      stream.WriteByte((byte)16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.TransferTimeDelta);
      stream.WriteByte((byte)24);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.SourceAreaId);
      stream.WriteByte((byte)32);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.TargetAreaId);
      if(instance.TransferValues != null)
      {
        foreach(Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork ii in instance.TransferValues)
        {
          stream.WriteByte(42);
          // Truncating clears the previous element's bytes, so the measured length covers only
          // this element.
          memoryStream.SetLength(0L);
          Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.Serialize(memoryStream, ii);
          uint tmpLen22 = (uint) memoryStream.Length;
          ProtocolParser.WriteUInt32(stream, tmpLen22);
          // GetBuffer returns the whole backing array, which can be longer than the data, so the
          // write is bounded by the measured length.
          stream.Write(memoryStream.GetBuffer(), 0, (int)tmpLen22);
        }
      }
      if(instance.TransferType != null)
      {
        // With Value TOOLS this emits the bytes 0x32 0x02 0x08 0x03: tag, length 2, then the
        // nested field.
        stream.WriteByte(50);
        memoryStream.SetLength(0L);
        Gen.Com.Elroria.Warlands.Base.Data.DataTransferTypeNetwork.Serialize(memoryStream, instance.TransferType);
        uint tmpLen23 = (uint) memoryStream.Length;
        ProtocolParser.WriteUInt32(stream, tmpLen23);
        stream.Write(memoryStream.GetBuffer(), 0, (int)tmpLen23);
      }
      // Fields 7 and 8 are written after the nested parts, so the output stays in ascending field
      // order.
      stream.WriteByte(56);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.SkippingCosts);
      stream.WriteByte(64);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.ShippingCosts);
      ProtocolParser.Stack.Push(memoryStream);
    }

    public static byte[] SerializeToBytes(DataTransferNetwork instance)
    {
      using (MemoryStream memoryStream = new MemoryStream())
      {
        DataTransferNetwork.Serialize(memoryStream, instance);
        return memoryStream.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, DataTransferNetwork instance)
    {
      // Serialized to an array first because the length prefix has to come before the body.
      byte[] tmp = DataTransferNetwork.SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)tmp.Length);
      stream.Write(tmp, 0, tmp.Length);
    }
  }
}
