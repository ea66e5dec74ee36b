/*
 * Converts an alliance donation-ranking response between objects and protocol buffer wire bytes: a
 * status code, a list of entity updates, an alliance id and a list of alliance members. Every
 * deserialize entry point passes its work to one of three loops. The loops differ only in where
 * they stop: at end of stream, at a varint length prefix read from the stream, or at a length the
 * caller gives. Serialize writes fields 1 to 4 in number order, encoding each nested message into
 * a MemoryStream borrowed from ProtocolParser.Stack so its length can be written before its bytes.
 * SerializeLengthDelimited and DeserializeLengthDelimited form a matching pair for embedding this
 * message in another.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance {
  [System.Serializable]
  public class ResponsePlayerDonationRankingNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
    public ResponsePlayerDonationRankingNetwork() {
    }
    public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode {
      get;
      set;
    }
    /// <summary>
    /// Repeated field 2. The deserializers create this list when it is null and then append to it,
    /// so reading into an instance that already holds entries adds to them rather than replacing
    /// them.
    /// </summary>
    public System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates {
      get;
      set;
    }
    /// <summary>
    /// Field 3, sent as a varint. A negative id such as -1 is widened to ulong 0xFFFFFFFFFFFFFFFF
    /// on write, taking ten bytes on the wire. On read it is cast back to int, which keeps the low
    /// 32 bits and restores -1.
    /// </summary>
    public int AllianceId {
      get;
      set;
    }
    public System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIAllianceMemberNetwork> MemberList {
      get;
      set;
    }
    /// <summary>
    /// Reads into this existing instance, so a StatusCode that is already present is merged and
    /// list entries are appended. The returned interface is this same object.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
      return Deserialize(buffer, this);
    }
    public static ResponsePlayerDonationRankingNetwork Deserialize(System.IO.Stream stream) {
      var instance = new ResponsePlayerDonationRankingNetwork();
      Deserialize(stream, instance);
      return instance;
    }
    public static ResponsePlayerDonationRankingNetwork DeserializeLengthDelimited(System.IO.Stream stream) {
      var instance = new ResponsePlayerDonationRankingNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    public static ResponsePlayerDonationRankingNetwork DeserializeLength(System.IO.Stream stream, int length) {
      var instance = new ResponsePlayerDonationRankingNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }
    public static ResponsePlayerDonationRankingNetwork Deserialize(byte[] buffer) {
      var instance = new ResponsePlayerDonationRankingNetwork();
      using (var ms = new System.IO.MemoryStream(buffer))
      Deserialize(ms, instance);
      return instance;
    }
    public static ResponsePlayerDonationRankingNetwork Deserialize(byte[] buffer, ResponsePlayerDonationRankingNetwork instance) {
      using (var ms = new System.IO.MemoryStream(buffer))
      Deserialize(ms, instance);
      return instance;
    }
    /// <summary>
    /// Reads keys until ReadByte reports end of stream, so the stream must hold this message and
    /// nothing after it. Each case label is a complete one-byte key, (field &lt;&lt; 3) | wire
    /// type: 10, 18 and 34 are fields 1, 2 and 4 as length-delimited, and 24 is field 3 as a
    /// varint.
    /// </summary>
    public static ResponsePlayerDonationRankingNetwork Deserialize(System.IO.Stream stream, ResponsePlayerDonationRankingNetwork instance) {
      if (instance.EntityUpdates == null)
      instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      if (instance.MemberList == null)
      instance.MemberList = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIAllianceMemberNetwork>();
      while (true)
      {
        var keyByte = stream.ReadByte();
        if (keyByte == -1)
        break;
        // A key that matches none of these bytes falls through to the generic key reader below and
        // is skipped. Examples are a field numbered above 15, or a known field sent in another
        // wire type.
        switch (keyByte) {
          case 10:
          // A repeated field 1 is merged into the status object already read instead of replacing
          // it, as protocol buffers do for embedded messages.
          if (instance.StatusCode == null)
          instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
          else
          Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
          continue;
          case 18:
          instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
          continue;
          case 24:
          instance.AllianceId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
          continue;
          case 34:
          instance.MemberList.Add(Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIAllianceMemberNetwork.DeserializeLengthDelimited(stream));
          continue;
          // Key byte 0 leaves the switch and is decoded below as field 0, which throws.
          case -1:
          case 0:
          break;
        }
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        var field = key.Field;
        if (field == 0)
        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        // SkipKey moves past the unknown field's value according to its wire type, keeping the
        // stream aligned on the next key.
        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      return instance;
    }
    /// <summary>
    /// Reads a varint byte count and parses exactly that many bytes. For example, a prefix of 5
    /// with Position at 10 after the prefix gives a limit of 15. The stream's Position must be
    /// readable.
    /// </summary>
    public static ResponsePlayerDonationRankingNetwork DeserializeLengthDelimited(System.IO.Stream stream, ResponsePlayerDonationRankingNetwork instance) {
      if (instance.EntityUpdates == null)
      instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      if (instance.MemberList == null)
      instance.MemberList = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIAllianceMemberNetwork>();
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (true)
      {
        // Stopping exactly on the limit ends the message. Passing it means a nested field ran over
        // the declared length, which is rejected.
        if (stream.Position >= limit)
        {
          if (stream.Position == limit)
          break;
          else
          throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // Unlike the unbounded reader, end of stream here is an error, because the limit promised
        // more bytes.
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
          case 24:
          instance.AllianceId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
          continue;
          case 34:
          instance.MemberList.Add(Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIAllianceMemberNetwork.DeserializeLengthDelimited(stream));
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
    /// <summary>
    /// Runs the same bounded loop as DeserializeLengthDelimited, but the byte count comes from the
    /// caller instead of a prefix in the stream.
    /// </summary>
    public static ResponsePlayerDonationRankingNetwork DeserializeLength(System.IO.Stream stream, int length, ResponsePlayerDonationRankingNetwork instance) {
      if (instance.EntityUpdates == null)
      instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      if (instance.MemberList == null)
      instance.MemberList = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIAllianceMemberNetwork>();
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
          case 24:
          instance.AllianceId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
          continue;
          case 34:
          instance.MemberList.Add(Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIAllianceMemberNetwork.DeserializeLengthDelimited(stream));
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
    /// Null StatusCode or lists are left out entirely, while AllianceId is written on every call,
    /// zero included. The pooled ms is pushed back at the end so other serializers can reuse it.
    /// </summary>
    public static void Serialize(System.IO.Stream stream, ResponsePlayerDonationRankingNetwork instance) {
      MemoryStream ms = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      if (instance.StatusCode != null) {
        stream.WriteByte(10);
        // SetLength(0) clears whatever the previous nested message left in the shared buffer
        // before this one is encoded.
        ms.SetLength(0);
        Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(ms, instance.StatusCode);
        var msLength = (uint)ms.Length;
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLength);
        // GetBuffer exposes the underlying array, which can be longer than the data, so only
        // msLength bytes are copied.
        stream.Write(ms.GetBuffer(), 0, (int)msLength);
      }
      if (instance.EntityUpdates != null)
      {
        foreach (var protoEntityUpdates in instance.EntityUpdates) {
          stream.WriteByte(18);
          ms.SetLength(0);
          Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(ms, protoEntityUpdates);
          var msLength = (uint)ms.Length;
          SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLength);
          stream.Write(ms.GetBuffer(), 0, (int)msLength);
        }
      }
      stream.WriteByte(24);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AllianceId);
      if (instance.MemberList != null)
      {
        foreach (var iAllianceMemebers in instance.MemberList) {
          stream.WriteByte(34);
          ms.SetLength(0);
          Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIAllianceMemberNetwork.Serialize(ms, iAllianceMemebers);
          var msLength = (uint)ms.Length;
          SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLength);
          stream.Write(ms.GetBuffer(), 0, (int)msLength);
        }
      }
      SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
    }
    /// <summary>
    /// ToArray copies only the written bytes, giving a buffer that Deserialize(byte[]) can read
    /// back.
    /// </summary>
    public static byte[] SerializeToBytes(ResponsePlayerDonationRankingNetwork instance) {
      using (var ms = new System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    /// <summary>
    /// Writes the varint length before the body, which is the layout DeserializeLengthDelimited
    /// expects.
    /// </summary>
    public static void SerializeLengthDelimited(System.IO.Stream stream, ResponsePlayerDonationRankingNetwork instance) {
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }

}
