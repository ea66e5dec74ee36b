/*
 * Maps a three-field alliance summary (id, name, member count) to and from the protocol buffers
 * wire format with the ProtocolParser helpers. Deserialize reads keys until the stream ends, while
 * DeserializeLengthDelimited and DeserializeLength stop at a byte limit taken from a varint prefix
 * or from the caller. The other overloads allocate an instance or wrap a byte array and then call
 * these loops. Serialize writes the fields in order, and SerializeLengthDelimited prefixes that
 * output with its length so DeserializeLengthDelimited can read it back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance {
  [global::System.Serializable]
  public class DataIAllianceSmallViewNetwork : IProtoBuf {

    public DataIAllianceSmallViewNetwork() {
    }
    
    public int AllianceId { get; set; }
    
    public string Name { get; set; }
    
    public int MemberCount { get; set; }
  
    /// <summary>
    /// Overwrites only the fields present in the buffer; the others keep their current values.
    /// </summary>
    public IProtoBuf ToObject(byte[] buffer) {
      return Deserialize(buffer, this);
    }

    public static DataIAllianceSmallViewNetwork Deserialize(Stream stream) {
      var instance = new DataIAllianceSmallViewNetwork();
      Deserialize(stream, instance);
      return instance;
    }

    public static DataIAllianceSmallViewNetwork DeserializeLengthDelimited(Stream stream) {
      var instance = new DataIAllianceSmallViewNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static DataIAllianceSmallViewNetwork DeserializeLength(Stream stream, int length) {
      var instance = new DataIAllianceSmallViewNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static DataIAllianceSmallViewNetwork Deserialize(byte[] buffer) {
      var instance = new DataIAllianceSmallViewNetwork();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static DataIAllianceSmallViewNetwork Deserialize(byte[] buffer, DataIAllianceSmallViewNetwork instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);

      return instance;
    }

    public static DataIAllianceSmallViewNetwork Deserialize(Stream stream, DataIAllianceSmallViewNetwork instance) {
      while (true)
      {
        var keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        // Key bytes 8, 18 and 24 are fields 1, 2 and 3 times 8 plus the wire types varint,
        // length-prefixed and varint. Any other key, including a known field with a different wire
        // type, goes to the default branch.
        switch (keyByte)
        {
          case 8:
            // The varint is truncated to int, so a negative id written as a sign-extended ten-byte
            // value reads back unchanged.
            instance.AllianceId = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            instance.Name = ProtocolParser.ReadString(stream);
            continue;
          case 24:
            instance.MemberCount = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            {
              // ReadKey continues from the byte already consumed to decode multi-byte keys. Field
              // 0 marks corrupt data, and any other unknown field is skipped according to its wire
              // type.
              Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
              if (key.Field == 0)
                throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
              ProtocolParser.SkipKey(stream, key);
              continue;
            }
        }
      }
      return instance;
    }

    public static DataIAllianceSmallViewNetwork DeserializeLengthDelimited(Stream stream, DataIAllianceSmallViewNetwork instance) {
      // The length is a varint prefix, and the loop must end exactly at Position + length. For
      // example, a prefix of 6 read at position 10 gives a limit of 16, and a value that ends at
      // 17 throws.
      long length = (long)(ProtocolParser.ReadUInt32(stream));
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
        var keyByte = stream.ReadByte();
        // Running out of bytes before the limit is an error here, unlike in the unbounded
        // Deserialize.
        if (keyByte == -1)
          throw new EndOfStreamException();
        switch (keyByte)
        {
          case 8:
            instance.AllianceId = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            instance.Name = ProtocolParser.ReadString(stream);
            continue;
          case 24:
            instance.MemberCount = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            {
              Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
              if (key.Field == 0)
                throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
              ProtocolParser.SkipKey(stream, key);
              continue;
            }
        }
      }
      return instance;
    }

    public static DataIAllianceSmallViewNetwork DeserializeLength(Stream stream, int length, DataIAllianceSmallViewNetwork instance) {
      // Same bounded loop, but the caller gives the length instead of it being read from the
      // stream.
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
        var keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new EndOfStreamException();
        switch (keyByte)
        {
          case 8:
            instance.AllianceId = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            instance.Name = ProtocolParser.ReadString(stream);
            continue;
          case 24:
            instance.MemberCount = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            {
              Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
              if (key.Field == 0)
                throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
              ProtocolParser.SkipKey(stream, key);
              continue;
            }
        }
      }
      return instance;
    }

    public byte[] ToBytes() {
      return SerializeToBytes(this);
    }

    public static void Serialize(Stream stream, DataIAllianceSmallViewNetwork instance) {
      var msField = ProtocolParser.Stack.Pop();
      // The id and member count are written even when zero. Name is omitted when null, so a reader
      // filling an existing instance keeps its previous Name.
      stream.WriteByte((byte) 8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.AllianceId);
      if (instance.Name != null)
      {
        stream.WriteByte((byte) 18);
        ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.Name));
      }
      stream.WriteByte((byte) 24);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.MemberCount);
      ProtocolParser.Stack.Push(msField);
    }

    public static byte[] SerializeToBytes(DataIAllianceSmallViewNetwork instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, DataIAllianceSmallViewNetwork instance) {
      // Serializing to a separate buffer first gives the length that must be written before the
      // body.
      var data = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)data.Length);
      stream.Write(data, 0, data.Length);
    }
  }

}
