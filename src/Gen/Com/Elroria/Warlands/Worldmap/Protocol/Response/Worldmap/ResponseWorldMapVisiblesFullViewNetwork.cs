/*
 * Converts a response made of a status code and four repeated lists of nested messages (entity
 * updates, castles, NPCs and outposts) to and from the protocol buffer wire format, using the
 * SilentOrbit.ProtocolBuffers parser. Every field is a length-delimited nested message, so
 * encoding and decoding each element is handed to that element type's Serialize and
 * DeserializeLengthDelimited. The public deserialize overloads all end in one of three field
 * loops, which stop at end of stream, at the end given by a varint length prefix, or after a byte
 * count given by the caller. Serialize writes the fields in number order through a scratch
 * MemoryStream borrowed from the parser's shared stack and pushed back when it is done.
 */
using System.Collections.Generic;

namespace Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap {
  [System.Serializable]
  public class ResponseWorldMapVisiblesFullViewNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
    /// <summary>
    /// Field 1, key byte 10. It is null until it is seen on the wire and is left out of the output
    /// when it is null.
    /// </summary>
    public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode {
      get;
      set;
    }
    /// <summary>
    /// Field 2, key byte 18. Each element is a separate length-delimited entry on the wire, and
    /// decoded elements are appended in the order they are read.
    /// </summary>
    public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates {
      get;
      set;
    }
    /// <summary>
    /// Field 3, key byte 26, repeated like EntityUpdates.
    /// </summary>
    public List<Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataWorldMapCastlesFullViewNetwork> WorldMapCastles {
      get;
      set;
    }
    /// <summary>
    /// Field 4, key byte 34, repeated like EntityUpdates.
    /// </summary>
    public List<Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataINpcFullViewNetwork> WorldmapNpcs {
      get;
      set;
    }
    /// <summary>
    /// Field 5, key byte 42, repeated like EntityUpdates.
    /// </summary>
    public List<Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataIOutpostFullViewNetwork> Outposts {
      get;
      set;
    }
    /// <summary>
    /// Decodes into this instance, so elements already in the lists stay and decoded ones are added
    /// after them, and an existing StatusCode is merged into rather than replaced.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
      return ResponseWorldMapVisiblesFullViewNetwork.Deserialize(buffer, this);
    }
    public static ResponseWorldMapVisiblesFullViewNetwork Deserialize(System.IO.Stream stream) {
      ResponseWorldMapVisiblesFullViewNetwork instance = new ResponseWorldMapVisiblesFullViewNetwork();
      ResponseWorldMapVisiblesFullViewNetwork.Deserialize(stream, instance);
      return instance;
    }
    /// <summary>
    /// Expects the message body to be preceded by its varint byte length.
    /// </summary>
    public static ResponseWorldMapVisiblesFullViewNetwork DeserializeLengthDelimited(System.IO.Stream stream) {
      ResponseWorldMapVisiblesFullViewNetwork instance = new ResponseWorldMapVisiblesFullViewNetwork();
      ResponseWorldMapVisiblesFullViewNetwork.DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    /// <summary>
    /// Reads exactly length bytes from the current position, without reading any prefix.
    /// </summary>
    public static ResponseWorldMapVisiblesFullViewNetwork DeserializeLength(System.IO.Stream stream, int length) {
      ResponseWorldMapVisiblesFullViewNetwork instance = new ResponseWorldMapVisiblesFullViewNetwork();
      ResponseWorldMapVisiblesFullViewNetwork.DeserializeLength(stream, length, instance);
      return instance;
    }
    /// <summary>
    /// Decoding stops at the end of the array. An empty array yields an instance with four empty
    /// lists and a null StatusCode.
    /// </summary>
    public static ResponseWorldMapVisiblesFullViewNetwork Deserialize(byte[] buffer) {
      ResponseWorldMapVisiblesFullViewNetwork instance = new ResponseWorldMapVisiblesFullViewNetwork();
      using (var ms = new System.IO.MemoryStream(buffer))
        ResponseWorldMapVisiblesFullViewNetwork.Deserialize(ms, instance);
      return instance;
    }
    public static ResponseWorldMapVisiblesFullViewNetwork Deserialize(byte[] buffer, ResponseWorldMapVisiblesFullViewNetwork instance) {
      using (var ms = new System.IO.MemoryStream(buffer))
        ResponseWorldMapVisiblesFullViewNetwork.Deserialize(ms, instance);
      return instance;
    }
    /// <summary>
    /// Reads until ReadByte returns -1, so the stream must hold this message and nothing after it.
    /// </summary>
    public static ResponseWorldMapVisiblesFullViewNetwork Deserialize(System.IO.Stream stream, ResponseWorldMapVisiblesFullViewNetwork instance) {
      // Only missing lists are created, which is what lets repeated calls on one instance
      // accumulate elements.
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      if (instance.WorldMapCastles == null)
        instance.WorldMapCastles = new List<Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataWorldMapCastlesFullViewNetwork>();
      if (instance.WorldmapNpcs == null)
        instance.WorldmapNpcs = new List<Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataINpcFullViewNetwork>();
      if (instance.Outposts == null)
        instance.Outposts = new List<Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataIOutpostFullViewNetwork>();
      while (true) {
        // All field numbers here are at most 5, so each key is one byte equal to (field << 3) | 2,
        // where wire type 2 means length-delimited; for example, field 5 gives 40 + 2 = 42.
        int keyByte = stream.ReadByte();
        if (keyByte == -1){
          break;
        }
        switch (keyByte) {
          // A repeated StatusCode entry updates the existing object in place rather than replacing
          // it.
          case 10:
          if (instance.StatusCode == null) {
            instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
          }
          else {
            Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          }
          continue;
          case 18:
          instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
          continue;
          case 26:
          instance.WorldMapCastles.Add(Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataWorldMapCastlesFullViewNetwork.DeserializeLengthDelimited(stream));
          continue;
          case 34:
          instance.WorldmapNpcs.Add(Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataINpcFullViewNetwork.DeserializeLengthDelimited(stream));
          continue;
          case 42:
          instance.Outposts.Add(Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataIOutpostFullViewNetwork.DeserializeLengthDelimited(stream));
          continue;
        }
        // Reached both for multi-byte keys and for a known field number sent with another wire
        // type; either way the full key is decoded and then skipped.
        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
        uint field = key.Field;
        // A field number of 0 cannot occur in valid protobuf data, so it means the reader has lost
        // its place.
        if (field == 0)
          throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        // Skipping by wire type lets this code read messages that carry fields it does not know.
        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      return instance;
    }
    public static ResponseWorldMapVisiblesFullViewNetwork DeserializeLengthDelimited(System.IO.Stream stream, ResponseWorldMapVisiblesFullViewNetwork instance) {
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      if (instance.WorldMapCastles == null)
        instance.WorldMapCastles = new List<Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataWorldMapCastlesFullViewNetwork>();
      if (instance.WorldmapNpcs == null)
        instance.WorldmapNpcs = new List<Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataINpcFullViewNetwork>();
      if (instance.Outposts == null)
        instance.Outposts = new List<Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataIOutpostFullViewNetwork>();
      // The varint prefix plus the current Position gives the absolute end offset, so the stream
      // must support Position; for example, a 40-byte body whose prefix ends at offset 3 stops at
      // 43.
      long length = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      length += (long)stream.Position;
      while (stream.Position < length){
        int keyByte = stream.ReadByte();
        // Inside a declared length, reaching end of stream is an error rather than a normal stop.
        if (keyByte == -1)
          throw new System.IO.EndOfStreamException();
        switch (keyByte) {
          case 10:
          if (instance.StatusCode == null) {
            instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
          }
          else {
            Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          }
          continue;
          case 18:
          instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
          continue;
          case 26:
          instance.WorldMapCastles.Add(Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataWorldMapCastlesFullViewNetwork.DeserializeLengthDelimited(stream));
          continue;
          case 34:
          instance.WorldmapNpcs.Add(Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataINpcFullViewNetwork.DeserializeLengthDelimited(stream));
          continue;
          case 42:
          instance.Outposts.Add(Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataIOutpostFullViewNetwork.DeserializeLengthDelimited(stream));
          continue;
        }
        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
        uint field = key.Field;
        if (field == 0)
          throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      // A nested message whose own length reaches past the declared end leaves Position beyond it,
      // and that mismatch throws instead of returning a partial message.
      if (stream.Position != length)
        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
      return instance;
    }
    public static ResponseWorldMapVisiblesFullViewNetwork DeserializeLength(System.IO.Stream stream, int length, ResponseWorldMapVisiblesFullViewNetwork instance) {
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      if (instance.WorldMapCastles == null)
        instance.WorldMapCastles = new List<Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataWorldMapCastlesFullViewNetwork>();
      if (instance.WorldmapNpcs == null)
        instance.WorldmapNpcs = new List<Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataINpcFullViewNetwork>();
      if (instance.Outposts == null)
        instance.Outposts = new List<Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataIOutpostFullViewNetwork>();
      // Same as the prefixed loop, except that the end offset is Position plus the caller's
      // length.
      long limit = (long)stream.Position + length;
      while (stream.Position < limit){
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new System.IO.EndOfStreamException();
        switch (keyByte) {
          case 10:
          if (instance.StatusCode == null) {
            instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
          }
          else {
            Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          }
          continue;
          case 18:
          instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
          continue;
          case 26:
          instance.WorldMapCastles.Add(Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataWorldMapCastlesFullViewNetwork.DeserializeLengthDelimited(stream));
          continue;
          case 34:
          instance.WorldmapNpcs.Add(Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataINpcFullViewNetwork.DeserializeLengthDelimited(stream));
          continue;
          case 42:
          instance.Outposts.Add(Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataIOutpostFullViewNetwork.DeserializeLengthDelimited(stream));
          continue;
        }
        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
        uint field = key.Field;
        if (field == 0)
          throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      if (stream.Position != limit)
        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
      return instance;
    }
    /// <summary>
    /// Serializes without a length prefix.
    /// </summary>
    public byte[] ToBytes() {
      return ResponseWorldMapVisiblesFullViewNetwork.SerializeToBytes(this);
    }
    public static void Serialize(System.IO.Stream stream, ResponseWorldMapVisiblesFullViewNetwork instance) {
      // Each nested message is serialized into this borrowed scratch stream first, so its length
      // can be written before its bytes.
      var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      if (instance.StatusCode != null) {
        stream.WriteByte(10);
        // Resets the scratch stream so that no bytes from an earlier field remain.
        msField.SetLength(0);
        Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
        uint length = (uint)msField.Length;
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
        // GetBuffer exposes the backing array, which can be larger than the data, so the write is
        // limited to length bytes.
        stream.Write(msField.GetBuffer(), 0, (int)length);
      }
      // Null and empty lists both produce no output and read back as empty lists.
      if (instance.EntityUpdates != null) {
        foreach (Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork i in instance.EntityUpdates) {
          stream.WriteByte(18);
          msField.SetLength(0);
          Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, i);
          uint length = (uint)msField.Length;
          SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      if (instance.WorldMapCastles != null) {
        foreach (Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataWorldMapCastlesFullViewNetwork i in instance.WorldMapCastles) {
          stream.WriteByte(26);
          msField.SetLength(0);
          Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataWorldMapCastlesFullViewNetwork.Serialize(msField, i);
          uint length = (uint)msField.Length;
          SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      if (instance.WorldmapNpcs != null) {
        foreach (Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataINpcFullViewNetwork i in instance.WorldmapNpcs) {
          stream.WriteByte(34);
          msField.SetLength(0);
          Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataINpcFullViewNetwork.Serialize(msField, i);
          uint length = (uint)msField.Length;
          SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      // Because this message has no scalar field, an instance whose StatusCode is null and whose
      // lists are empty or null serializes to zero bytes.
      if (instance.Outposts != null) {
        foreach (Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataIOutpostFullViewNetwork i in instance.Outposts) {
          stream.WriteByte(42);
          msField.SetLength(0);
          Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataIOutpostFullViewNetwork.Serialize(msField, i);
          uint length = (uint)msField.Length;
          SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      // Hands the scratch stream back to the shared stack for the next Serialize call.
      SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
    }
    public static byte[] SerializeToBytes(ResponseWorldMapVisiblesFullViewNetwork instance) {
      using (var ms = new System.IO.MemoryStream()) {
        ResponseWorldMapVisiblesFullViewNetwork.Serialize(ms, instance);
        // ToArray returns only the written bytes, not the stream's spare capacity.
        return ms.ToArray();
      }
    }
    public static void SerializeLengthDelimited(System.IO.Stream stream, ResponseWorldMapVisiblesFullViewNetwork instance) {
      // The whole message is built first because its length prefix has to come before it.
      byte[] data = ResponseWorldMapVisiblesFullViewNetwork.SerializeToBytes(instance);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint) data.Length);
      stream.Write(data, 0, data.Length);
    }
  }

}
