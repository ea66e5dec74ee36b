/*
 * Reads and writes a faction info response in protocol buffer wire format. The response has three
 * length-delimited fields: a status code, any number of entity updates and a faction record. Every
 * decode overload creates or takes an instance and runs one of three loops. The first stops at end
 * of stream, the second at a varint length prefix it reads first, and the third at a length passed
 * in. Key bytes 10, 18 and 26 route to the nested types' DeserializeLengthDelimited, and other
 * keys are skipped. Serialize measures each nested field in a MemoryStream borrowed from
 * ProtocolParser.Stack, then writes the key, the varint length and the bytes to the target stream.
 */
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Faction {

  [global::System.Serializable]
  public class ResponseFactionInfoNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
    /// <summary>
    /// All properties start null; Serialize skips null fields, and each decoder creates the
    /// EntityUpdates list before parsing.
    /// </summary>
    public ResponseFactionInfoNetwork() {
    }
    public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
    /// <summary>
    /// Field 2 is repeated: each occurrence read is appended, so decoding twice into one instance
    /// accumulates entries.
    /// </summary>
    public System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
    public Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIFactionNetwork Faction { get; set; }
    /// <summary>
    /// Parses the buffer into this object itself, so existing StatusCode and Faction objects are
    /// merged into and existing EntityUpdates entries are kept.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
      return Deserialize(buffer, this);
    }
    public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Faction.ResponseFactionInfoNetwork Deserialize(global::System.IO.Stream stream) {
      var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Faction.ResponseFactionInfoNetwork();
      Deserialize(stream, instance);
      return instance;
    }
    public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Faction.ResponseFactionInfoNetwork DeserializeLengthDelimited(global::System.IO.Stream stream) {
      var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Faction.ResponseFactionInfoNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    /// <summary>
    /// Parses exactly length bytes starting at the current Position, with no prefix read from the
    /// stream.
    /// </summary>
    public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Faction.ResponseFactionInfoNetwork DeserializeLength(global::System.IO.Stream stream, int length) {
      var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Faction.ResponseFactionInfoNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }
    public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Faction.ResponseFactionInfoNetwork Deserialize(byte[] buffer) {
      var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Faction.ResponseFactionInfoNetwork();
      // The MemoryStream wraps the array for the length of one decode and is disposed afterwards.
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Faction.ResponseFactionInfoNetwork Deserialize(byte[] buffer, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Faction.ResponseFactionInfoNetwork instance) {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Faction.ResponseFactionInfoNetwork Deserialize(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Faction.ResponseFactionInfoNetwork instance) {
      // Ensures the list exists so that case 18 can append directly.
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // Ends only when ReadByte returns -1; the message is taken to span the rest of the stream,
      // so trailing data would be read as extra fields.
      while (true) {
        var key = stream.ReadByte();
        if (key == -1)
          break;
        // Key bytes pack (field << 3) | wire type: 10 is field 1, 18 is field 2 and 26 is field 3,
        // each with wire type 2 (length-delimited). Unknown fields and multi-byte keys reach the
        // default branch.
        switch (key) {
          case 10:
            if (instance.StatusCode == null)
              instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 26:
            // If a faction object is already present, the incoming bytes are merged into it
            // instead of replacing it, so fields set in an earlier occurrence survive.
            if (instance.Faction == null)
              instance.Faction = Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIFactionNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIFactionNetwork.DeserializeLengthDelimited(stream, instance.Faction);
            continue;
          default:
            // Decodes the full varint key starting from the byte already read; SkipKey then moves
            // past the value according to its wire type.
            var key214 = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
            uint field214 = key214.Field;
            // Field number 0 cannot occur in valid protobuf data, so this branch throws rather
            // than skipping, which would hide a corrupt or misaligned stream.
            if (field214 == 0)
              throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key214);
            continue;
        }
      }
      return instance;
    }
    public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Faction.ResponseFactionInfoNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Faction.ResponseFactionInfoNetwork instance) {
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // The varint prefix is the body size; adding the Position after the prefix gives the end
      // offset. Example: prefix 0x96 0x01 (150) read from position 10 leaves Position at 12, so
      // limit is 162.
      long limit = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit = stream.Position + limit;
      // Compares against stream.Position, so the stream must report its position; end of stream
      // before limit throws EndOfStreamException.
      while (stream.Position < limit) {
        var keyByte = stream.ReadByte();
        switch (keyByte) {
          case -1:
            throw new global::System.IO.EndOfStreamException();
          case 10:
            if (instance.StatusCode == null)
              instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 26:
            if (instance.Faction == null)
              instance.Faction = Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIFactionNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIFactionNetwork.DeserializeLengthDelimited(stream, instance.Faction);
            continue;
          default:
            var key214 = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field214 = key214.Field;
            if (field214 == 0)
              throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key214);
            continue;
        }
      }
      // A nested field can end past limit, which ends the loop with Position beyond the boundary;
      // that case is reported here instead of being accepted.
      if (stream.Position != limit)
        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
      return instance;
    }
    public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Faction.ResponseFactionInfoNetwork DeserializeLength(global::System.IO.Stream stream, int length, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Faction.ResponseFactionInfoNetwork instance) {
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // The caller supplies the size, so this suits a message whose length was read or known
      // separately.
      long limit = stream.Position + length;
      while (stream.Position < limit) {
        var keyByte = stream.ReadByte();
        switch (keyByte) {
          case -1:
            throw new global::System.IO.EndOfStreamException();
          case 10:
            if (instance.StatusCode == null)
              instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 26:
            if (instance.Faction == null)
              instance.Faction = Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIFactionNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIFactionNetwork.DeserializeLengthDelimited(stream, instance.Faction);
            continue;
          default:
            var key214 = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field214 = key214.Field;
            if (field214 == 0)
              throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key214);
            continue;
        }
      }
      if (stream.Position != limit)
        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
      return instance;
    }
    public byte[] ToBytes() {
      return SerializeToBytes(this);
    }
    public static void Serialize(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Faction.ResponseFactionInfoNetwork instance) {
      // Takes a MemoryStream from the shared ProtocolParser.Stack pool, used as a temporary buffer
      // for each nested field and returned at the end.
      var msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      if (instance.StatusCode != null) {
        // Key 10 (field 1, length-delimited) goes straight to the output stream; the body is
        // measured in msField first.
        stream.WriteByte(10);
        // Resets the temporary buffer so its Length reflects only the field about to be written.
        msField.SetLength(0);
        Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
        // Writes the body length as a varint before the body. Example: a 130-byte faction record
        // needs two prefix bytes (0x82 0x01), so field 3 takes 1 + 2 + 130 = 133 bytes.
        uint sizeField214 = (uint)msField.Length;
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, sizeField214);
        // GetBuffer exposes the internal array, which may be larger than the content, hence the
        // explicit byte count.
        stream.Write(msField.GetBuffer(), 0, (int)sizeField214);
      }
      if (instance.EntityUpdates != null) {
        // Each entity update is framed on its own with key 18; null or empty lists produce no
        // field 2 bytes.
        foreach (var i in instance.EntityUpdates) {
          stream.WriteByte(18);
          msField.SetLength(0);
          Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, i);
          uint sizeField214 = (uint)msField.Length;
          SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, sizeField214);
          stream.Write(msField.GetBuffer(), 0, (int)sizeField214);
        }
      }
      if (instance.Faction != null) {
        stream.WriteByte(26);
        msField.SetLength(0);
        Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIFactionNetwork.Serialize(msField, instance.Faction);
        uint sizeField214 = (uint)msField.Length;
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, sizeField214);
        stream.Write(msField.GetBuffer(), 0, (int)sizeField214);
      }
      // Puts the borrowed stream back so the next Serialize call can reuse it.
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
    }
    public static byte[] SerializeToBytes(Gen.Com.Elroria.Warlands.Base.Protocol.Response.Faction.ResponseFactionInfoNetwork instance) {
      // ToArray returns only the bytes written, not the MemoryStream's spare capacity.
      using (var ms = new global::System.IO.MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Faction.ResponseFactionInfoNetwork instance) {
      // The body is produced in full before writing, because its length must be written as the
      // varint prefix that DeserializeLengthDelimited expects.
      var data = SerializeToBytes(instance);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
      stream.Write(data, 0, data.Length);
    }
  }

}
