/*
 * Reads and writes a protocol buffer message with four fields: a nested status-code message (field
 * 1), a repeated list of nested entity-update messages (field 2), a hero id varint (field 3) and a
 * new name string (field 4). Three stream readers share one field loop and differ only in where
 * they stop: at end of stream, after a varint length prefix, or after a length the caller gives.
 * The byte-array and instance-less overloads wrap these by making a MemoryStream or a fresh
 * instance. Serialize writes fields in tag order and borrows a scratch MemoryStream from
 * ProtocolParser.Stack to measure each nested message before its length prefix. Unknown fields are
 * skipped rather than rejected.
 */
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;
using System;
using System.IO;
using System.Text;
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Hero
{
  [global::System.Serializable]
  public class ResponseChangeHeroNameNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
  {
    public ResponseChangeHeroNameNetwork()
    {
    }

    /// <summary>
    /// Field 1; null means absent, and Serialize then writes nothing for it.
    /// </summary>
    public DataStatusCodeNetwork StatusCode { get; set; }

    /// <summary>
    /// Field 2, repeated; every reader creates the list when null and only appends to it, so
    /// reading into a reused instance adds to the entries already there.
    /// </summary>
    public List<DataEntityUpdateNetwork> EntityUpdates { get; set; }

    /// <summary>
    /// Field 3, sent as a varint; a negative value is cast to ulong, e.g. -1 becomes
    /// 0xFFFFFFFFFFFFFFFF (ten varint bytes), and the reader's cast back to int restores -1.
    /// </summary>
    public int HeroId { get; set; }

    /// <summary>
    /// Field 4; null means absent, while an empty string is still written.
    /// </summary>
    public string NewName { get; set; }

    /// <summary>
    /// Fills this existing instance rather than a new one, so fields not present in the buffer keep
    /// their current values.
    /// </summary>
    public IProtoBuf ToObject(byte[] buffer)
    {
      return ResponseChangeHeroNameNetwork.Deserialize(buffer, this);
    }

    public static ResponseChangeHeroNameNetwork Deserialize(Stream stream)
    {
      ResponseChangeHeroNameNetwork instance = new ResponseChangeHeroNameNetwork();
      ResponseChangeHeroNameNetwork.Deserialize(stream, instance);
      return instance;
    }

    public static ResponseChangeHeroNameNetwork DeserializeLengthDelimited(Stream stream)
    {
      ResponseChangeHeroNameNetwork instance = new ResponseChangeHeroNameNetwork();
      ResponseChangeHeroNameNetwork.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static ResponseChangeHeroNameNetwork DeserializeLength(Stream stream, int length)
    {
      ResponseChangeHeroNameNetwork instance = new ResponseChangeHeroNameNetwork();
      ResponseChangeHeroNameNetwork.DeserializeLength(stream, length, instance);
      return instance;
    }

    public static ResponseChangeHeroNameNetwork Deserialize(byte[] buffer)
    {
      ResponseChangeHeroNameNetwork instance = new ResponseChangeHeroNameNetwork();
      using (var ms = new MemoryStream(buffer))
        ResponseChangeHeroNameNetwork.Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Wraps the array in a MemoryStream and reads to its end; the stream is disposed afterwards,
    /// the instance is returned.
    /// </summary>
    public static ResponseChangeHeroNameNetwork Deserialize(byte[] buffer, ResponseChangeHeroNameNetwork instance)
    {
      using (var ms = new MemoryStream(buffer))
        ResponseChangeHeroNameNetwork.Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Reads tags until ReadByte returns -1, so the message must run to the end of the stream. Each
    /// case byte is a whole tag, (field &lt;&lt; 3) | wire type: 10 is field 1 length-delimited, 18
    /// is field 2 length-delimited, 24 is field 3 varint, and 34 is field 4 length-delimited.
    /// </summary>
    public static ResponseChangeHeroNameNetwork Deserialize(Stream stream, ResponseChangeHeroNameNetwork instance)
    {
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
      while (true)
      {
        int num = stream.ReadByte();
        if (num == -1)
          break;
        switch (num)
        {
          case 10:
            // A repeated field 1 is merged into the existing status object instead of replacing
            // it, as protocol buffers do for embedded messages.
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
            instance.HeroId = (int) ProtocolParser.ReadUInt64(stream);
            continue;
          case 34:
            instance.NewName = ProtocolParser.ReadString(stream);
            continue;
          default:
            // Any other byte starts a key that may span several varint bytes, and ReadKey
            // continues from it. Field number 0 cannot be valid, so it signals a corrupt stream;
            // any other unknown field is skipped according to its wire type.
            Key key = ProtocolParser.ReadKey((byte) num, stream);
            uint field = key.Field;
            if ((int) field == 0)
              throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// Reads a varint length prefix and then parses exactly that many bytes, so the stream must
    /// support Position. Example: a one-byte prefix of 5 read at position 10 leaves Position at 11
    /// and sets the limit to 16.
    /// </summary>
    public static ResponseChangeHeroNameNetwork DeserializeLengthDelimited(Stream stream, ResponseChangeHeroNameNetwork instance)
    {
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
      long num1 = (long) ProtocolParser.ReadUInt32(stream);
      long num2 = stream.Position + num1;
      while (stream.Position < num2)
      {
        int num3 = stream.ReadByte();
        switch (num3)
        {
          // Reaching end of stream before the limit means the prefix promised more bytes than
          // exist.
          case -1:
            throw new EndOfStreamException();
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
            instance.HeroId = (int) ProtocolParser.ReadUInt64(stream);
            continue;
          case 34:
            instance.NewName = ProtocolParser.ReadString(stream);
            continue;
          default:
            Key key = ProtocolParser.ReadKey((byte) num3, stream);
            uint field = key.Field;
            if ((int) field == 0)
              throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      // A field whose value crossed the limit leaves Position beyond it, which the loop condition
      // alone would not catch.
      if (stream.Position != num2)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    /// <summary>
    /// Works like the length-prefixed reader, but the caller supplies the byte count and nothing is
    /// read before the fields.
    /// </summary>
    public static ResponseChangeHeroNameNetwork DeserializeLength(Stream stream, int length, ResponseChangeHeroNameNetwork instance)
    {
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
      long num1 = stream.Position + (long) length;
      while (stream.Position < num1)
      {
        int num2 = stream.ReadByte();
        switch (num2)
        {
          case -1:
            throw new EndOfStreamException();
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
            instance.HeroId = (int) ProtocolParser.ReadUInt64(stream);
            continue;
          case 34:
            instance.NewName = ProtocolParser.ReadString(stream);
            continue;
          default:
            Key key = ProtocolParser.ReadKey((byte) num2, stream);
            uint field = key.Field;
            if ((int) field == 0)
              throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      if (stream.Position != num1)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    public byte[] ToBytes()
    {
      return ResponseChangeHeroNameNetwork.SerializeToBytes(this);
    }

    /// <summary>
    /// The scratch stream is cleared with SetLength(0) before each nested message, so one buffer
    /// serves the status code and every entity update. Its length becomes the prefix, and only that
    /// many bytes of GetBuffer are copied because the underlying array can be larger. The stream
    /// goes back to ProtocolParser.Stack at the end.
    /// </summary>
    public static void Serialize(Stream stream, ResponseChangeHeroNameNetwork instance)
    {
      MemoryStream memoryStream = ProtocolParser.Stack.Pop();
      if (instance.StatusCode != null)
      {
        stream.WriteByte((byte) 10);
        memoryStream.SetLength(0L);
        DataStatusCodeNetwork.Serialize((Stream) memoryStream, instance.StatusCode);
        uint num = (uint) memoryStream.Length;
        ProtocolParser.WriteUInt32(stream, num);
        stream.Write(memoryStream.GetBuffer(), 0, (int) num);
      }
      if (instance.EntityUpdates != null)
      {
        foreach (DataEntityUpdateNetwork entityUpdate in instance.EntityUpdates)
        {
          stream.WriteByte((byte) 18);
          memoryStream.SetLength(0L);
          DataEntityUpdateNetwork.Serialize((Stream) memoryStream, entityUpdate);
          uint num = (uint) memoryStream.Length;
          ProtocolParser.WriteUInt32(stream, num);
          stream.Write(memoryStream.GetBuffer(), 0, (int) num);
        }
      }
      // HeroId has no presence check, so it is always written, even when 0.
      stream.WriteByte((byte) 24);
      ProtocolParser.WriteUInt64(stream, (ulong) instance.HeroId);
      if (instance.NewName != null)
      {
        stream.WriteByte((byte) 34);
        // The UTF-8 bytes go out with a length prefix, matching ReadString on the reading side.
        ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.NewName));
      }
      ProtocolParser.Stack.Push(memoryStream);
    }

    public static byte[] SerializeToBytes(ResponseChangeHeroNameNetwork instance)
    {
      using (var ms = new MemoryStream())
      {
        ResponseChangeHeroNameNetwork.Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    /// <summary>
    /// Serializes into a separate array first because the length prefix must be known before any
    /// body byte is written.
    /// </summary>
    public static void SerializeLengthDelimited(Stream stream, ResponseChangeHeroNameNetwork instance)
    {
      byte[] bytes = ResponseChangeHeroNameNetwork.SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint) bytes.Length);
      stream.Write(bytes, 0, bytes.Length);
    }
  }

}
