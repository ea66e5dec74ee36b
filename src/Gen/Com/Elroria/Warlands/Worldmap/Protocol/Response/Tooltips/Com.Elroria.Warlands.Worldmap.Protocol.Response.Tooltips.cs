/*
 * Converts a compact battle summary response to and from the protocol buffers wire format: a
 * status code, entity updates, a battle id, the two side names and the two battle strengths. As
 * with other messages of this kind, every reader decodes into an instance through one of three
 * loops, bounded by end of stream, by a varint length prefix, or by a length the caller passes.
 * Integers travel as varints and names as UTF-8 length-delimited strings. Serialize writes all
 * fields in field-number order with a pooled scratch stream for nested messages. It always writes
 * the three integer fields but skips null references.
 */
namespace Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Tooltips {
  [global::System.Serializable]
  public class ResponseBattleInfoSmallNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
  {

  #region object supertype
    public ResponseBattleInfoSmallNetwork() {
    }
  #endregion

    /// <summary>
    /// Field 1, key byte 10, a length-delimited nested message.
    /// </summary>
    public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
    /// <summary>
    /// Field 2, key byte 18, repeated; decoded entries are appended to any already in the list.
    /// </summary>
    public System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
    /// <summary>
    /// Field 3, key byte 24: wire type 0, a varint.
    /// </summary>
    public int BattleId { get; set; }
    /// <summary>
    /// Fields 4 and 5, keys 34 and 42: wire type 2, length-prefixed UTF-8 text. Null means the
    /// field was absent or never set.
    /// </summary>
    public string AttackerName { get; set; }
    public string DefenderName { get; set; }
    /// <summary>
    /// Fields 6 and 7, keys 48 and 56, varints like BattleId.
    /// </summary>
    public int AttackerBattleStrength { get; set; }
    public int DefenderBattleStrength { get; set; }

    /// <summary>
    /// Decodes into this object, so fields missing from the buffer keep their current values and
    /// EntityUpdates keeps its existing items.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }

    public static ResponseBattleInfoSmallNetwork Deserialize(System.IO.Stream stream) {
      var instance = new ResponseBattleInfoSmallNetwork();
      Deserialize(stream, instance);
      return instance;
    }

    public static ResponseBattleInfoSmallNetwork DeserializeLengthDelimited(System.IO.Stream stream) {
      ResponseBattleInfoSmallNetwork instance = new ResponseBattleInfoSmallNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static ResponseBattleInfoSmallNetwork DeserializeLength(System.IO.Stream stream, int length) {
      ResponseBattleInfoSmallNetwork instance = new ResponseBattleInfoSmallNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static ResponseBattleInfoSmallNetwork Deserialize(byte[] buffer) {
      var instance = new ResponseBattleInfoSmallNetwork();
      using (var ms = new System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static ResponseBattleInfoSmallNetwork Deserialize(byte[] buffer, ResponseBattleInfoSmallNetwork instance) {
      using (var ms = new System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Reads fields until the end of the stream. A scalar or string field that appears twice keeps
    /// the last value read.
    /// </summary>
    public static ResponseBattleInfoSmallNetwork Deserialize(System.IO.Stream stream, ResponseBattleInfoSmallNetwork instance) {
      // Only the list needs setting up before parsing; scalar fields are assigned directly when
      // their keys appear.
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      while (true)
      {
        int field = stream.ReadByte();
        if (field == -1)
          break;
        switch (field)
        {
          default:
            // Catches keys longer than one byte and known field numbers with an unexpected wire
            // type; these are skipped and not decoded into a property.
            var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)field, stream);
            if(key.Field == 0)
              throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
          case 10:
            // A repeated field 1 merges into the existing StatusCode instead of replacing it.
            if(instance.StatusCode == null)
              instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          // The value is read as a 64-bit varint and truncated to 32 bits. Example: a negative id
          // written as ten varint bytes reads back as 0xFFFFFFFFFFFFFFFF, and the cast yields -1
          // again.
          case 24:
            instance.BattleId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          // ReadString consumes the length prefix and then that many bytes.
          case 34:
            instance.AttackerName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          case 42:
            instance.DefenderName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          // Uses the same 64-bit read and 32-bit truncation as BattleId, so negative strengths
          // also survive a round trip.
          case 48:
            instance.AttackerBattleStrength = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 56:
            instance.DefenderBattleStrength = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// Bounded by a varint byte count read first. The stream's Position must be readable to compute
    /// and check the limit.
    /// </summary>
    public static ResponseBattleInfoSmallNetwork DeserializeLengthDelimited(System.IO.Stream stream, ResponseBattleInfoSmallNetwork instance) {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // Example: a prefix of 12 read with the stream then at position 50 gives a limit of 62.
      long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (stream.Position < limit)
      {
        int field = stream.ReadByte();
        // Running out of bytes before the limit means a truncated message.
        if (field == -1)
          throw new System.IO.EndOfStreamException();
        switch (field)
        {
          default:
            var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)field, stream);
            if(key.Field == 0)
              throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
          case 10:
            if(instance.StatusCode == null)
              instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 24:
            instance.BattleId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 34:
            instance.AttackerName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          case 42:
            instance.DefenderName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          case 48:
            instance.AttackerBattleStrength = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 56:
            instance.DefenderBattleStrength = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
        }
      }
      // An over-long last field leaves the position past the limit, and the message is rejected.
      if(stream.Position != limit)
        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
      return instance;
    }

    /// <summary>
    /// Caller-supplied byte count in place of a prefix. Otherwise the loop is identical to the
    /// length-delimited reader.
    /// </summary>
    public static ResponseBattleInfoSmallNetwork DeserializeLength(System.IO.Stream stream, int length, ResponseBattleInfoSmallNetwork instance) {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      long limit = stream.Position + length;
      while (stream.Position < limit)
      {
        int field = stream.ReadByte();
        if (field == -1)
          throw new System.IO.EndOfStreamException();
        switch (field)
        {
          default:
            var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)field, stream);
            if(key.Field == 0)
              throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
          case 10:
            if(instance.StatusCode == null)
              instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 24:
            instance.BattleId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 34:
            instance.AttackerName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          case 42:
            instance.DefenderName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          case 48:
            instance.AttackerBattleStrength = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 56:
            instance.DefenderBattleStrength = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
        }
      }
      if(stream.Position != limit)
        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
      return instance;
    }


    public byte[] ToBytes() {
      return SerializeToBytes(this);
    }

    /// <summary>
    /// Nested messages go through the pooled scratch stream so their lengths are known before
    /// writing. Strings are length-prefixed from their UTF-8 bytes directly, and the integers need
    /// no length.
    /// </summary>
    public static void Serialize(System.IO.Stream stream, ResponseBattleInfoSmallNetwork instance) {
      var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();

      if(instance.StatusCode != null)
      {
        stream.WriteByte(10);
        // The scratch stream is reused for every nested message, so it is cleared before each one.
        msField.SetLength(0);
        Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
        uint length = (uint)msField.Length;
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
        // Only length bytes of GetBuffer's array are valid data.
        stream.Write(msField.GetBuffer(), 0, (int)length);
      }
      if(instance.EntityUpdates != null)
      {
        foreach(var elem in instance.EntityUpdates)
        {
          stream.WriteByte(18);
          msField.SetLength(0);
          Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, elem);
          uint length = (uint)msField.Length;
          SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      // BattleId is written even when zero, so a default id still costs two bytes: 24 and 0.
      stream.WriteByte(24);
      // Casting int to ulong sign-extends under the default unchecked conversion, so any negative
      // value takes ten varint bytes.
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BattleId);

      // A null name writes nothing. An empty string still writes key 34 and a zero length, which
      // reads back as an empty string, not null.
      if(instance.AttackerName != null)
      {
        stream.WriteByte(34);
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.AttackerName));
      }

      if(instance.DefenderName != null)
      {
        stream.WriteByte(42);
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.DefenderName));
      }
      // Both strengths are written unconditionally, like BattleId. A value of 0 to 127 takes one
      // varint byte.
      stream.WriteByte(48);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AttackerBattleStrength);
      stream.WriteByte(56);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.DefenderBattleStrength);

      // Returns the borrowed scratch stream to the shared pool.
      SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
    }


    public static byte[] SerializeToBytes(ResponseBattleInfoSmallNetwork instance) {
      using (var ms = new System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    /// <summary>
    /// The message is serialized into a buffer first, because its total length must be written as a
    /// varint before its bytes.
    /// </summary>
    public static void SerializeLengthDelimited(System.IO.Stream stream, ResponseBattleInfoSmallNetwork instance) {
      byte[] buffer = SerializeToBytes(instance);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }

  }

}
