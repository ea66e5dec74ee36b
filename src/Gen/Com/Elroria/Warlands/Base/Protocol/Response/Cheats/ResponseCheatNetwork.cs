/*
 * Holds the reply to a cheat command and converts it to and from the protocol buffer wire format,
 * using the SilentOrbit ProtocolParser helpers. The static Deserialize overloads either create an
 * instance or fill a given one. They all end in one of three read loops, which share the same
 * field handling and differ only in where they stop: end of stream, a varint length prefix, or a
 * length the caller gives. Serialize writes the four properties as fields 1 to 4 and skips any
 * that are null. It borrows a scratch MemoryStream from the shared ProtocolParser.Stack to measure
 * nested messages, and SerializeToBytes and SerializeLengthDelimited build on it.
 */
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using SilentOrbit.ProtocolBuffers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Cheats
{
  [Serializable]
  public class ResponseCheatNetwork : IProtoBuf
  {
    /// <summary>
    /// Field 1, a nested message. When decoding into an instance that already has one, the incoming
    /// data is merged into the existing object rather than replacing it.
    /// </summary>
    public DataStatusCodeNetwork StatusCode { get; set; }

    /// <summary>
    /// Field 2, repeated. Each occurrence on the wire appends one item, and the read loops create
    /// the list if it is null, so a reused instance keeps its earlier items.
    /// </summary>
    public List<DataEntityUpdateNetwork> EntityUpdates { get; set; }

    /// <summary>
    /// Field 3, a UTF-8 string. Null means absent and is not written, and a later occurrence on the
    /// wire overwrites an earlier one.
    /// </summary>
    public string Message { get; set; }

    /// <summary>
    /// Field 4, a UTF-8 string with the same null and overwrite rules as Message.
    /// </summary>
    public string CheatCommand { get; set; }

    /// <summary>
    /// Decodes into this instance rather than a new one, so existing values are merged or
    /// overwritten as described on the properties, and returns it.
    /// </summary>
    public IProtoBuf ToObject(byte[] buffer) => (IProtoBuf) ResponseCheatNetwork.Deserialize(buffer, this);

    public static ResponseCheatNetwork Deserialize(Stream stream)
    {
      ResponseCheatNetwork instance = new ResponseCheatNetwork();
      ResponseCheatNetwork.Deserialize(stream, instance);
      return instance;
    }

    public static ResponseCheatNetwork DeserializeLengthDelimited(Stream stream)
    {
      ResponseCheatNetwork instance = new ResponseCheatNetwork();
      ResponseCheatNetwork.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static ResponseCheatNetwork DeserializeLength(Stream stream, int length)
    {
      ResponseCheatNetwork instance = new ResponseCheatNetwork();
      ResponseCheatNetwork.DeserializeLength(stream, length, instance);
      return instance;
    }

    public static ResponseCheatNetwork Deserialize(byte[] buffer)
    {
      ResponseCheatNetwork instance = new ResponseCheatNetwork();
      using (MemoryStream memoryStream = new MemoryStream(buffer))
        ResponseCheatNetwork.Deserialize((Stream) memoryStream, instance);
      return instance;
    }

    public static ResponseCheatNetwork Deserialize(byte[] buffer, ResponseCheatNetwork instance)
    {
      using (MemoryStream memoryStream = new MemoryStream(buffer))
        ResponseCheatNetwork.Deserialize((Stream) memoryStream, instance);
      return instance;
    }

    /// <summary>
    /// Reads tag bytes until ReadByte reports end of stream, so it consumes the whole rest of the
    /// stream as a single message.
    /// </summary>
    public static ResponseCheatNetwork Deserialize(Stream stream, ResponseCheatNetwork instance)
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
            // Each case byte is a complete one-byte protobuf key, (field << 3) | wire type. For
            // example, 10 = (1 << 3) | 2 is a length-delimited field 1, and 18, 26 and 34 are
            // fields 2, 3 and 4 the same way.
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
            case 26:
              instance.Message = ProtocolParser.ReadString(stream);
              continue;
            case 34:
              instance.CheatCommand = ProtocolParser.ReadString(stream);
              continue;
            default:
              // Any other first byte is decoded as a full key and the field is skipped. This
              // covers unknown fields and known field numbers sent with another wire type. Field 0
              // never occurs in valid data and aborts the read.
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

    public static ResponseCheatNetwork DeserializeLengthDelimited(
      Stream stream,
      ResponseCheatNetwork instance)
    {
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
      // ReadUInt32 runs before Position is read, so the limit counts from just after the prefix.
      // For example, a one-byte prefix of 5 at position 0 gives a limit of 1 + 5 = 6. The stream
      // must support Position.
      long num = (long) ProtocolParser.ReadUInt32(stream) + stream.Position;
      while (true)
      {
        // The loop stops cleanly only when reading lands exactly on the limit. A nested read that
        // crosses it means the prefix and the content disagree, and it throws.
        if (stream.Position >= num)
        {
          if (stream.Position == num)
            break;
          throw new ProtocolBufferException("Read past max limit");
        }
        int num2 = stream.ReadByte();
        // Running out of bytes before the limit means the message was cut short. In the unbounded
        // loop, by contrast, end of stream is the normal stop.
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
          case 26:
            instance.Message = ProtocolParser.ReadString(stream);
            continue;
          case 34:
            instance.CheatCommand = ProtocolParser.ReadString(stream);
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

    public static ResponseCheatNetwork DeserializeLength(
      Stream stream,
      int length,
      ResponseCheatNetwork instance)
    {
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
      // Same bounded loop as the length-prefixed reader, but the byte count comes from the caller,
      // and the stream must already sit at the first key.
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
          case 26:
            instance.Message = ProtocolParser.ReadString(stream);
            continue;
          case 34:
            instance.CheatCommand = ProtocolParser.ReadString(stream);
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

    public byte[] ToBytes() => ResponseCheatNetwork.SerializeToBytes(this);

    public static void Serialize(Stream stream, ResponseCheatNetwork instance)
    {
      // The scratch stream comes from a shared pool and is pushed back at the end. Nested messages
      // are written into it first because their length has to be written before their bytes.
      MemoryStream element = ProtocolParser.Stack.Pop();
      if (instance.StatusCode != null)
      {
        stream.WriteByte((byte) 10);
        element.SetLength(0L);
        DataStatusCodeNetwork.Serialize((Stream) element, instance.StatusCode);
        uint length = (uint) element.Length;
        ProtocolParser.WriteUInt32(stream, length);
        // GetBuffer returns the whole backing array, which can be longer than the data, so only
        // the measured length is copied.
        stream.Write(element.GetBuffer(), 0, (int) length);
      }
      if (instance.EntityUpdates != null)
      {
        // Each list item becomes its own field 2 entry, so an empty list writes nothing and reads
        // back as an empty list. SetLength(0) before each item drops the previous item's bytes.
        foreach (DataEntityUpdateNetwork entityUpdate in instance.EntityUpdates)
        {
          stream.WriteByte((byte) 18);
          element.SetLength(0L);
          DataEntityUpdateNetwork.Serialize((Stream) element, entityUpdate);
          uint length = (uint) element.Length;
          ProtocolParser.WriteUInt32(stream, length);
          stream.Write(element.GetBuffer(), 0, (int) length);
        }
      }
      if (instance.Message != null)
      {
        stream.WriteByte((byte) 26);
        byte[] bytes = Encoding.UTF8.GetBytes(instance.Message);
        // WriteBytes writes the byte count as a varint and then the bytes. The count is in UTF-8
        // bytes, not characters.
        ProtocolParser.WriteBytes(stream, bytes);
      }
      if (instance.CheatCommand != null)
      {
        stream.WriteByte((byte) 34);
        byte[] bytes = Encoding.UTF8.GetBytes(instance.CheatCommand);
        ProtocolParser.WriteBytes(stream, bytes);
      }
      ProtocolParser.Stack.Push(element);
    }

    public static byte[] SerializeToBytes(ResponseCheatNetwork instance)
    {
      using (MemoryStream memoryStream = new MemoryStream())
      {
        ResponseCheatNetwork.Serialize((Stream) memoryStream, instance);
        return memoryStream.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, ResponseCheatNetwork instance)
    {
      // Serializes to an array first, because the prefix needs the total length before any message
      // byte is written.
      byte[] bytes = ResponseCheatNetwork.SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint) bytes.Length);
      stream.Write(bytes, 0, bytes.Length);
    }
  }
}
