/*
 * Decodes and encodes a protocol-buffers message with three length-delimited fields: a status code
 * (field 1), a repeated list of entity updates (field 2) and a repeated list of alliance wars
 * (field 3). Every read entry point leads into one of three key loops. The loops differ only in
 * where the message ends: at end of stream, after a varint length prefix, or after a length the
 * caller gives. Nested messages are parsed by their own types' DeserializeLengthDelimited. Writing
 * goes through Serialize, which borrows a scratch MemoryStream from ProtocolParser.Stack to
 * measure each nested message before writing its length prefix.
 */
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance {
  [global::System.SerializableAttribute()]
  public class ResponseAllianceWarOverviewNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
    public ResponseAllianceWarOverviewNetwork() {
    }

    /// <summary>
    /// Stays null when field 1 is missing from the input. If field 1 appears more than once, later
    /// occurrences are merged into the same object instead of replacing it.
    /// </summary>
    public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode {
      get;
      set;
    }

    /// <summary>
    /// Every Deserialize variant creates this list when it is null and then only appends to it.
    /// Reading into an instance that already holds items therefore keeps the old items ahead of the
    /// new ones.
    /// </summary>
    public global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates {
      get;
      set;
    }

    public global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceWarNetwork> AllianceWars {
      get;
      set;
    }

    /// <summary>
    /// Parses buffer into this object itself, so incoming data is merged into the existing values
    /// rather than clearing them. The returned reference is this instance.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
      return Deserialize(buffer, this);
    }

    /// <summary>
    /// Treats the whole rest of the stream as one message, so reading stops only at end of stream.
    /// </summary>
    public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarOverviewNetwork Deserialize(global::System.IO.Stream stream) {
      Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarOverviewNetwork instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarOverviewNetwork();
      Deserialize(stream, instance);
      return instance;
    }

    /// <summary>
    /// Expects a varint byte count before the message body, which is the form
    /// SerializeLengthDelimited writes. It leaves the stream just after that body, so further data
    /// can follow.
    /// </summary>
    public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarOverviewNetwork DeserializeLengthDelimited(global::System.IO.Stream stream) {
      Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarOverviewNetwork instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarOverviewNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarOverviewNetwork DeserializeLength(global::System.IO.Stream stream, int length) {
      Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarOverviewNetwork instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarOverviewNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    /// <summary>
    /// Wraps buffer in a MemoryStream and reads it to its end, so the buffer must hold exactly one
    /// message with no length prefix.
    /// </summary>
    public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarOverviewNetwork Deserialize(byte[] buffer) {
      Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarOverviewNetwork instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarOverviewNetwork();
      using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer)) {
        Deserialize(ms, instance);
      }
      return instance;
    }

    public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarOverviewNetwork Deserialize(byte[] buffer, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarOverviewNetwork instance) {
      using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer)) {
        Deserialize(ms, instance);
      }
      return instance;
    }

    /// <summary>
    /// Reads one key per turn. For fields 1 to 3 sent length-delimited, the key is a single byte
    /// equal to field number times 8 plus wire type 2, which gives the cases 10, 18 and 26.
    /// </summary>
    public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarOverviewNetwork Deserialize(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarOverviewNetwork instance) {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      if(instance.AllianceWars == null)
        instance.AllianceWars = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceWarNetwork>();
      while (true) {
        // Here, ReadByte returning -1 is the normal end of an unbounded message. In the bounded
        // readers below, it means the input was cut short.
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
            // Each key 18 decodes one length-prefixed entity update and appends it, so the list
            // keeps the wire order.
            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 26:
            instance.AllianceWars.Add(Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceWarNetwork.DeserializeLengthDelimited(stream));
            continue;
          default:
            // Other keys are parsed in full and their values skipped, so unknown fields do not
            // stop decoding. This covers multi-byte keys for field 16 and above, and fields 1 to 3
            // sent with a wire type other than 2, such as key 8 for field 1 as a varint.
            SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            global::System.UInt32 fieldId = key.Field;
            // Field number 0 is never valid in protocol buffers, so seeing it means the reader has
            // lost its place in the stream.
            if (fieldId == 0) {
              throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            }
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      
      return instance;
    }

    public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarOverviewNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarOverviewNetwork instance) {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      if(instance.AllianceWars == null)
        instance.AllianceWars = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceWarNetwork>();
      // The prefix is turned into an absolute end position. For example, at position 0 a prefix
      // byte of 7 leaves Position at 1, so limit becomes 8 and bytes 1 to 7 form the body. The
      // stream's Position must be readable.
      long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      
      while (true) {
        // Landing exactly on limit ends the message. Being past it means a nested field's own
        // length ran over this message's boundary, and that is reported rather than eating into
        // whatever follows.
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
            instance.AllianceWars.Add(Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceWarNetwork.DeserializeLengthDelimited(stream));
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

    public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarOverviewNetwork DeserializeLength(global::System.IO.Stream stream, int length, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarOverviewNetwork instance) {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      if(instance.AllianceWars == null)
        instance.AllianceWars = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceWarNetwork>();
      // Uses the same bounded loop as the length-delimited reader, but the caller supplies the
      // length, so no prefix is read here.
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
            instance.AllianceWars.Add(Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceWarNetwork.DeserializeLengthDelimited(stream));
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

    public static void Serialize(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarOverviewNetwork instance) {
      // The scratch stream is popped once for the whole call and pushed back at the end. Every
      // nested field reuses it, because each length must be known before its body is written.
      var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      if (instance.StatusCode != null) {
        stream.WriteByte(10);
        // Clearing the scratch stream before each field keeps bytes from the previous field out of
        // this field's length and body.
        msField.SetLength(0);
        Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
        uint length = (uint)msField.Length;
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
        // GetBuffer exposes the MemoryStream's internal array, which can be longer than its
        // content, so only the first length bytes are copied. For a 5-byte status code, the output
        // is 10, then 5, then those 5 bytes.
        stream.Write(msField.GetBuffer(), 0, (int)length);
      }
      // A null list and an empty list both write nothing, and a reader then returns an empty list.
      // The two cases cannot be told apart after a round trip.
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
      if (instance.AllianceWars != null) {
        foreach (Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceWarNetwork allianceWarsItem in instance.AllianceWars) {
          stream.WriteByte(26);
          msField.SetLength(0);
          Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceWarNetwork.Serialize(msField, allianceWarsItem);
          uint length = (uint)msField.Length;
          SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
    }

    public static byte[] SerializeToBytes(Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarOverviewNetwork instance) {
      // Serializes into a fresh MemoryStream and copies out exactly the bytes written, using
      // ToArray.
      using (var ms = new global::System.IO.MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceWarOverviewNetwork instance) {
      // The message is serialized to an array first, because its byte count must be written as a
      // varint prefix before the body. DeserializeLengthDelimited reads this form back.
      var data = SerializeToBytes(instance);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
      stream.Write(data, 0, data.Length);
    }
  }
  
}
