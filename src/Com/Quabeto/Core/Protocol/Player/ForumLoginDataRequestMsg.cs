/*
 * Reads and writes a message type with no fields of its own, using the SilentOrbit protocol
 * buffers runtime. Each read entry point creates or takes an instance and hands off to one of
 * three loops. One stops at end of stream, one at an offset taken from a length prefix, and one at
 * an offset from a caller-given length. Each loop skips every field it meets, so any input that
 * parses yields an empty message. Writing produces zero bytes, and the length-delimited form
 * writes only a zero length prefix.
 */
using System;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
using System.IO;

namespace Com.Quabeto.Core.Protocol.Player{
  [global::System.Serializable]
  public class ForumLoginDataRequestMsg : SilentOrbit.ProtocolBuffers.IProtoBuf {    
    public ForumLoginDataRequestMsg() {
    }

    /// <summary>
    /// Parses into this existing instance through the byte-array overload and returns it, so code
    /// holding only the IProtoBuf interface can fill an object it already has.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer){
      return Deserialize(buffer, this);
    }

    public static ForumLoginDataRequestMsg Deserialize(Stream stream)
    {
      ForumLoginDataRequestMsg instance = new ForumLoginDataRequestMsg();
      ForumLoginDataRequestMsg.Deserialize(stream, instance);
      return instance;
    }

    public static ForumLoginDataRequestMsg DeserializeLengthDelimited(Stream stream)
    {
      ForumLoginDataRequestMsg instance = new ForumLoginDataRequestMsg();
      ForumLoginDataRequestMsg.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static ForumLoginDataRequestMsg DeserializeLength(Stream stream, int length)
    {
      ForumLoginDataRequestMsg instance = new ForumLoginDataRequestMsg();
      ForumLoginDataRequestMsg.DeserializeLength(stream, length, instance);
      return instance;
    }

    public static ForumLoginDataRequestMsg Deserialize(byte[] buffer)
    {
      ForumLoginDataRequestMsg instance = new ForumLoginDataRequestMsg();
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    public static ForumLoginDataRequestMsg Deserialize(byte[] buffer, ForumLoginDataRequestMsg instance)
    {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }


    /// <summary>
    /// Consumes keys until ReadByte reports end of stream with -1, so the stream must hold this one
    /// message and nothing after it. Every field is skipped because the type declares none.
    /// </summary>
    public static ForumLoginDataRequestMsg Deserialize(Stream stream, ForumLoginDataRequestMsg instance)
    {
      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        Key key = ProtocolParser.ReadKey((byte) keyByte, stream);
        switch (key.Field)
        {
        // Protocol buffers field numbers start at 1, so a key that decodes to field 0 means the
        // bytes are not a valid message and parsing stops with an exception.
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static ForumLoginDataRequestMsg DeserializeLengthDelimited(Stream stream, ForumLoginDataRequestMsg instance)
    {
      // The prefix is a varint counting the body's bytes, and adding the position after it gives
      // the absolute end offset. For example, prefix 3 read at position 0 leaves Position at 1, so
      // parsing must stop at exactly 4. The stream must be able to report Position.
      long num = (long) ProtocolParser.ReadUInt32(stream);
      num += stream.Position;
      while (true)
      {
        if (stream.Position >= num)
        {
          // Landing exactly on the end offset is a clean finish; passing it means a skipped field
          // ran beyond the declared length.
          if (stream.Position == num)
            break;
          else
            throw new ProtocolBufferException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // Inside a bounded message, running out of bytes before the end offset is an error, unlike
        // the unbounded loop where -1 simply ends parsing.
        if (keyByte == -1)
          throw new EndOfStreamException();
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
      return instance;
    }

    public static ForumLoginDataRequestMsg DeserializeLength(Stream stream, int length, ForumLoginDataRequestMsg instance)
    {
      // Same bounded loop as the length-delimited form, but the caller supplies the byte count
      // instead of it being read from the stream; a length of 0 returns at once.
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
      return instance;
    }

    public byte[] ToBytes()
    {
      return SerializeToBytes (this);
    }

    public static void Serialize(Stream stream, ForumLoginDataRequestMsg instance)
    {
      // The value popped from ProtocolParser's shared stack is pushed straight back, leaving the
      // stack as it was. Nothing is written in between since the message has no fields.
      var msField = ProtocolParser.Stack.Pop ();

      ProtocolParser.Stack.Push (msField);
    }

    public static byte[] SerializeToBytes(ForumLoginDataRequestMsg instance)
    {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        // For this message the array is always empty.
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, ForumLoginDataRequestMsg instance)
    {
      // The body is built first so its length is known before the prefix. Here that prefix is a
      // zero-length varint, the single byte 00, and nothing follows it.
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint) buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }
}
