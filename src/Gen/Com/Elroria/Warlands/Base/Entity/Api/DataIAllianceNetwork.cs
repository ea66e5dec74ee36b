/*
 * Maps an alliance record of fifteen fields to and from the protocol buffers wire format using the
 * ProtocolParser helpers. Every deserialize entry point ends in one of three loops. Deserialize
 * reads keys until the stream ends. DeserializeLengthDelimited first reads a varint length prefix,
 * and DeserializeLength takes the length from the caller; both stop at the byte limit that length
 * gives. The byte-array and no-instance overloads wrap the buffer or allocate an instance, then
 * call those loops. Serialize writes fields in field-number order, SerializeToBytes collects that
 * output in memory, and SerializeLengthDelimited prefixes it with its length so
 * DeserializeLengthDelimited can read it back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Entity.Api {
  [global::System.Serializable]
  public class DataIAllianceNetwork : IProtoBuf {

    public DataIAllianceNetwork() {
    }
    
    public int AllianceId { get; set; }
    
    public string Name { get; set; }
    
    public int MemberCount { get; set; }
    
    public int FactionId { get; set; }
    
    public string PublicDescription { get; set; }
    
    public string InternDescription { get; set; }
    
    public string WarDescription { get; set; }
    
    public bool IsOpen { get; set; }
    
    public bool IsFreeRename { get; set; }
    
    /// <summary>
    /// Repeated field 10: each id travels as its own key-and-varint pair, and deserializing into an
    /// existing list appends to it rather than replacing it.
    /// </summary>
    public List<int> MemberIds { get; set; }
    
    public List<int> KickedMemberIds { get; set; }
    
    public int AllianceHonor { get; set; }
    
    public int ActiveResearchLevelXmlId { get; set; }
    
    public int ActiveResearchEndTimeInSeconds { get; set; }
    
    public List<int> FinishedResearchLevelIds { get; set; }

    /// <summary>
    /// Deserializes into this same object. Scalar fields present in the buffer are overwritten,
    /// absent ones keep their values, and the three lists keep their old entries with the new ones
    /// appended.
    /// </summary>
    public IProtoBuf ToObject(byte[] buffer) {
      return Deserialize(buffer, this);
    }

    public static DataIAllianceNetwork Deserialize(Stream stream) {
      var instance = new DataIAllianceNetwork();
      Deserialize(stream, instance);
      return instance;
    }

    public static DataIAllianceNetwork DeserializeLengthDelimited(Stream stream) {
      var instance = new DataIAllianceNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static DataIAllianceNetwork DeserializeLength(Stream stream, int length) {
      var instance = new DataIAllianceNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    /// <summary>
    /// The loop reads to the end of the stream, so the whole buffer is treated as one message; the
    /// MemoryStream is disposed once reading finishes.
    /// </summary>
    public static DataIAllianceNetwork Deserialize(byte[] buffer) {
      var instance = new DataIAllianceNetwork();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static DataIAllianceNetwork Deserialize(byte[] buffer, DataIAllianceNetwork instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);

      return instance;
    }

    public static DataIAllianceNetwork Deserialize(Stream stream, DataIAllianceNetwork instance) {
      // The lists are created only when null, so an instance that already holds ids gets the newly
      // read ids appended after them.
      if (instance.MemberIds == null)
        instance.MemberIds = new List<int>();
      if (instance.KickedMemberIds == null)
        instance.KickedMemberIds = new List<int>();
      if (instance.FinishedResearchLevelIds == null)
        instance.FinishedResearchLevelIds = new List<int>();
      // Reading one key byte at a time works for every known field because each is numbered 1 to
      // 15. A key byte is the field number times 8 plus the wire type, e.g. 18 = 2*8 + 2 for the
      // length-prefixed Name and 120 = 15*8 + 0 for a varint.
      while (true)
      {
        var keyByte = stream.ReadByte();
        // -1 means the stream has ended, which is the only normal exit from this unbounded form.
        if (keyByte == -1)
          break;
        switch (keyByte)
        {
          case 8:
            // The varint is read as a ulong and truncated to int. A negative value that Serialize
            // wrote as a sign-extended ulong comes back unchanged, e.g. -1 -> 0xFFFFFFFFFFFFFFFF
            // -> -1.
            instance.AllianceId = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            instance.Name = ProtocolParser.ReadString(stream);
            continue;
          case 24:
            instance.MemberCount = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.FactionId = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 42:
            instance.PublicDescription = ProtocolParser.ReadString(stream);
            continue;
          case 50:
            instance.InternDescription = ProtocolParser.ReadString(stream);
            continue;
          case 58:
            instance.WarDescription = ProtocolParser.ReadString(stream);
            continue;
          case 64:
            instance.IsOpen = ProtocolParser.ReadBool(stream);
            continue;
          case 72:
            instance.IsFreeRename = ProtocolParser.ReadBool(stream);
            continue;
          case 80:
            // Each occurrence of key 80 adds one id. A packed encoding of field 10 would carry key
            // 82 (10*8 + 2), fall through to the default branch and be skipped.
            instance.MemberIds.Add((int)ProtocolParser.ReadUInt64(stream));
            continue;
          case 88:
            instance.KickedMemberIds.Add((int)ProtocolParser.ReadUInt64(stream));
            continue;
          case 96:
            instance.AllianceHonor = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 104:
            instance.ActiveResearchLevelXmlId = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 112:
            instance.ActiveResearchEndTimeInSeconds = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 120:
            instance.FinishedResearchLevelIds.Add((int)ProtocolParser.ReadUInt64(stream));
            continue;
          default:
            {
              // ReadKey resumes from the byte already consumed, so multi-byte keys and known
              // fields with an unexpected wire type are decoded here. SkipKey then moves past
              // their value according to that wire type.
              Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
              // Field number 0 never occurs in valid data, so it is treated as a corrupt stream.
              if (key.Field == 0)
                throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
              ProtocolParser.SkipKey(stream, key);
              continue;
            }
        }
      }
      return instance;
    }

    public static DataIAllianceNetwork DeserializeLengthDelimited(Stream stream, DataIAllianceNetwork instance) {
      if (instance.MemberIds == null)
        instance.MemberIds = new List<int>();
      if (instance.KickedMemberIds == null)
        instance.KickedMemberIds = new List<int>();
      if (instance.FinishedResearchLevelIds == null)
        instance.FinishedResearchLevelIds = new List<int>();
      // The prefix is a varint giving the size of the message body. The limit is an absolute
      // stream position, so the stream must support Position.
      long length = (long)(ProtocolParser.ReadUInt32(stream));
      long limit = stream.Position + length;
      while (true)
      {
        // Landing exactly on the limit ends the message. Overshooting means the last value crossed
        // the boundary: e.g. if a string's length runs 3 bytes past the limit, reading ends at
        // limit+3 and this throws.
        if (stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          else
            throw new ProtocolBufferException("Read past max limit");
        }
        var keyByte = stream.ReadByte();
        // Unlike the unbounded loop, running out of bytes before the limit is an error.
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
          case 32:
            instance.FactionId = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 42:
            instance.PublicDescription = ProtocolParser.ReadString(stream);
            continue;
          case 50:
            instance.InternDescription = ProtocolParser.ReadString(stream);
            continue;
          case 58:
            instance.WarDescription = ProtocolParser.ReadString(stream);
            continue;
          case 64:
            instance.IsOpen = ProtocolParser.ReadBool(stream);
            continue;
          case 72:
            instance.IsFreeRename = ProtocolParser.ReadBool(stream);
            continue;
          case 80:
            instance.MemberIds.Add((int)ProtocolParser.ReadUInt64(stream));
            continue;
          case 88:
            instance.KickedMemberIds.Add((int)ProtocolParser.ReadUInt64(stream));
            continue;
          case 96:
            instance.AllianceHonor = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 104:
            instance.ActiveResearchLevelXmlId = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 112:
            instance.ActiveResearchEndTimeInSeconds = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 120:
            instance.FinishedResearchLevelIds.Add((int)ProtocolParser.ReadUInt64(stream));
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

    public static DataIAllianceNetwork DeserializeLength(Stream stream, int length, DataIAllianceNetwork instance) {
      if (instance.MemberIds == null)
        instance.MemberIds = new List<int>();
      if (instance.KickedMemberIds == null)
        instance.KickedMemberIds = new List<int>();
      if (instance.FinishedResearchLevelIds == null)
        instance.FinishedResearchLevelIds = new List<int>();
      // Same bounded loop as DeserializeLengthDelimited, except the caller supplies the body
      // length instead of it being read from a prefix.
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
          case 32:
            instance.FactionId = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 42:
            instance.PublicDescription = ProtocolParser.ReadString(stream);
            continue;
          case 50:
            instance.InternDescription = ProtocolParser.ReadString(stream);
            continue;
          case 58:
            instance.WarDescription = ProtocolParser.ReadString(stream);
            continue;
          case 64:
            instance.IsOpen = ProtocolParser.ReadBool(stream);
            continue;
          case 72:
            instance.IsFreeRename = ProtocolParser.ReadBool(stream);
            continue;
          case 80:
            instance.MemberIds.Add((int)ProtocolParser.ReadUInt64(stream));
            continue;
          case 88:
            instance.KickedMemberIds.Add((int)ProtocolParser.ReadUInt64(stream));
            continue;
          case 96:
            instance.AllianceHonor = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 104:
            instance.ActiveResearchLevelXmlId = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 112:
            instance.ActiveResearchEndTimeInSeconds = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 120:
            instance.FinishedResearchLevelIds.Add((int)ProtocolParser.ReadUInt64(stream));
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

    public static void Serialize(Stream stream, DataIAllianceNetwork instance) {
      var msField = ProtocolParser.Stack.Pop();
      // Integer and bool fields are written even when zero or false, so the output always contains
      // keys 8, 24, 32, 64, 72, 96, 104 and 112.
      stream.WriteByte((byte) 8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.AllianceId);
      // A null string is omitted, leaving the reader's existing value untouched. An empty string
      // is still written, as key 18 with a zero length.
      if (instance.Name != null)
      {
        stream.WriteByte((byte) 18);
        ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.Name));
      }
      stream.WriteByte((byte) 24);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.MemberCount);
      stream.WriteByte((byte) 32);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.FactionId);
      if (instance.PublicDescription != null)
      {
        stream.WriteByte((byte) 42);
        ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.PublicDescription));
      }
      if (instance.InternDescription != null)
      {
        stream.WriteByte((byte) 50);
        ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.InternDescription));
      }
      if (instance.WarDescription != null)
      {
        stream.WriteByte((byte) 58);
        ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.WarDescription));
      }
      stream.WriteByte((byte) 64);
      ProtocolParser.WriteBool(stream, instance.IsOpen);
      stream.WriteByte((byte) 72);
      ProtocolParser.WriteBool(stream, instance.IsFreeRename);
      // Writes one key and value per element. A null or empty list writes nothing, and a fresh
      // instance reads that back as an empty list.
      if (instance.MemberIds != null)
      {
        foreach (var item in instance.MemberIds)
        {
          stream.WriteByte((byte) 80);
          ProtocolParser.WriteUInt64(stream, (ulong)item);
        }
      }

      if (instance.KickedMemberIds != null)
      {
        foreach (var item in instance.KickedMemberIds)
        {
          stream.WriteByte((byte) 88);
          ProtocolParser.WriteUInt64(stream, (ulong)item);
        }
      }

      stream.WriteByte((byte) 96);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.AllianceHonor);
      stream.WriteByte((byte) 104);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.ActiveResearchLevelXmlId);
      stream.WriteByte((byte) 112);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.ActiveResearchEndTimeInSeconds);
      if (instance.FinishedResearchLevelIds != null)
      {
        foreach (var item in instance.FinishedResearchLevelIds)
        {
          stream.WriteByte((byte) 120);
          ProtocolParser.WriteUInt64(stream, (ulong)item);
        }
      }

      ProtocolParser.Stack.Push(msField);
    }

    public static byte[] SerializeToBytes(DataIAllianceNetwork instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, DataIAllianceNetwork instance) {
      // The body is serialized to a separate buffer first because its length has to be written
      // before it.
      var data = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)data.Length);
      stream.Write(data, 0, data.Length);
    }
  }

}
