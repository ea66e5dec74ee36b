/*
 * Encodes and decodes a three-field response message in the protocol buffer wire format. The
 * fields are a status code, a repeated list of entity updates and an equipment view, each carried
 * as a length-delimited nested message. The static Deserialize overloads end up in one of three
 * parsing loops, which differ only in where they stop: at end of stream, at a varint length prefix
 * read first, or at a length the caller gives. Each loop dispatches on a single key byte, hands
 * the nested bytes to that field type's DeserializeLengthDelimited, and skips unknown fields.
 * Serialize writes each present field through a MemoryStream borrowed from ProtocolParser.Stack,
 * so the nested length can be written before the nested bytes.
 */
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment {

  [global::System.Serializable]
  public class ResponseEquipmentNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
    /// <summary>
    /// Leaves all three properties null; the deserializers create the EntityUpdates list when
    /// needed, and Serialize omits null fields.
    /// </summary>
    public ResponseEquipmentNetwork() {
    }
    public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
    /// <summary>
    /// Field 2 is repeated: every occurrence in the input is appended, so decoding into an instance
    /// that already holds entries adds to them rather than replacing them.
    /// </summary>
    public System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
    public Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentViewNetwork Equipment { get; set; }
    /// <summary>
    /// Decodes into this object rather than a new one, so values already set are merged with what
    /// the buffer holds, by the rules in Deserialize below.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
      return Deserialize(buffer, this);
    }
    public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseEquipmentNetwork Deserialize(global::System.IO.Stream stream) {
      var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseEquipmentNetwork();
      Deserialize(stream, instance);
      return instance;
    }
    public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseEquipmentNetwork DeserializeLengthDelimited(global::System.IO.Stream stream) {
      var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseEquipmentNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    /// <summary>
    /// Reads exactly length bytes from the current position, for callers that know the message size
    /// from somewhere other than a varint prefix.
    /// </summary>
    public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseEquipmentNetwork DeserializeLength(global::System.IO.Stream stream, int length) {
      var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseEquipmentNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }
    public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseEquipmentNetwork Deserialize(byte[] buffer) {
      var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseEquipmentNetwork();
      // The MemoryStream only wraps the given array and is disposed once decoding has read it to
      // its end.
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseEquipmentNetwork Deserialize(byte[] buffer, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseEquipmentNetwork instance) {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseEquipmentNetwork Deserialize(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseEquipmentNetwork instance) {
      // Created here so that the field 2 case can call Add without a null check; an existing list
      // is kept and appended to.
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // Reads until ReadByte returns -1, so this overload assumes the message fills the rest of
      // the stream; any bytes after it would be parsed as more fields.
      while (true) {
        var key = stream.ReadByte();
        if (key == -1)
          break;
        // Each case is a whole key byte, (field number << 3) | wire type: 10 is field 1, 18 is
        // field 2 and 26 is field 3, all with wire type 2 (length-delimited). Keys for field
        // numbers 16 and above need more than one byte and go to the default branch.
        switch (key) {
          case 10:
            // A second occurrence of field 1 merges into the existing status code object instead
            // of replacing it.
            if (instance.StatusCode == null)
              instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 26:
            if (instance.Equipment == null)
              instance.Equipment = Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentViewNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentViewNetwork.DeserializeLengthDelimited(stream, instance.Equipment);
            continue;
          default:
            // ReadKey combines the byte already read with any varint continuation bytes to recover
            // the field number and wire type; SkipKey then discards the value according to its
            // wire type, so unknown fields are ignored.
            var key214 = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
            uint field214 = key214.Field;
            // Field number 0 is never valid in protobuf, so it means the stream is misaligned or
            // corrupt; throwing stops the loop from reading on through garbage.
            if (field214 == 0)
              throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key214);
            continue;
        }
      }
      return instance;
    }
    public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseEquipmentNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseEquipmentNetwork instance) {
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // The message begins with a varint byte count, and limit becomes the absolute position where
      // the message ends. Example: prefix 0x05 read at position 0 leaves Position at 1, so limit
      // is 6.
      long limit = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit = stream.Position + limit;
      // Depends on stream.Position, so the stream must support it; reaching end of stream before
      // limit means the message is truncated, and the loop throws.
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
            if (instance.Equipment == null)
              instance.Equipment = Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentViewNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentViewNetwork.DeserializeLengthDelimited(stream, instance.Equipment);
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
      // A nested field whose own length ran past limit leaves Position beyond it; the loop then
      // exits, and this check reports the overrun instead of accepting it.
      if (stream.Position != limit)
        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
      return instance;
    }
    public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseEquipmentNetwork DeserializeLength(global::System.IO.Stream stream, int length, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseEquipmentNetwork instance) {
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // No prefix is read; length is used as given. A negative length puts limit behind Position,
      // so the loop never runs and the check after it throws.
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
            if (instance.Equipment == null)
              instance.Equipment = Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentViewNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentViewNetwork.DeserializeLengthDelimited(stream, instance.Equipment);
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
    public static void Serialize(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseEquipmentNetwork instance) {
      // Borrows a reusable MemoryStream from ProtocolParser.Stack; every field below is written
      // into it in turn, and it is pushed back at the end.
      var msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      if (instance.StatusCode != null) {
        // Key byte 10 means field 1, length-delimited. It goes to the outer stream first, while
        // the nested body goes to msField so its size can be measured.
        stream.WriteByte(10);
        // Clears whatever the previous field left in the borrowed stream, so Length measures only
        // this field's bytes.
        msField.SetLength(0);
        Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
        // Writes the nested length as a varint, then the body. Example: a 3-byte status body
        // produces 0A 03 followed by those 3 bytes, 5 bytes in all; a 200-byte body needs a
        // two-byte length prefix.
        uint sizeField214 = (uint)msField.Length;
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, sizeField214);
        // GetBuffer returns the underlying array, which can be longer than the data written, so
        // only sizeField214 bytes are copied.
        stream.Write(msField.GetBuffer(), 0, (int)sizeField214);
      }
      if (instance.EntityUpdates != null) {
        // Writes one key, length and body per element, in list order; an empty or null list writes
        // nothing for field 2.
        foreach (var i in instance.EntityUpdates) {
          stream.WriteByte(18);
          msField.SetLength(0);
          Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, i);
          uint sizeField214 = (uint)msField.Length;
          SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, sizeField214);
          stream.Write(msField.GetBuffer(), 0, (int)sizeField214);
        }
      }
      if (instance.Equipment != null) {
        stream.WriteByte(26);
        msField.SetLength(0);
        Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentViewNetwork.Serialize(msField, instance.Equipment);
        uint sizeField214 = (uint)msField.Length;
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, sizeField214);
        stream.Write(msField.GetBuffer(), 0, (int)sizeField214);
      }
      // Returns the borrowed stream to the pool for later Serialize calls.
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
    }
    /// <summary>
    /// Builds the message in a growable MemoryStream, then ToArray copies out exactly the bytes
    /// written.
    /// </summary>
    public static byte[] SerializeToBytes(Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseEquipmentNetwork instance) {
      using (var ms = new global::System.IO.MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseEquipmentNetwork instance) {
      // Serializes fully first because the varint length prefix must be known before the body is
      // written; the output is what DeserializeLengthDelimited reads back.
      var data = SerializeToBytes(instance);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
      stream.Write(data, 0, data.Length);
    }
  }

}
