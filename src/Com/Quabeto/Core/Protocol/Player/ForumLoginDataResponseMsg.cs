/*
 * Carries one required string as a protocol buffers message, encoded as field 1 with the
 * length-delimited wire type. Every read path ends in one of three loops that differ only in where
 * they stop: end of stream, an offset from a length prefix read off the stream, or an offset from
 * a length the caller passes. Each loop recognises the single key byte for the string and skips
 * every other field. Writing rejects a null string, then emits the key byte and a length-prefixed
 * UTF-8 body, and the length-delimited writer wraps that output in its size.
 */
using System;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
using System.IO;

namespace Com.Quabeto.Core.Protocol.Player{
  [global::System.Serializable]
  public class ForumLoginDataResponseMsg : SilentOrbit.ProtocolBuffers.IProtoBuf {   
    public ForumLoginDataResponseMsg() {
    }
    
    /// <summary>
    /// Null until parsed or set, and Serialize throws while it is null. When parsing into an
    /// existing instance that lacks this field, the old value stays; if the field appears twice,
    /// the last one wins.
    /// </summary>
    public string ForumDataMsg { get; set; }

    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer){
      return Deserialize(buffer, this);
    }

    public static ForumLoginDataResponseMsg Deserialize(Stream stream)
    {
      ForumLoginDataResponseMsg instance = new ForumLoginDataResponseMsg();
      ForumLoginDataResponseMsg.Deserialize(stream, instance);
      return instance;
    }

    public static ForumLoginDataResponseMsg DeserializeLengthDelimited(Stream stream)
    {
      ForumLoginDataResponseMsg instance = new ForumLoginDataResponseMsg();
      ForumLoginDataResponseMsg.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static ForumLoginDataResponseMsg DeserializeLength(Stream stream, int length)
    {
      ForumLoginDataResponseMsg instance = new ForumLoginDataResponseMsg();
      ForumLoginDataResponseMsg.DeserializeLength(stream, length, instance);
      return instance;
    }

    public static ForumLoginDataResponseMsg Deserialize(byte[] buffer)
    {
      ForumLoginDataResponseMsg instance = new ForumLoginDataResponseMsg();
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    public static ForumLoginDataResponseMsg Deserialize(byte[] buffer, ForumLoginDataResponseMsg instance)
    {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }


    /// <summary>
    /// Reads until ReadByte returns -1, so the stream must end exactly where the message ends.
    /// </summary>
    public static ForumLoginDataResponseMsg Deserialize(Stream stream, ForumLoginDataResponseMsg instance)
    {
      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        switch (keyByte)
        {
        // Key byte 10 is (1 << 3) | 2, which is field 1 with wire type 2, a length-prefixed value,
        // read here as a UTF-8 string. Matching the raw byte before calling ReadKey works because
        // keys for field numbers below 16 fit in one byte.
        case 10:
          instance.ForumDataMsg = ProtocolParser.ReadString(stream);
          continue;

        default:
          // Any other byte starts a full key, which may span more bytes. Unknown fields are
          // skipped, so messages carrying extra fields still parse, while field 0 is rejected as
          // corrupt.
          Key key = ProtocolParser.ReadKey((byte) keyByte, stream);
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

    public static ForumLoginDataResponseMsg DeserializeLengthDelimited(Stream stream, ForumLoginDataResponseMsg instance)
    {
      // The end offset is the position after the varint prefix plus the prefix's value. For
      // example, prefix 7 ending at position 1 gives an end of 8, and the loop must land exactly
      // on 8 or it throws.
      long num = (long) ProtocolParser.ReadUInt32(stream);
      num += stream.Position;
      while (true)
      {
        if (stream.Position >= num)
        {
          if (stream.Position == num)
            break;
          else
            throw new ProtocolBufferException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // End of stream before the end offset means the message was cut short, so this throws
        // instead of returning a partial result.
        if (keyByte == -1)
          throw new EndOfStreamException();
        switch (keyByte)
        {
        case 10:
          instance.ForumDataMsg = ProtocolParser.ReadString(stream);
          continue;

        default:
          Key key = ProtocolParser.ReadKey((byte) keyByte, stream);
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

    public static ForumLoginDataResponseMsg DeserializeLength(Stream stream, int length, ForumLoginDataResponseMsg instance)
    {
      // The caller gives the body length, so no prefix is read; position 5 with length 4 sets the
      // end at 9, which is enough for key 0A, length 02 and two string bytes.
      long num = stream.Position + (long) length;
      while (true)
      {
        if (stream.Position >= num)
        {
          if (stream.Position == num)
            break;
          else
            throw new ProtocolBufferException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new EndOfStreamException();
        switch (keyByte)
        {
        case 10:
          instance.ForumDataMsg = ProtocolParser.ReadString(stream);
          continue;

        default:
          Key key = ProtocolParser.ReadKey((byte) keyByte, stream);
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

    public byte[] ToBytes()
    {
      return SerializeToBytes (this);
    }

    public static void Serialize(Stream stream, ForumLoginDataResponseMsg instance)
    {
      var msField = ProtocolParser.Stack.Pop ();

      // The schema marks this field as required, so a null value fails before any byte of the
      // message is written.
      if(instance.ForumDataMsg == null)
        throw new ArgumentNullException("ForumDataMsg", "Required by proto specification.");
      stream.WriteByte(10);
      // WriteBytes writes the byte count as a varint and then the bytes, the layout ReadString
      // expects. For example, "hi" becomes 0A 02 68 69.
      ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.ForumDataMsg));

      ProtocolParser.Stack.Push (msField);
    }

    public static byte[] SerializeToBytes(ForumLoginDataResponseMsg instance)
    {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, ForumLoginDataResponseMsg instance)
    {
      // The body is serialized on its own because its byte length must come before it on the
      // stream.
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint) buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }
}
