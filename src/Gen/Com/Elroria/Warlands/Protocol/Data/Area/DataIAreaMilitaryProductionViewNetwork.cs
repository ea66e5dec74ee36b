/*
 * Encodes and decodes an area's military production view in the protocol buffer wire format: three
 * counts of free slots and three lists of slot records, one each for recruiting, tool production
 * and healing. Decoding goes through three loops that dispatch on the key byte and stop at end of
 * stream, at a varint length prefix, or at a caller-given length. All list fields share one slot
 * message type and differ only in field number, so the key byte alone decides which list a decoded
 * slot joins. Serialization emits fields 1 to 6 in order, staging each slot in a pooled scratch
 * stream to obtain its length prefix.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Protocol.Data.Area
{
  /// <summary>
  /// Field layout: 1 AvailableRecruitingSlots, 2 AvailableToolProductionSlots, 3
  /// AvailableHealingSlots as varints; 4 RecruitingSlots, 5 ToolProductionSlots, 6 HealingSlots as
  /// repeated embedded slot messages.
  /// </summary>
  [global::System.Serializable]
  public class DataIAreaMilitaryProductionViewNetwork : IProtoBuf
  {
    public DataIAreaMilitaryProductionViewNetwork()
    {
    }
    
    public int AvailableRecruitingSlots { get; set; }
    public int AvailableToolProductionSlots { get; set; }
    public int AvailableHealingSlots { get; set; }
    public List<global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork> RecruitingSlots { get; set; }
    public List<global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork> ToolProductionSlots { get; set; }
    public List<global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork> HealingSlots { get; set; }
    /// <summary>
    /// Merges the buffer into this instance: counts present in the buffer overwrite the current
    /// ones, others stay, and slots are appended to the existing lists.
    /// </summary>
    public IProtoBuf ToObject(byte[] buffer)
    {
      return Deserialize(buffer, this);
    }
    public static DataIAreaMilitaryProductionViewNetwork Deserialize(Stream stream)
    {
      DataIAreaMilitaryProductionViewNetwork instance = new DataIAreaMilitaryProductionViewNetwork();
      Deserialize(stream, instance);
      return instance;
    }
    /// <summary>
    /// Expects a varint byte length before the body and leaves the stream positioned right after
    /// the message, so several messages can be read back to back.
    /// </summary>
    public static DataIAreaMilitaryProductionViewNetwork DeserializeLengthDelimited(Stream stream)
    {
      DataIAreaMilitaryProductionViewNetwork instance = new DataIAreaMilitaryProductionViewNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    /// <summary>
    /// Stops after exactly length bytes counted from the current Position; a nested slot that
    /// overruns that end causes an exception instead of a silent overread.
    /// </summary>
    public static DataIAreaMilitaryProductionViewNetwork DeserializeLength(Stream stream, int length)
    {
      DataIAreaMilitaryProductionViewNetwork instance = new DataIAreaMilitaryProductionViewNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }
    
    public static DataIAreaMilitaryProductionViewNetwork Deserialize(byte[] buffer)
    {
      DataIAreaMilitaryProductionViewNetwork instance = new DataIAreaMilitaryProductionViewNetwork();
      using (var ms = new MemoryStream(buffer))
      Deserialize(ms, instance);
      return instance;
    }
    /// <summary>
    /// Reuses the given instance, so calling this twice on the same object accumulates slots from
    /// both buffers.
    /// </summary>
    public static DataIAreaMilitaryProductionViewNetwork Deserialize(byte[] buffer, DataIAreaMilitaryProductionViewNetwork instance)
    {
      using (var ms = new MemoryStream(buffer))
      Deserialize(ms, instance);
      return instance;
    }
    /// <summary>
    /// Consumes the stream to its end; any bytes after the message would be parsed as more fields
    /// of it.
    /// </summary>
    public static DataIAreaMilitaryProductionViewNetwork Deserialize(Stream stream, DataIAreaMilitaryProductionViewNetwork instance)
    {
      // All three lists are created up front so the decoded object never has null lists, even when
      // the message has no slot entries.
      if(instance.RecruitingSlots == null)
        instance.RecruitingSlots = new List<global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork>();
      if(instance.ToolProductionSlots == null)
        instance.ToolProductionSlots = new List<global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork>();
      if(instance.HealingSlots == null)
        instance.HealingSlots = new List<global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork>();
      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        switch (keyByte)
        {
          // Key 8 is field 1 varint; the 64-bit value is truncated to int, so only its low 32 bits
          // are kept.
          case 8:
            instance.AvailableRecruitingSlots = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.AvailableToolProductionSlots = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          // Key 24 is field 3 with wire type 0, i.e. a plain count, whereas healing slot records
          // arrive under key 50.
          case 24:
            instance.AvailableHealingSlots = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          // Keys 34, 42 and 50 are fields 4, 5 and 6 with wire type 2; each carries one
          // length-prefixed slot, and fields may arrive in any order or interleaved, each slot
          // landing in the list chosen by its key.
          case 34:
            instance.RecruitingSlots.Add(global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 42:
            instance.ToolProductionSlots.Add(global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 50:
            instance.HealingSlots.Add(global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork.DeserializeLengthDelimited(stream));
            continue;
          // Anything else, including a list field sent with the wrong wire type, is decoded as a
          // general key and then rejected or skipped.
          default:
            Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
            switch (key.Field)
            {
              // A field number of 0 cannot occur in valid data and indicates the reader is no
              // longer at a key boundary.
              case 0:
                throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            }
            // Skipping by wire type lets data with fields this class does not know still decode,
            // with those fields dropped.
            ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      return instance;
    }
    public static DataIAreaMilitaryProductionViewNetwork DeserializeLengthDelimited(Stream stream, DataIAreaMilitaryProductionViewNetwork instance)
    {
      if(instance.RecruitingSlots == null)
        instance.RecruitingSlots = new List<global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork>();
      if(instance.ToolProductionSlots == null)
        instance.ToolProductionSlots = new List<global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork>();
      if(instance.HealingSlots == null)
        instance.HealingSlots = new List<global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork>();
      // The varint prefix gives the body size; after adding Position the loop compares against an
      // absolute offset, e.g. prefix 30 read ending at Position 5 gives limit 35.
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (true)
      {
        // Position exactly at the limit is the normal end; beyond it means a nested slot read more
        // bytes than this message declared.
        if (stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          else
            throw new ProtocolBufferException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // Data ending before the limit means the declared length was larger than what the stream
        // holds.
        if (keyByte == -1)
          throw new EndOfStreamException();
        switch (keyByte)
        {
          case 8:
            instance.AvailableRecruitingSlots = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.AvailableToolProductionSlots = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.AvailableHealingSlots = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 34:
            instance.RecruitingSlots.Add(global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 42:
            instance.ToolProductionSlots.Add(global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 50:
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
    public static DataIAreaMilitaryProductionViewNetwork DeserializeLength(Stream stream, int length, DataIAreaMilitaryProductionViewNetwork instance)
    {
      if(instance.RecruitingSlots == null)
        instance.RecruitingSlots = new List<global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork>();
      if(instance.ToolProductionSlots == null)
        instance.ToolProductionSlots = new List<global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork>();
      if(instance.HealingSlots == null)
        instance.HealingSlots = new List<global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork>();
      // Requires a stream with Position support; the loop checks Position against this limit
      // before each key.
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
            instance.AvailableRecruitingSlots = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.AvailableToolProductionSlots = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.AvailableHealingSlots = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 34:
            instance.RecruitingSlots.Add(global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 42:
            instance.ToolProductionSlots.Add(global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 50:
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
    /// <summary>
    /// Produces the unprefixed encoding, which Deserialize(byte[]) or ToObject can read back.
    /// </summary>
    public byte[] ToBytes()
    {
      return DataIAreaMilitaryProductionViewNetwork.SerializeToBytes(this);
    }
    /// <summary>
    /// The three counts are always written, zero included; lists are written in the order 4, 5, 6,
    /// each keeping element order, and null lists are treated like empty ones.
    /// </summary>
    public static void Serialize(Stream stream, DataIAreaMilitaryProductionViewNetwork instance)
    {
      // One scratch stream from ProtocolParser's shared stack serves all three lists and is
      // returned to the stack once every slot is written.
      var msField = ProtocolParser.Stack.Pop();
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.AvailableRecruitingSlots);
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.AvailableToolProductionSlots);
      stream.WriteByte(24);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.AvailableHealingSlots);
      if (instance.RecruitingSlots != null)
      {
        foreach(var i in instance.RecruitingSlots)
        {
          // The key byte is written to the output before the slot is encoded, since the scratch
          // stream only holds the slot body.
          stream.WriteByte(34);
          // Clearing the scratch stream before each slot keeps the length prefix equal to this
          // slot's own encoding.
          msField.SetLength(0);
          global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork.Serialize(msField, i);
          // The length must be known before the body can be written, which is why each slot is
          // staged in the scratch stream rather than serialized straight to the output.
          uint _size = (uint)msField.Length;
          ProtocolParser.WriteUInt32(stream, _size);
          // Only the used part of the backing array is copied; the array returned by GetBuffer may
          // have spare capacity past _size.
          stream.Write(msField.GetBuffer(), 0, (int)_size);
        }
      }
      if (instance.ToolProductionSlots != null)
      {
        foreach(var i in instance.ToolProductionSlots)
        {
          stream.WriteByte(42);
          msField.SetLength(0);
          global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork.Serialize(msField, i);
          uint _size = (uint)msField.Length;
          ProtocolParser.WriteUInt32(stream, _size);
          stream.Write(msField.GetBuffer(), 0, (int)_size);
        }
      }
      if (instance.HealingSlots != null)
      {
        foreach(var i in instance.HealingSlots)
        {
          stream.WriteByte(50);
          msField.SetLength(0);
          global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork.Serialize(msField, i);
          uint _size = (uint)msField.Length;
          ProtocolParser.WriteUInt32(stream, _size);
          stream.Write(msField.GetBuffer(), 0, (int)_size);
        }
      }
      // Returning the scratch stream lets later Serialize calls reuse it instead of allocating a
      // new one.
      ProtocolParser.Stack.Push(msField);
    }
    
    /// <summary>
    /// Encodes into a fresh MemoryStream and returns a copy trimmed to the written length.
    /// </summary>
    public static byte[] SerializeToBytes(DataIAreaMilitaryProductionViewNetwork instance)
    {
      using (var ms = new MemoryStream())
      {
        DataIAreaMilitaryProductionViewNetwork.Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    /// <summary>
    /// Writes the body length as a varint and then the body, matching what
    /// DeserializeLengthDelimited reads; the body is built in full first because its size is needed
    /// before writing.
    /// </summary>
    public static void SerializeLengthDelimited(Stream stream, DataIAreaMilitaryProductionViewNetwork instance)
    {
      byte[] buffer = DataIAreaMilitaryProductionViewNetwork.SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
    
  }
  
}
