/*
 * Converts an outpost toast response between objects and protocol buffer bytes: a status code, a
 * list of entity updates, a reward tuple and a kingdom id. Parsing runs through three
 * near-identical loops that stop at end of stream, at a varint length prefix, or at a length the
 * caller passes, and every other reader wraps one of these. Serialize emits fields 1 to 4 in
 * order, staging each nested message in a MemoryStream borrowed from ProtocolParser.Stack so its
 * size can be written before it. Reading into an existing object merges nested messages and
 * appends list entries rather than resetting the object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Outpost {
  [System.Serializable]
  public class ResponseOutpostToastNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
    public ResponseOutpostToastNetwork() {
    }
    public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode {
      get;
      set;
    }
    /// <summary>
    /// The deserializers create only this list when it is null. Reward and StatusCode stay null if
    /// their fields never arrive.
    /// </summary>
    public System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates {
      get;
      set;
    }
    /// <summary>
    /// Field 3, length-delimited. When it is absent from the bytes and not set beforehand it stays
    /// null, and Serialize then leaves it out.
    /// </summary>
    public Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork Reward {
      get;
      set;
    }
    /// <summary>
    /// Field 4 as a varint. The int is cast to ulong on write and back to int on read, so any int
    /// round-trips, with negative values taking ten bytes.
    /// </summary>
    public int KingdomXmlId {
      get;
      set;
    }
    /// <summary>
    /// Deserializes into this object, so it suits a freshly built instance. An instance that is
    /// already filled gets list entries appended and nested messages merged.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
      return Deserialize(buffer, this);
    }
    public static ResponseOutpostToastNetwork Deserialize(System.IO.Stream stream) {
      var instance = new ResponseOutpostToastNetwork();
      Deserialize(stream, instance);
      return instance;
    }
    /// <summary>
    /// Expects the stream to begin with the message's varint byte count, as
    /// SerializeLengthDelimited writes it.
    /// </summary>
    public static ResponseOutpostToastNetwork DeserializeLengthDelimited(System.IO.Stream stream) {
      var instance = new ResponseOutpostToastNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    public static ResponseOutpostToastNetwork DeserializeLength(System.IO.Stream stream, int length) {
      var instance = new ResponseOutpostToastNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }
    public static ResponseOutpostToastNetwork Deserialize(byte[] buffer) {
      var instance = new ResponseOutpostToastNetwork();
      using (var ms = new System.IO.MemoryStream(buffer))
      Deserialize(ms, instance);
      return instance;
    }
    public static ResponseOutpostToastNetwork Deserialize(byte[] buffer, ResponseOutpostToastNetwork instance) {
      using (var ms = new System.IO.MemoryStream(buffer))
      Deserialize(ms, instance);
      return instance;
    }
    /// <summary>
    /// Unbounded: it consumes the stream until ReadByte returns -1, so anything after this message
    /// in the same stream would be read as its fields. The known one-byte keys are 10 for status,
    /// 18 for an entity update and 26 for the reward, all length-delimited, and 32 for the kingdom
    /// id as a varint.
    /// </summary>
    public static ResponseOutpostToastNetwork Deserialize(System.IO.Stream stream, ResponseOutpostToastNetwork instance) {
      if (instance.EntityUpdates == null)
      instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      while (true)
      {
        var keyByte = stream.ReadByte();
        if (keyByte == -1)
        break;
        switch (keyByte) {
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
          // A second field-3 record updates the existing Reward in place rather than replacing it.
          if (instance.Reward == null)
          instance.Reward = Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream);
          else
          Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream, instance.Reward);
          continue;
          case 32:
          // The value is read as a ulong and then cast, so one beyond int range keeps only its low
          // 32 bits. For example, 4294967297 becomes 1.
          instance.KingdomXmlId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
          continue;
          case -1:
          case 0:
          break;
        }
        // Reached for unrecognised keys and for byte 0. ReadKey may read further bytes for a
        // multi-byte key before it settles the field.
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        var field = key.Field;
        // Field 0 never occurs in valid data, so it signals a misaligned or corrupt stream.
        if (field == 0)
        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      return instance;
    }
    public static ResponseOutpostToastNetwork DeserializeLengthDelimited(System.IO.Stream stream, ResponseOutpostToastNetwork instance) {
      if (instance.EntityUpdates == null)
      instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // The limit is absolute: the prefix value plus Position after the prefix. For example, 12
      // read with Position at 3 gives 15.
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (true)
      {
        // The nested readers below can overshoot when a length is malformed. Landing past the
        // limit throws rather than silently consuming the next message's bytes.
        if (stream.Position >= limit)
        {
          if (stream.Position == limit)
          break;
          else
          throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // Running out of bytes before the limit means the message is truncated.
        if (keyByte == -1)
        throw new System.IO.EndOfStreamException();
        switch (keyByte) {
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
          if (instance.Reward == null)
          instance.Reward = Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream);
          else
          Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream, instance.Reward);
          continue;
          case 32:
          instance.KingdomXmlId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
          continue;
          case -1:
          case 0:
          break;
        }
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        var field = key.Field;
        if (field == 0)
        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      return instance;
    }
    public static ResponseOutpostToastNetwork DeserializeLength(System.IO.Stream stream, int length, ResponseOutpostToastNetwork instance) {
      if (instance.EntityUpdates == null)
      instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // The caller supplies the size, so a length of 8 at Position 20 stops at 28. A length of 0
      // returns the instance unchanged apart from creating EntityUpdates.
      long limit = stream.Position + length;
      while (true)
      {
        if (stream.Position >= limit)
        {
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
          if (instance.StatusCode == null)
          instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
          else
          Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
          continue;
          case 18:
          instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
          continue;
          case 26:
          if (instance.Reward == null)
          instance.Reward = Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream);
          else
          Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream, instance.Reward);
          continue;
          case 32:
          instance.KingdomXmlId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
          continue;
          case -1:
          case 0:
          break;
        }
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        var field = key.Field;
        if (field == 0)
        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      return instance;
    }
    public byte[] ToBytes() {
      return SerializeToBytes(this);
    }
    /// <summary>
    /// Borrows one buffer for all nested fields, and it goes back to the pool only on the last
    /// line.
    /// </summary>
    public static void Serialize(System.IO.Stream stream, ResponseOutpostToastNetwork instance) {
      MemoryStream ms = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      // StatusCode, EntityUpdates and Reward are skipped when null. KingdomXmlId has no such check
      // and is written even when zero.
      if (instance.StatusCode != null) {
        stream.WriteByte(10);
        ms.SetLength(0);
        Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(ms, instance.StatusCode);
        var msLength = (uint)ms.Length;
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLength);
        stream.Write(ms.GetBuffer(), 0, (int)msLength);
      }
      if (instance.EntityUpdates != null)
      {
        foreach (var protoEntityUpdates in instance.EntityUpdates) {
          stream.WriteByte(18);
          // Clearing the shared buffer before each entity update keeps bytes from the previous
          // nested message out of this record.
          ms.SetLength(0);
          Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(ms, protoEntityUpdates);
          var msLength = (uint)ms.Length;
          SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLength);
          // Only msLength bytes of the array behind GetBuffer are valid; the rest is spare
          // capacity.
          stream.Write(ms.GetBuffer(), 0, (int)msLength);
        }
      }
      if (instance.Reward != null) {
        stream.WriteByte(26);
        ms.SetLength(0);
        Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.Serialize(ms, instance.Reward);
        var msLength = (uint)ms.Length;
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLength);
        stream.Write(ms.GetBuffer(), 0, (int)msLength);
      }
      stream.WriteByte(32);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.KingdomXmlId);
      SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
    }
    /// <summary>
    /// Encodes into a fresh stream and returns a trimmed copy, so the pooled buffer used inside
    /// Serialize is never handed out.
    /// </summary>
    public static byte[] SerializeToBytes(ResponseOutpostToastNetwork instance) {
      using (var ms = new System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    /// <summary>
    /// Produces the length-prefixed form that DeserializeLengthDelimited reads. The body is fully
    /// built first so its size is known.
    /// </summary>
    public static void SerializeLengthDelimited(System.IO.Stream stream, ResponseOutpostToastNetwork instance) {
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }

}
