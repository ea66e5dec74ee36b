/*
 * Decodes and encodes a protocol-buffers message with three length-delimited fields: a status code
 * (field 1), a repeated list of entity updates (field 2) and a single alliance war (field 3).
 * Three key loops share the same switch and differ only in how they find the end of the message:
 * at end of stream, after a varint length prefix read first, or after a length passed in. Both
 * single-object fields merge repeated occurrences into one object, while entity updates pile up in
 * a list. Serialize writes the fields in number order and measures each nested message in a
 * scratch MemoryStream borrowed from ProtocolParser.Stack.
 */
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance {
  [global::System.SerializableAttribute()]
  public class ResponseAllianceWarStartNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
    public ResponseAllianceWarStartNetwork() {
    }

    /// <summary>
    /// Left null when field 1 never appears. Serialize writes field 1 only when this is non-null.
    /// </summary>
    public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode {
      get;
      set;
    }

    /// <summary>
    /// The readers create this list when it is null but never clear it, so it grows across repeated
    /// reads into the same instance.
    /// </summary>
    public global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates {
      get;
      set;
    }

    /// <summary>
    /// Unlike a repeated field, several field-3 entries in the input still produce one object: the
    /// first entry creates it and each later entry is passed to the nested reader along with it.
    /// When writing, a null value is simply left out.
    /// </summary>
    public Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceWarNetwork AllianceWar {
      get;
      set;
    }

    /// <summary>
    /// Decodes buffer into this instance, merging with whatever it already holds, and returns the
    /// same instance.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
      return Deserialize(buffer, this);
    }

    public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarStartNetwork Deserialize(global::System.IO.Stream stream) {
      Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarStartNetwork instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarStartNetwork();
      Deserialize(stream, instance);
      return instance;
    }

    /// <summary>
    /// Reads a varint byte count and then exactly that many bytes, leaving the stream positioned
    /// right after them.
    /// </summary>
    public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarStartNetwork DeserializeLengthDelimited(global::System.IO.Stream stream) {
      Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarStartNetwork instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarStartNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    /// <summary>
    /// For a message whose byte count the caller already knows, so no prefix is read from the
    /// stream.
    /// </summary>
    public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarStartNetwork DeserializeLength(global::System.IO.Stream stream, int length) {
      Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarStartNetwork instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarStartNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarStartNetwork Deserialize(byte[] buffer) {
      Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarStartNetwork instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarStartNetwork();
      using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer)) {
        Deserialize(ms, instance);
      }
      return instance;
    }

    /// <summary>
    /// Reads into the given instance rather than a new one, so the buffer's contents are merged
    /// into its current values.
    /// </summary>
    public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarStartNetwork Deserialize(byte[] buffer, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarStartNetwork instance) {
      using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer)) {
        Deserialize(ms, instance);
      }
      return instance;
    }

    /// <summary>
    /// This unbounded reader takes keys until the stream reports its end, so it fits a stream or
    /// buffer that holds one message and nothing after it.
    /// </summary>
    public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarStartNetwork Deserialize(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarStartNetwork instance) {
      // Only the list needs creating up front, because the two single-object fields are created
      // lazily by their own cases.
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      while (true) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        
        switch (keyByte) {
          case 10:
            if (instance.StatusCode == null) {
              instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            } else {
              Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            }
            continue;
          case 18:
            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 26:
            // A second field-3 entry does not replace the object. The existing object is handed to
            // the nested type's instance overload, which parses into it.
            if (instance.AllianceWar == null) {
              instance.AllianceWar = Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceWarNetwork.DeserializeLengthDelimited(stream);
            } else {
              Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceWarNetwork.DeserializeLengthDelimited(stream, instance.AllianceWar);
            }
            continue;
          default:
            // Other keys take this path, including multi-byte keys and known field numbers sent
            // with an unexpected wire type. ReadKey finishes decoding the key, and SkipKey jumps
            // over its value according to the wire type.
            SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            global::System.UInt32 fieldId = key.Field;
            // A decoded field number of 0 is invalid in protocol buffers, so parsing stops with an
            // exception instead of guessing.
            if (fieldId == 0) {
              throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            }
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      
      return instance;
    }

    public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarStartNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarStartNetwork instance) {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // The limit is fixed before the loop. For example, if the stream is at position 20 and the
      // prefix byte is 12, Position becomes 21 and limit becomes 33.
      long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      
      while (true) {
        // The loop ends only when Position equals limit exactly. Overshooting means a nested field
        // claimed more bytes than this message holds, and that is reported as an error.
        if (stream.Position >= limit) {
          if (stream.Position == limit)
            break;
          else
            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        
        int keyByte = stream.ReadByte();
        // Inside a bounded message, the length promised more bytes, so an early end of stream is
        // an error here rather than a normal stop.
        if (keyByte == -1)
          throw new System.IO.EndOfStreamException();
        switch (keyByte) {
          case 10:
            if (instance.StatusCode == null) {
              instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            } else {
              Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            }
            continue;
          case 18:
            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 26:
            if (instance.AllianceWar == null) {
              instance.AllianceWar = Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceWarNetwork.DeserializeLengthDelimited(stream);
            } else {
              Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceWarNetwork.DeserializeLengthDelimited(stream, instance.AllianceWar);
            }
            continue;
          default:
            SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            global::System.UInt32 fieldId = key.Field;
            if (fieldId == 0) {
              throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            }
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      
      return instance;
    }

    public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarStartNetwork DeserializeLength(global::System.IO.Stream stream, int length, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarStartNetwork instance) {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // The limit counts from the current position. A length of 0 therefore ends the loop at once,
      // leaving StatusCode and AllianceWar null and the list empty.
      long limit = stream.Position +  length;
      while (true) {
        if (stream.Position >= limit) {
          if (stream.Position == limit)
            break;
          else
            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new System.IO.EndOfStreamException();
        switch (keyByte) {
          case 10:
            if (instance.StatusCode == null) {
              instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            } else {
              Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            }
            continue;
          case 18:
            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 26:
            if (instance.AllianceWar == null) {
              instance.AllianceWar = Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceWarNetwork.DeserializeLengthDelimited(stream);
            } else {
              Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceWarNetwork.DeserializeLengthDelimited(stream, instance.AllianceWar);
            }
            continue;
          default:
            SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            global::System.UInt32 fieldId = key.Field;
            if (fieldId == 0) {
              throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            }
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      
      return instance;
    }

    public byte[] ToBytes() {
      return SerializeToBytes(this);
    }

    public static void Serialize(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarStartNetwork instance) {
      // One scratch stream is borrowed for all fields, so each nested message can be measured
      // before its length prefix is written.
      var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      if (instance.StatusCode != null) {
        stream.WriteByte(10);
        // Resetting the length to 0 discards the previous field's bytes, so this field's length
        // counts only its own encoding.
        msField.SetLength(0);
        Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
        uint length = (uint)msField.Length;
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
        // The internal buffer may be larger than the content, so only length bytes are written. A
        // 300-byte status code gives key 10, a two-byte varint length, then 300 bytes.
        stream.Write(msField.GetBuffer(), 0, (int)length);
      }
      if (instance.EntityUpdates != null) {
        foreach (Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork entityUpdatesItem in instance.EntityUpdates) {
          stream.WriteByte(18);
          msField.SetLength(0);
          Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, entityUpdatesItem);
          uint length = (uint)msField.Length;
          SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      // Field 3 is written at most once and after all entity updates, so the output order is
      // always 1, 2, 3, whatever order the fields were read in.
      if (instance.AllianceWar != null) {
        stream.WriteByte(26);
        msField.SetLength(0);
        Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceWarNetwork.Serialize(msField, instance.AllianceWar);
        uint length = (uint)msField.Length;
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
        stream.Write(msField.GetBuffer(), 0, (int)length);
      }
      SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
    }

    public static byte[] SerializeToBytes(Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarStartNetwork instance) {
      // Writes into a fresh growable MemoryStream, and ToArray returns only the bytes actually
      // written.
      using (var ms = new global::System.IO.MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarStartNetwork instance) {
      // Serializing to an array first gives the byte count needed for the varint prefix written
      // ahead of the body. DeserializeLengthDelimited consumes this exact layout.
      var data = SerializeToBytes(instance);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
      stream.Write(data, 0, data.Length);
    }
  }
  
}
