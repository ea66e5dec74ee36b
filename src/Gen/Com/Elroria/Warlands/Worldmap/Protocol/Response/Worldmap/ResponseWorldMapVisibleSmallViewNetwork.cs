/*
 * Converts a response holding a status code, two repeated lists of nested messages and an integer
 * map id to and from the protocol buffer wire format, using the SilentOrbit.ProtocolBuffers
 * parser. The public deserialize overloads all end in one of three field loops that differ only in
 * where they stop: at end of stream, after a varint length prefix, or after a byte count given by
 * the caller. Each loop dispatches on a single key byte, passes nested messages to their own
 * types' DeserializeLengthDelimited, and skips fields it does not recognise. Serialize writes the
 * fields in number order, measuring each nested message in a scratch MemoryStream borrowed from
 * the parser's shared stack before writing its length prefix.
 */
using System.Collections.Generic;

namespace Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap {
  [System.Serializable]
  public class ResponseWorldMapVisibleSmallViewNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
    /// <summary>
    /// Field 1, key byte 10. It stays null until it is seen on the wire, and Serialize leaves it
    /// out when it is null.
    /// </summary>
    public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode {
      get;
      set;
    }
    /// <summary>
    /// Field 2, key byte 18, repeated: each element is its own length-delimited entry, and
    /// deserializing appends to the list, so a reused instance keeps its earlier elements.
    /// </summary>
    public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates {
      get;
      set;
    }
    /// <summary>
    /// Field 3, key byte 26, repeated in the same way as EntityUpdates.
    /// </summary>
    public List<Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataIWorldMapVisibleNetwork> WorldMapObjects {
      get;
      set;
    }
    /// <summary>
    /// Field 4, key byte 32, a varint. Unlike the other fields it is written even when it is zero.
    /// </summary>
    public int MapId {
      get;
      set;
    }
    /// <summary>
    /// Decodes into this instance rather than a new one, so list elements already present stay and
    /// the new ones are appended after them.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
      return ResponseWorldMapVisibleSmallViewNetwork.Deserialize(buffer, this);
    }
    public static ResponseWorldMapVisibleSmallViewNetwork Deserialize(System.IO.Stream stream) {
      ResponseWorldMapVisibleSmallViewNetwork instance = new ResponseWorldMapVisibleSmallViewNetwork();
      ResponseWorldMapVisibleSmallViewNetwork.Deserialize(stream, instance);
      return instance;
    }
    /// <summary>
    /// Expects the message body to be preceded by its varint byte length, as
    /// SerializeLengthDelimited writes it.
    /// </summary>
    public static ResponseWorldMapVisibleSmallViewNetwork DeserializeLengthDelimited(System.IO.Stream stream) {
      ResponseWorldMapVisibleSmallViewNetwork instance = new ResponseWorldMapVisibleSmallViewNetwork();
      ResponseWorldMapVisibleSmallViewNetwork.DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    /// <summary>
    /// Reads exactly length bytes from the current position; no prefix is read.
    /// </summary>
    public static ResponseWorldMapVisibleSmallViewNetwork DeserializeLength(System.IO.Stream stream, int length) {
      ResponseWorldMapVisibleSmallViewNetwork instance = new ResponseWorldMapVisibleSmallViewNetwork();
      ResponseWorldMapVisibleSmallViewNetwork.DeserializeLength(stream, length, instance);
      return instance;
    }
    public static ResponseWorldMapVisibleSmallViewNetwork Deserialize(byte[] buffer) {
      ResponseWorldMapVisibleSmallViewNetwork instance = new ResponseWorldMapVisibleSmallViewNetwork();
      // The MemoryStream wraps the array, so decoding stops at its end, where ReadByte returns -1.
      using (var ms = new System.IO.MemoryStream(buffer))
        ResponseWorldMapVisibleSmallViewNetwork.Deserialize(ms, instance);
      return instance;
    }
    public static ResponseWorldMapVisibleSmallViewNetwork Deserialize(byte[] buffer, ResponseWorldMapVisibleSmallViewNetwork instance) {
      using (var ms = new System.IO.MemoryStream(buffer))
        ResponseWorldMapVisibleSmallViewNetwork.Deserialize(ms, instance);
      return instance;
    }
    /// <summary>
    /// Reads until ReadByte returns -1, so the stream must hold this message and nothing after it.
    /// </summary>
    public static ResponseWorldMapVisibleSmallViewNetwork Deserialize(System.IO.Stream stream, ResponseWorldMapVisibleSmallViewNetwork instance) {
      // Lists are created only when they are null, which is what lets decoding into an existing
      // instance append to them.
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      if (instance.WorldMapObjects == null)
        instance.WorldMapObjects = new List<Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataIWorldMapVisibleNetwork>();
      while (true) {
        // Every known field number here is below 16, so its key fits in one byte equal to (field
        // << 3) | wire type; for example, field 2 with wire type 2 gives 16 + 2 = 18.
        int keyByte = stream.ReadByte();
        if (keyByte == -1){
          break;
        }
        switch (keyByte) {
          // Field 1, length-delimited. A second occurrence is merged into the existing status
          // object instead of replacing it.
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
          instance.WorldMapObjects.Add(Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataIWorldMapVisibleNetwork.DeserializeLengthDelimited(stream));
          continue;
          // Key 32 is field 4 with wire type 0 (varint). The cast keeps the low 32 bits, so a
          // negative id comes back unchanged: -1 is written as 0xFFFFFFFFFFFFFFFF and casts back
          // to -1.
          case 32:
          instance.MapId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
          continue;
        }
        // Any other byte is either the start of a key that spans several bytes or a known field
        // sent with a different wire type. ReadKey decodes the full key starting from this byte.
        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
        uint field = key.Field;
        // Field number 0 is never valid in protobuf, so reaching it means the reader has lost its
        // place in the data.
        if (field == 0)
          throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        // Unknown fields are skipped according to their wire type, so messages that carry extra
        // fields still decode.
        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      return instance;
    }
    public static ResponseWorldMapVisibleSmallViewNetwork DeserializeLengthDelimited(System.IO.Stream stream, ResponseWorldMapVisibleSmallViewNetwork instance) {
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      if (instance.WorldMapObjects == null)
        instance.WorldMapObjects = new List<Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataIWorldMapVisibleNetwork>();
      // The prefix is turned into an absolute end offset, which needs a stream that reports
      // Position; for example, a prefix of 12 read ending at position 5 gives an end of 17.
      long length = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      length += (long)stream.Position;
      while (stream.Position < length){
        int keyByte = stream.ReadByte();
        // Unlike the unbounded loop, running out of data before the declared end is an error here.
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
          instance.WorldMapObjects.Add(Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataIWorldMapVisibleNetwork.DeserializeLengthDelimited(stream));
          continue;
          case 32:
          instance.MapId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
          continue;
        }
        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
        uint field = key.Field;
        if (field == 0)
          throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      // A nested field or skipped value can run past the end; landing beyond it by even one byte
      // throws instead of returning a partly read message.
      if (stream.Position != length)
        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
      return instance;
    }
    public static ResponseWorldMapVisibleSmallViewNetwork DeserializeLength(System.IO.Stream stream, int length, ResponseWorldMapVisibleSmallViewNetwork instance) {
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      if (instance.WorldMapObjects == null)
        instance.WorldMapObjects = new List<Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataIWorldMapVisibleNetwork>();
      // Same bounded loop as DeserializeLengthDelimited, but the end comes from the caller's
      // length instead of from a prefix in the stream.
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
          instance.WorldMapObjects.Add(Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataIWorldMapVisibleNetwork.DeserializeLengthDelimited(stream));
          continue;
          case 32:
          instance.MapId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
    /// Returns a new array holding only this message, with no length prefix.
    /// </summary>
    public byte[] ToBytes() {
      return ResponseWorldMapVisibleSmallViewNetwork.SerializeToBytes(this);
    }
    public static void Serialize(System.IO.Stream stream, ResponseWorldMapVisibleSmallViewNetwork instance) {
      // The scratch stream is borrowed from a stack shared through ProtocolParser. Each nested
      // message is written into it first so that its length is known before the prefix goes out.
      var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      if (instance.StatusCode != null) {
        stream.WriteByte(10);
        // Clears whatever the previous field left in the scratch buffer.
        msField.SetLength(0);
        Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
        uint length = (uint)msField.Length;
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
        // GetBuffer returns the underlying array, which can be longer than the written data, so
        // only length bytes are copied.
        stream.Write(msField.GetBuffer(), 0, (int)length);
      }
      // A null list and an empty list both write nothing, and both decode back as an empty list.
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
      if (instance.WorldMapObjects != null) {
        foreach (Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataIWorldMapVisibleNetwork i in instance.WorldMapObjects) {
          stream.WriteByte(26);
          msField.SetLength(0);
          Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataIWorldMapVisibleNetwork.Serialize(msField, i);
          uint length = (uint)msField.Length;
          SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      // MapId has no presence check, so every serialized message ends with key 32 and at least one
      // varint byte. A zero id adds the two bytes 32 and 0, while a negative id takes ten varint
      // bytes because of the cast to ulong.
      stream.WriteByte(32);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.MapId);
      // Returns the scratch stream to the stack for later calls to reuse.
      SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
    }
    public static byte[] SerializeToBytes(ResponseWorldMapVisibleSmallViewNetwork instance) {
      using (var ms = new System.IO.MemoryStream()) {
        ResponseWorldMapVisibleSmallViewNetwork.Serialize(ms, instance);
        // ToArray copies only the written bytes, not the stream's whole capacity.
        return ms.ToArray();
      }
    }
    public static void SerializeLengthDelimited(System.IO.Stream stream, ResponseWorldMapVisibleSmallViewNetwork instance) {
      // The message is serialized in full first because its byte length must be written ahead of
      // it.
      byte[] data = ResponseWorldMapVisibleSmallViewNetwork.SerializeToBytes(instance);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint) data.Length);
      stream.Write(data, 0, data.Length);
    }
  }

}
