/*
 * Encodes and decodes an area's healing view (area id, count of free healing slots and a list of
 * slot records) in the protocol buffer wire format using the SilentOrbit ProtocolParser helpers.
 * Every Deserialize variant ends in one of three loops that read a key byte, dispatch on it, and
 * write into a caller-supplied or fresh instance. The three loops differ only in where they stop:
 * at end of stream, at a varint length prefix, or at a caller-given length. Serialize writes the
 * fields in field-number order and encodes each slot into a pooled scratch stream so its length
 * prefix can be written first.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area
{
  /// <summary>
  /// Message with three fields: 1 AreaId and 2 AvailableHealingSlots as varints, 3 HealingSlots as
  /// repeated embedded messages decoded by DataIMilitaryProductionSlotNetwork.
  /// </summary>
  [global::System.Serializable]
  public class DataIAreaHealingViewNetwork : IProtoBuf
  {
    public DataIAreaHealingViewNetwork()
    {
    }
    
    public int AreaId { get; set; }
    public int AvailableHealingSlots { get; set; }
    public List<global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork> HealingSlots { get; set; }
    /// <summary>
    /// Decodes into this object rather than a new one, so fields absent from the buffer keep their
    /// current values and decoded slots are appended to any slots already in HealingSlots.
    /// </summary>
    public IProtoBuf ToObject(byte[] buffer)
    {
      return Deserialize(buffer, this);
    }
    /// <summary>
    /// Reads until the stream returns end of data, so the stream must hold exactly one message; for
    /// a message embedded in a longer stream use the length-delimited or length variants.
    /// </summary>
    public static DataIAreaHealingViewNetwork Deserialize(Stream stream)
    {
      DataIAreaHealingViewNetwork instance = new DataIAreaHealingViewNetwork();
      Deserialize(stream, instance);
      return instance;
    }
    public static DataIAreaHealingViewNetwork DeserializeLengthDelimited(Stream stream)
    {
      DataIAreaHealingViewNetwork instance = new DataIAreaHealingViewNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    /// <summary>
    /// The caller gives the byte count of the message body, which must begin at the current
    /// Position; the stream must support Position.
    /// </summary>
    public static DataIAreaHealingViewNetwork DeserializeLength(Stream stream, int length)
    {
      DataIAreaHealingViewNetwork instance = new DataIAreaHealingViewNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }
    
    /// <summary>
    /// The using statement covers only the next statement, so the MemoryStream is disposed once
    /// decoding returns.
    /// </summary>
    public static DataIAreaHealingViewNetwork Deserialize(byte[] buffer)
    {
      DataIAreaHealingViewNetwork instance = new DataIAreaHealingViewNetwork();
      using (var ms = new MemoryStream(buffer))
      Deserialize(ms, instance);
      return instance;
    }
    public static DataIAreaHealingViewNetwork Deserialize(byte[] buffer, DataIAreaHealingViewNetwork instance)
    {
      using (var ms = new MemoryStream(buffer))
      Deserialize(ms, instance);
      return instance;
    }
    /// <summary>
    /// End of stream is the normal stop here, so a truncated message is not detected; it simply
    /// yields whatever fields were read.
    /// </summary>
    public static DataIAreaHealingViewNetwork Deserialize(Stream stream, DataIAreaHealingViewNetwork instance)
    {
      // A list is only created when null, so an existing list keeps its elements and new slots are
      // added after them.
      if(instance.HealingSlots == null)
        instance.HealingSlots = new List<global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork>();
      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        switch (keyByte)
        {
          // Key 8 is field 1 with wire type 0 (varint). Negative values survive the round trip:
          // Serialize writes -1 as the ulong 0xFFFFFFFFFFFFFFFF, and the cast back to int keeps
          // the low 32 bits, giving -1 again.
          case 8:
            instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.AvailableHealingSlots = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          // Key 26 is field 3 with wire type 2; each occurrence is one slot with its own length
          // prefix, and repeated occurrences append in stream order.
          case 26:
            instance.HealingSlots.Add(global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork.DeserializeLengthDelimited(stream));
            continue;
          // Keys that do not match one of the single-byte cases above are decoded fully here,
          // including multi-byte keys for high field numbers and known fields sent with an
          // unexpected wire type.
          default:
            Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
            switch (key.Field)
            {
              // Field number 0 is never valid in the format, so reaching it means the read
              // position is misaligned.
              case 0:
                throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            }
            // Unknown fields are skipped by wire type, so a message carrying extra fields still
            // decodes.
            ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      return instance;
    }
    public static DataIAreaHealingViewNetwork DeserializeLengthDelimited(Stream stream, DataIAreaHealingViewNetwork instance)
    {
      if(instance.HealingSlots == null)
        instance.HealingSlots = new List<global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork>();
      // The prefix is the body length in bytes; adding the current Position turns it into an
      // absolute end offset, e.g. prefix 12 read when Position becomes 40 gives limit 52.
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (true)
      {
        // A nested read that consumed past the limit means the declared length and the content
        // disagree, which is reported rather than ignored.
        if (stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          else
            throw new ProtocolBufferException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // Unlike the unbounded loop, running out of data before the limit is an error here.
        if (keyByte == -1)
          throw new EndOfStreamException();
        switch (keyByte)
        {
          case 8:
            instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.AvailableHealingSlots = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 26:
            instance.HealingSlots.Add(global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork.DeserializeLengthDelimited(stream));
            continue;
          default:
            Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
            switch (key.Field)
            {
              case 0:
                throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            }
            ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      return instance;
    }
    public static DataIAreaHealingViewNetwork DeserializeLength(Stream stream, int length, DataIAreaHealingViewNetwork instance)
    {
      if(instance.HealingSlots == null)
        instance.HealingSlots = new List<global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork>();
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
          throw new EndOfStreamException();
        switch (keyByte)
        {
          case 8:
            instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.AvailableHealingSlots = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 26:
            instance.HealingSlots.Add(global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork.DeserializeLengthDelimited(stream));
            continue;
          default:
            Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
            switch (key.Field)
            {
              case 0:
                throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            }
            ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      return instance;
    }
    public byte[] ToBytes()
    {
      return DataIAreaHealingViewNetwork.SerializeToBytes(this);
    }
    /// <summary>
    /// Both int fields are written even when zero; a null or empty HealingSlots writes nothing, and
    /// either one decodes back to an empty list.
    /// </summary>
    public static void Serialize(Stream stream, DataIAreaHealingViewNetwork instance)
    {
      // Takes a scratch MemoryStream from ProtocolParser's shared stack; it is pushed back at the
      // end so other Serialize calls can reuse it.
      var msField = ProtocolParser.Stack.Pop();
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.AvailableHealingSlots);
      if (instance.HealingSlots != null)
      {
        foreach(var i in instance.HealingSlots)
        {
          stream.WriteByte(26);
          // Resets the scratch stream so bytes from the previous slot are not included in this
          // slot's length or body.
          msField.SetLength(0);
          global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork.Serialize(msField, i);
          uint _size = (uint)msField.Length;
          ProtocolParser.WriteUInt32(stream, _size);
          // GetBuffer exposes the whole backing array, which can be larger than the data, so only
          // _size bytes are copied.
          stream.Write(msField.GetBuffer(), 0, (int)_size);
        }
      }
      ProtocolParser.Stack.Push(msField);
    }
    
    public static byte[] SerializeToBytes(DataIAreaHealingViewNetwork instance)
    {
      using (var ms = new MemoryStream())
      {
        DataIAreaHealingViewNetwork.Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    /// <summary>
    /// The message is first encoded fully to know its length, then written as varint length
    /// followed by the bytes, the form DeserializeLengthDelimited expects.
    /// </summary>
    public static void SerializeLengthDelimited(Stream stream, DataIAreaHealingViewNetwork instance)
    {
      byte[] buffer = DataIAreaHealingViewNetwork.SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
    
  }
  
}
