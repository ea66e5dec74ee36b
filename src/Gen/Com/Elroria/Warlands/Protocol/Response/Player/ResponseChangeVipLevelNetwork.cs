/*
 * Holds the reply to a VIP level change (a status, a list of entity updates and the new level id)
 * and converts it to and from the protocol buffer wire format. Three read loops share the same
 * field handling and differ only in their stop rule: end of stream, a varint length prefix read
 * first, or a length the caller passes in. The other Deserialize overloads wrap these loops,
 * either with a new instance or with a MemoryStream over a byte array. Serialize writes fields 1
 * and 2 only when present but always writes field 3, and the byte-array and length-prefixed
 * writers call it.
 */
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using SilentOrbit.ProtocolBuffers;
using System;
using System.Collections.Generic;
using System.IO;

namespace Gen.Com.Elroria.Warlands.Protocol.Response.Player
{
  [Serializable]
  public class ResponseChangeVipLevelNetwork : IProtoBuf
  {
    /// <summary>
    /// Field 1. Decoding into an instance that already holds one merges the incoming message into
    /// it.
    /// </summary>
    public DataStatusCodeNetwork StatusCode { get; set; }
    /// <summary>
    /// Field 2, one entry per occurrence on the wire. Readers create the list if it is null and
    /// append to it, so decoding the same bytes twice into one instance doubles the items.
    /// </summary>
    public List<DataEntityUpdateNetwork> EntityUpdates { get; set; }

    /// <summary>
    /// Field 3, a varint. It is always serialized, so 0 is written as two bytes (key 24, then value
    /// 0) rather than omitted.
    /// </summary>
    public int VipLevelId { get; set; }

    /// <summary>
    /// Decodes into this object itself and returns it, so values already set here survive unless
    /// the buffer overwrites them.
    /// </summary>
    public IProtoBuf ToObject(byte[] buffer) => (IProtoBuf) ResponseChangeVipLevelNetwork.Deserialize(buffer, this);

    public static ResponseChangeVipLevelNetwork Deserialize(Stream stream)
    {
      ResponseChangeVipLevelNetwork instance = new ResponseChangeVipLevelNetwork();
      ResponseChangeVipLevelNetwork.Deserialize(stream, instance);
      return instance;
    }

    public static ResponseChangeVipLevelNetwork DeserializeLengthDelimited(Stream stream)
    {
      ResponseChangeVipLevelNetwork instance = new ResponseChangeVipLevelNetwork();
      ResponseChangeVipLevelNetwork.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static ResponseChangeVipLevelNetwork DeserializeLength(Stream stream, int length)
    {
      ResponseChangeVipLevelNetwork instance = new ResponseChangeVipLevelNetwork();
      ResponseChangeVipLevelNetwork.DeserializeLength(stream, length, instance);
      return instance;
    }

    /// <summary>
    /// The MemoryStream is disposed after reading, and the returned instance keeps no reference to
    /// it.
    /// </summary>
    public static ResponseChangeVipLevelNetwork Deserialize(byte[] buffer)
    {
      ResponseChangeVipLevelNetwork instance = new ResponseChangeVipLevelNetwork();
      using (MemoryStream memoryStream = new MemoryStream(buffer))
        ResponseChangeVipLevelNetwork.Deserialize((Stream) memoryStream, instance);
      return instance;
    }

    public static ResponseChangeVipLevelNetwork Deserialize(byte[] buffer, ResponseChangeVipLevelNetwork instance)
    {
      using (MemoryStream memoryStream = new MemoryStream(buffer))
        ResponseChangeVipLevelNetwork.Deserialize((Stream) memoryStream, instance);
      return instance;
    }

    /// <summary>
    /// Unbounded loop: every byte up to the end of the stream is taken as part of this message.
    /// </summary>
    public static ResponseChangeVipLevelNetwork Deserialize(Stream stream, ResponseChangeVipLevelNetwork instance)
    {
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
      while (true)
      {
        int num = stream.ReadByte();
        if (num != -1)
        {
          switch (num)
          {
            case 10:
              if (instance.StatusCode == null)
              {
                instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                continue;
              }
              DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
              continue;
            case 18:
              instance.EntityUpdates.Add(DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
              continue;
            // Key 24 is (3 << 3) | 0, field 3 as a varint. Reading 64 bits and casting to int
            // keeps the low 32 bits, which undoes the sign extension on write. For example, -1
            // goes out as 2^64 - 1 and truncates back to -1.
            case 24:
              instance.VipLevelId = (int) ProtocolParser.ReadUInt64(stream);
              continue;
            default:
              // Bytes not matched as single-byte keys above are read as whole keys and skipped.
              // Field 3 sent with a different wire type ends up here too.
              Key key = ProtocolParser.ReadKey((byte) num, stream);
              switch (key.Field)
              {
                case 0:
                  throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                default:
                  ProtocolParser.SkipKey(stream, key);
                  continue;
              }
          }
        }
        else
          break;
      }
      return instance;
    }

    public static ResponseChangeVipLevelNetwork DeserializeLengthDelimited(
      Stream stream,
      ResponseChangeVipLevelNetwork instance)
    {
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
      // The prefix is read before Position is taken. For example, a two-byte prefix holding 300
      // read from position 10 sets the limit at 12 + 300 = 312.
      long num = (long) ProtocolParser.ReadUInt32(stream) + stream.Position;
      while (true)
      {
        if (stream.Position >= num)
        {
          // Landing exactly on the limit ends the message. Overshooting means a nested length ran
          // past this message's bounds.
          if (stream.Position == num)
            break;
          throw new ProtocolBufferException("Read past max limit");
        }
        int num2 = stream.ReadByte();
        // Reaching end of stream inside a bounded message means the message was cut short.
        if (num2 == -1)
          throw new EndOfStreamException();
        switch (num2)
        {
          case 10:
            if (instance.StatusCode == null)
            {
              instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
              continue;
            }
            DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            instance.EntityUpdates.Add(DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 24:
            instance.VipLevelId = (int) ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            Key key = ProtocolParser.ReadKey((byte) num2, stream);
            switch (key.Field)
            {
              case 0:
                throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
              default:
                ProtocolParser.SkipKey(stream, key);
                continue;
            }
        }
      }
      return instance;
    }

    public static ResponseChangeVipLevelNetwork DeserializeLength(
      Stream stream,
      int length,
      ResponseChangeVipLevelNetwork instance)
    {
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
      // Like the length-prefixed reader, but the caller supplies the byte count and the stream
      // must already be positioned at the first key.
      long num = stream.Position + (long) length;
      while (true)
      {
        if (stream.Position >= num)
        {
          if (stream.Position == num)
            break;
          throw new ProtocolBufferException("Read past max limit");
        }
        int num2 = stream.ReadByte();
        if (num2 == -1)
          throw new EndOfStreamException();
        switch (num2)
        {
          case 10:
            if (instance.StatusCode == null)
            {
              instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
              continue;
            }
            DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            instance.EntityUpdates.Add(DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 24:
            instance.VipLevelId = (int) ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            Key key = ProtocolParser.ReadKey((byte) num2, stream);
            switch (key.Field)
            {
              case 0:
                throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
              default:
                ProtocolParser.SkipKey(stream, key);
                continue;
            }
        }
      }
      return instance;
    }

    public byte[] ToBytes() => ResponseChangeVipLevelNetwork.SerializeToBytes(this);

    public static void Serialize(Stream stream, ResponseChangeVipLevelNetwork instance)
    {
      // Borrowed scratch buffer for nested messages, pushed back to the shared pool at the end of
      // the method.
      MemoryStream element = ProtocolParser.Stack.Pop();
      if (instance.StatusCode != null)
      {
        stream.WriteByte((byte) 10);
        element.SetLength(0L);
        DataStatusCodeNetwork.Serialize((Stream) element, instance.StatusCode);
        uint length = (uint) element.Length;
        ProtocolParser.WriteUInt32(stream, length);
        // Only the first length bytes of the backing array are valid, because the array may hold
        // leftover capacity from earlier use.
        stream.Write(element.GetBuffer(), 0, (int) length);
      }
      if (instance.EntityUpdates != null)
      {
        foreach (DataEntityUpdateNetwork entityUpdate in instance.EntityUpdates)
        {
          stream.WriteByte((byte) 18);
          // Cleared for each item so that each entity update's length covers only its own bytes.
          element.SetLength(0L);
          DataEntityUpdateNetwork.Serialize((Stream) element, entityUpdate);
          uint length = (uint) element.Length;
          ProtocolParser.WriteUInt32(stream, length);
          stream.Write(element.GetBuffer(), 0, (int) length);
        }
      }
      stream.WriteByte((byte) 24);
      // Casting a negative int to ulong sign-extends it, so negative ids take the full ten-byte
      // varint, while non-negative ids encode at their usual size.
      ProtocolParser.WriteUInt64(stream, (ulong) instance.VipLevelId);
      ProtocolParser.Stack.Push(element);
    }

    public static byte[] SerializeToBytes(ResponseChangeVipLevelNetwork instance)
    {
      using (MemoryStream memoryStream = new MemoryStream())
      {
        ResponseChangeVipLevelNetwork.Serialize((Stream) memoryStream, instance);
        // ToArray copies only the written bytes, unlike GetBuffer.
        return memoryStream.ToArray();
      }
    }

    public static void SerializeLengthDelimited(
      Stream stream,
      ResponseChangeVipLevelNetwork instance)
    {
      // The whole message is built first so that its length can be written as the prefix.
      byte[] bytes = ResponseChangeVipLevelNetwork.SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint) bytes.Length);
      stream.Write(bytes, 0, bytes.Length);
    }
  }
}
