/*
 * Encodes and decodes a protocol buffer message holding a nested status-code message (field 1), a
 * repeated list of nested entity-update messages (field 2), and two int varints: a hero id (field
 * 3) and a new skin item id (field 4). The stream readers run one shared field loop and differ
 * only in their stopping rule: end of stream, a leading varint length, or a length passed in. The
 * other Deserialize overloads supply a fresh instance or wrap a byte array. Serialize writes in
 * tag order and borrows a scratch MemoryStream from ProtocolParser.Stack to size nested messages.
 * Unrecognised fields are skipped.
 */
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;
using System;
using System.IO;
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Hero
{
  [global::System.Serializable]
  public class ResponseChangeHeroSkinNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
  {
    public ResponseChangeHeroSkinNetwork()
    {
    }

    /// <summary>
    /// Field 1; left null when absent, and then no bytes are written for it.
    /// </summary>
    public DataStatusCodeNetwork StatusCode { get; set; }

    /// <summary>
    /// Field 2; readers only append, so a reused instance keeps its earlier entries and gains the
    /// new ones.
    /// </summary>
    public List<DataEntityUpdateNetwork> EntityUpdates { get; set; }

    public int HeroId { get; set; }

    /// <summary>
    /// Field 4, a varint like HeroId; negatives survive because the sign extension from the ulong
    /// cast is undone by the cast back to int, e.g. -5 round-trips as -5.
    /// </summary>
    public int NewSkinItemId { get; set; }

    /// <summary>
    /// Decodes into this object, so values absent from the buffer are left unchanged.
    /// </summary>
    public IProtoBuf ToObject(byte[] buffer)
    {
      return ResponseChangeHeroSkinNetwork.Deserialize(buffer, this);
    }

    public static ResponseChangeHeroSkinNetwork Deserialize(Stream stream)
    {
      ResponseChangeHeroSkinNetwork instance = new ResponseChangeHeroSkinNetwork();
      ResponseChangeHeroSkinNetwork.Deserialize(stream, instance);
      return instance;
    }

    public static ResponseChangeHeroSkinNetwork DeserializeLengthDelimited(Stream stream)
    {
      ResponseChangeHeroSkinNetwork instance = new ResponseChangeHeroSkinNetwork();
      ResponseChangeHeroSkinNetwork.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static ResponseChangeHeroSkinNetwork DeserializeLength(Stream stream, int length)
    {
      ResponseChangeHeroSkinNetwork instance = new ResponseChangeHeroSkinNetwork();
      ResponseChangeHeroSkinNetwork.DeserializeLength(stream, length, instance);
      return instance;
    }

    public static ResponseChangeHeroSkinNetwork Deserialize(byte[] buffer)
    {
      ResponseChangeHeroSkinNetwork instance = new ResponseChangeHeroSkinNetwork();
      using (var ms = new MemoryStream(buffer))
        ResponseChangeHeroSkinNetwork.Deserialize(ms, instance);
      return instance;
    }

    public static ResponseChangeHeroSkinNetwork Deserialize(byte[] buffer, ResponseChangeHeroSkinNetwork instance)
    {
      using (var ms = new MemoryStream(buffer))
        ResponseChangeHeroSkinNetwork.Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Loops until ReadByte reports end of stream with -1. Tag 32 is field 4 with wire type 0 ((4
    /// &lt;&lt; 3) | 0), not 34 as a string would be. 24 is the field 3 varint, and 10 and 18 are
    /// the length-delimited fields 1 and 2.
    /// </summary>
    public static ResponseChangeHeroSkinNetwork Deserialize(Stream stream, ResponseChangeHeroSkinNetwork instance)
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
            // A second field-1 entry updates the current status object in place.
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
          case 32:
            instance.NewSkinItemId = (int) ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            // Bytes other than the known tags begin a key that may span several bytes. Field 0 is
            // rejected as corruption, and other fields are skipped by wire type.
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
    /// The limit is the position after the varint prefix plus the prefix's value. For example, a
    /// two-byte prefix encoding 200, read from position 0, gives a limit of 202.
    /// </summary>
    public static ResponseChangeHeroSkinNetwork DeserializeLengthDelimited(Stream stream, ResponseChangeHeroSkinNetwork instance)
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
          // Running out of data inside the declared length is an error here, unlike in the
          // unbounded reader.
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
          case 32:
            instance.NewSkinItemId = (int) ProtocolParser.ReadUInt64(stream);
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
      // Catches a last field that ran past the limit.
      if (stream.Position != num2)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    /// <summary>
    /// Bounded by a caller-given byte count from the current position; no prefix is read.
    /// </summary>
    public static ResponseChangeHeroSkinNetwork DeserializeLength(Stream stream, int length, ResponseChangeHeroSkinNetwork instance)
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
          case 32:
            instance.NewSkinItemId = (int) ProtocolParser.ReadUInt64(stream);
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
      return ResponseChangeHeroSkinNetwork.SerializeToBytes(this);
    }

    /// <summary>
    /// For each nested message the scratch stream is reset with SetLength(0) and measured to
    /// produce the length prefix. It is copied from GetBuffer only up to that length, since the
    /// backing array may be bigger, and goes back to the shared stack at the end.
    /// </summary>
    public static void Serialize(Stream stream, ResponseChangeHeroSkinNetwork instance)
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
      // Both int fields are written unconditionally, so zeros still cost a tag byte and a value
      // byte each.
      stream.WriteByte((byte) 24);
      ProtocolParser.WriteUInt64(stream, (ulong) instance.HeroId);
      stream.WriteByte((byte) 32);
      ProtocolParser.WriteUInt64(stream, (ulong) instance.NewSkinItemId);
      ProtocolParser.Stack.Push(memoryStream);
    }

    /// <summary>
    /// Serializes into a new MemoryStream and returns a copy of exactly the written bytes through
    /// ToArray.
    /// </summary>
    public static byte[] SerializeToBytes(ResponseChangeHeroSkinNetwork instance)
    {
      using (var ms = new MemoryStream())
      {
        ResponseChangeHeroSkinNetwork.Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    /// <summary>
    /// The body is built first so its byte count can be written as the prefix.
    /// </summary>
    public static void SerializeLengthDelimited(Stream stream, ResponseChangeHeroSkinNetwork instance)
    {
      byte[] bytes = ResponseChangeHeroSkinNetwork.SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint) bytes.Length);
      stream.Write(bytes, 0, bytes.Length);
    }
  }

}
