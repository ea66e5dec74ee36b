/*
 * Converts an area-response message to and from the Protocol Buffers wire format using the
 * SilentOrbit.ProtocolBuffers helpers. Three reader loops differ only in where a message ends: at
 * the end of the stream, after a varint length prefix, or after a length the caller passes in. The
 * static Deserialize overloads all lead into these loops, and each one merges into the instance it
 * is given rather than clearing it. Serialize writes fields in field-number order. It borrows a
 * scratch stream from ProtocolParser.Stack to size each nested message before writing its length
 * prefix, then returns the stream. SerializeToBytes and SerializeLengthDelimited build on
 * Serialize.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area
{
  /// <summary>
  /// Holds one decoded message. Nested parts are reference types left null when absent, while the
  /// two integers default to zero. A reader therefore cannot tell an absent integer field from one
  /// that was sent as zero.
  /// </summary>
  [global::System.Serializable]
  public class ResponseGetAreaNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
  {
    /// <summary>
    /// Leaves every property at its default. EntityUpdates stays null until a Deserialize call
    /// creates it, and Serialize treats a null list as empty.
    /// </summary>
    public ResponseGetAreaNetwork() {}

    /// <summary>
    /// Wire field 1, key byte 10 ((1 &lt;&lt; 3) | 2, length-delimited). It is written only when
    /// not null. When the field occurs again on read, the new bytes are merged into the existing
    /// object.
    /// </summary>
    public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }

    /// <summary>
    /// Wire field 2, key 18. Every element is its own length-delimited record in list order.
    /// Reading appends, so entries already in the list are kept.
    /// </summary>
    public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }

    /// <summary>
    /// Wire field 3, key 24 (varint), always written even when 0. A negative value is cast to
    /// ulong: for example, -1 becomes 0xFFFFFFFFFFFFFFFF, a ten-byte varint. Reading casts back to
    /// int, which in an unchecked context keeps the low 32 bits and so restores -1.
    /// </summary>
    public int AreaId { get; set; }

    /// <summary>
    /// Wire field 4, key 34 ((4 &lt;&lt; 3) | 2). It is written only when not null and merged on a
    /// repeated read.
    /// </summary>
    public Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaBasicInfoViewNetwork AreaInfo { get; set; }

    /// <summary>
    /// Wire field 5, key 42. It is written only when not null and merged on a repeated read.
    /// </summary>
    public Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaCommonInfoViewNetwork CommonAreaInfo { get; set; }

    /// <summary>
    /// Wire field 6, key 50. It is written only when not null and merged on a repeated read.
    /// </summary>
    public Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaBuildingsViewNetwork IsoWorldObjects { get; set; }

    /// <summary>
    /// Wire field 7, key 58. It is written only when not null and merged on a repeated read.
    /// </summary>
    public Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaMilitaryProductionViewNetwork MilitaryProduction { get; set; }

    /// <summary>
    /// Wire field 8, key 64 ((8 &lt;&lt; 3) | 0, varint). It follows the same always-written and
    /// cast-back rules as AreaId.
    /// </summary>
    public int ResourceClickerResetTimeDelta { get; set; }

    /// <summary>
    /// Wire field 9, key 74. It is written only when not null and merged on a repeated read.
    /// </summary>
    public Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataISimpleAreaOwnerInfoViewNetwork AreaOwnerInfo { get; set; }

    #region Implementation of IProtoBuf

    /// <summary>
    /// Decodes buffer into this same object and returns it. Values already set survive unless the
    /// buffer carries those fields.
    /// </summary>
    public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
    {
      return Deserialize(buffer, this);
    }

    #endregion

    #region object <--> stream

    /// <summary>
    /// Reads until the stream ends, so the stream must hold exactly one message with nothing after
    /// it.
    /// </summary>
    public static ResponseGetAreaNetwork Deserialize(Stream stream)
    {
        ResponseGetAreaNetwork instance  = new ResponseGetAreaNetwork();
      Deserialize(stream, instance);
      return instance;
    }

    /// <summary>
    /// Expects a varint byte count before the message, which is the form SerializeLengthDelimited
    /// writes.
    /// </summary>
    public static ResponseGetAreaNetwork DeserializeLengthDelimited(Stream stream)
    {
        ResponseGetAreaNetwork instance  = new ResponseGetAreaNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    /// <summary>
    /// Reads exactly length bytes of fields; any prefix must already have been consumed by the
    /// caller.
    /// </summary>
    public static ResponseGetAreaNetwork DeserializeLength(Stream stream, int length)
    {
        ResponseGetAreaNetwork instance  = new ResponseGetAreaNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    /// <summary>
    /// Wraps buffer in a MemoryStream and reads to its end. The using statement disposes the stream
    /// after the single Deserialize call it governs.
    /// </summary>
    public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area.ResponseGetAreaNetwork Deserialize(byte[] buffer)
    {
        Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area.ResponseGetAreaNetwork instance  = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area.ResponseGetAreaNetwork();
      using(global::System.IO.MemoryStream ms = new MemoryStream(buffer))
      Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Works like the overload above but fills a caller-supplied instance, merging with its current
    /// values.
    /// </summary>
    public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area.ResponseGetAreaNetwork Deserialize(byte[] buffer, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area.ResponseGetAreaNetwork instance)
    {
      using(global::System.IO.MemoryStream ms = new MemoryStream(buffer))
      Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Core reader for an unframed message. It runs until ReadByte returns -1 at a key boundary,
    /// which is the normal end here rather than an error.
    /// </summary>
    public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area.ResponseGetAreaNetwork Deserialize(Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area.ResponseGetAreaNetwork instance)
    {
      // The list is created before the loop so field 2 can append without null checks. An existing
      // list is kept and keeps growing.
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      while(true)
      {
        // Every known key fits in one byte because field numbers 1 to 9 give key values below 128.
        // The raw byte can therefore be matched directly without decoding a varint.
        int key = stream.ReadByte();
        switch(key)
        {
          case -1:
            return instance;
          case 10:
            // If the message is already present, the new bytes are merged into it rather than
            // replacing it. The other nested fields below follow the same rule.
            if(instance.StatusCode == null)
              instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 24:
            // A later occurrence overwrites an earlier one. The varint is read as 64 bits and cast
            // down to int.
            instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 34:
            if(instance.AreaInfo == null)
              instance.AreaInfo = Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaBasicInfoViewNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaBasicInfoViewNetwork.DeserializeLengthDelimited(stream, instance.AreaInfo);
            continue;
          case 42:
            if(instance.CommonAreaInfo == null)
              instance.CommonAreaInfo = Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaCommonInfoViewNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaCommonInfoViewNetwork.DeserializeLengthDelimited(stream, instance.CommonAreaInfo);
            continue;
          case 50:
            if(instance.IsoWorldObjects == null)
              instance.IsoWorldObjects = Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaBuildingsViewNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaBuildingsViewNetwork.DeserializeLengthDelimited(stream, instance.IsoWorldObjects);
            continue;
          case 58:
            if(instance.MilitaryProduction == null)
              instance.MilitaryProduction = Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaMilitaryProductionViewNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaMilitaryProductionViewNetwork.DeserializeLengthDelimited(stream, instance.MilitaryProduction);
            continue;
          case 64:
            instance.ResourceClickerResetTimeDelta = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 74:
            if(instance.AreaOwnerInfo == null)
              instance.AreaOwnerInfo = Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataISimpleAreaOwnerInfoViewNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataISimpleAreaOwnerInfoViewNetwork.DeserializeLengthDelimited(stream, instance.AreaOwnerInfo);
            continue;
          default:
            // Any other byte starts an unknown or multi-byte key, and ReadKey continues decoding
            // from that byte. For example, byte 82 is field 10 (82 >> 3) with wire type 2 (82 &
            // 7).
            Key k = ProtocolParser.ReadKey((byte)key, stream);
            uint field = k.Field;
            // Zero is not a legal field number, so a zero field means the reader has lost step
            // with the stream.
            if(field == 0)
              throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            // Unknown fields are skipped according to their wire type. Nothing keeps them, so a
            // later Serialize does not write them back.
            ProtocolParser.SkipKey(stream, k);
            continue;
        }
      }

    }
    /// <summary>
    /// Reads a varint byte count, then reads fields until the stream position reaches the start
    /// plus that count. The stream must support Position.
    /// </summary>
    public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area.ResponseGetAreaNetwork DeserializeLengthDelimited(Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area.ResponseGetAreaNetwork instance)
    {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // limit starts as the length and becomes an absolute position. For example, reading a prefix
      // of 5 that leaves Position at 1 gives limit 6.
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while(true)
      {
        // Landing exactly on limit ends the message. Overshooting means a field claimed more bytes
        // than the frame held.
        if(stream.Position >= limit)
        {
          if(stream.Position == limit)
            return instance;
          else
            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        int key = stream.ReadByte();
        // Running out of input before limit is an error here, unlike in the unframed reader.
        if(key == -1)
          throw new System.IO.EndOfStreamException();
        switch(key)
        {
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
            instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 34:
            if(instance.AreaInfo == null)
              instance.AreaInfo = Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaBasicInfoViewNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaBasicInfoViewNetwork.DeserializeLengthDelimited(stream, instance.AreaInfo);
            continue;
          case 42:
            if(instance.CommonAreaInfo == null)
              instance.CommonAreaInfo = Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaCommonInfoViewNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaCommonInfoViewNetwork.DeserializeLengthDelimited(stream, instance.CommonAreaInfo);
            continue;
          case 50:
            if(instance.IsoWorldObjects == null)
              instance.IsoWorldObjects = Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaBuildingsViewNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaBuildingsViewNetwork.DeserializeLengthDelimited(stream, instance.IsoWorldObjects);
            continue;
          case 58:
            if(instance.MilitaryProduction == null)
              instance.MilitaryProduction = Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaMilitaryProductionViewNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaMilitaryProductionViewNetwork.DeserializeLengthDelimited(stream, instance.MilitaryProduction);
            continue;
          case 64:
            instance.ResourceClickerResetTimeDelta = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 74:
            if(instance.AreaOwnerInfo == null)
              instance.AreaOwnerInfo = Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataISimpleAreaOwnerInfoViewNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataISimpleAreaOwnerInfoViewNetwork.DeserializeLengthDelimited(stream, instance.AreaOwnerInfo);
            continue;
          default:
            Key k = ProtocolParser.ReadKey((byte)key, stream);
            uint field = k.Field;
            if(field == 0)
              throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            ProtocolParser.SkipKey(stream, k);
            continue;
        }
      }

    }
    /// <summary>
    /// Works like DeserializeLengthDelimited, but the byte count comes from the caller, so nothing
    /// is read before the fields.
    /// </summary>
    public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area.ResponseGetAreaNetwork DeserializeLength(Stream stream, int length, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area.ResponseGetAreaNetwork instance)
    {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // Position is taken before any read, so length counts from wherever the stream currently
      // stands.
      long limit = stream.Position + length;
      while(true)
      {
        if(stream.Position >= limit)
        {
          if(stream.Position == limit)
            return instance;
          else
            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        int key = stream.ReadByte();
        if(key == -1)
          throw new System.IO.EndOfStreamException();
        switch(key)
        {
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
            instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 34:
            if(instance.AreaInfo == null)
              instance.AreaInfo = Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaBasicInfoViewNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaBasicInfoViewNetwork.DeserializeLengthDelimited(stream, instance.AreaInfo);
            continue;
          case 42:
            if(instance.CommonAreaInfo == null)
              instance.CommonAreaInfo = Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaCommonInfoViewNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaCommonInfoViewNetwork.DeserializeLengthDelimited(stream, instance.CommonAreaInfo);
            continue;
          case 50:
            if(instance.IsoWorldObjects == null)
              instance.IsoWorldObjects = Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaBuildingsViewNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaBuildingsViewNetwork.DeserializeLengthDelimited(stream, instance.IsoWorldObjects);
            continue;
          case 58:
            if(instance.MilitaryProduction == null)
              instance.MilitaryProduction = Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaMilitaryProductionViewNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaMilitaryProductionViewNetwork.DeserializeLengthDelimited(stream, instance.MilitaryProduction);
            continue;
          case 64:
            instance.ResourceClickerResetTimeDelta = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 74:
            if(instance.AreaOwnerInfo == null)
              instance.AreaOwnerInfo = Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataISimpleAreaOwnerInfoViewNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataISimpleAreaOwnerInfoViewNetwork.DeserializeLengthDelimited(stream, instance.AreaOwnerInfo);
            continue;
          default:
            Key k = ProtocolParser.ReadKey((byte)key, stream);
            uint field = k.Field;
            if(field == 0)
              throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            ProtocolParser.SkipKey(stream, k);
            continue;
        }
      }

    }
    /// <summary>
    /// Returns a new array holding the unframed encoding, without a length prefix.
    /// </summary>
    public byte[] ToBytes() {
        return Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area.ResponseGetAreaNetwork.SerializeToBytes(this);

    }

    /// <summary>
    /// Writes fields in number order. Each nested message is first encoded into a scratch stream
    /// because its varint length has to be written before its bytes.
    /// </summary>
    public static void Serialize(Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area.ResponseGetAreaNetwork instance)
    {
      // The scratch stream taken from ProtocolParser.Stack is reused for every nested field in
      // this call. The Push at the end returns it.
      var binaryWriter = ProtocolParser.Stack.Pop();

      if(instance.StatusCode != null)
      {
        stream.WriteByte(10);
        // Resetting the length before each nested field leaves only the current message's bytes in
        // the scratch stream.
        binaryWriter.SetLength(0);
        Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(binaryWriter, instance.StatusCode);
        // The prefix is the nested message's byte count: for example, 3 bytes gives prefix byte 3
        // followed by those 3 bytes. GetBuffer can be longer than Length, so only sub_size bytes
        // are copied.
        uint sub_size = (uint)binaryWriter.Length;
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, sub_size);
        stream.Write(binaryWriter.GetBuffer(), 0, (int)sub_size);

      }
      // A null or empty list writes nothing. Each element gets its own key 18 and its own length
      // prefix.
      if(instance.EntityUpdates != null)
      {
        foreach(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork entityUpdates in instance.EntityUpdates)
        {  
          stream.WriteByte(18);
          binaryWriter.SetLength(0);
          Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(binaryWriter, entityUpdates);
          uint sub_size = (uint)binaryWriter.Length;
          SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, sub_size);
          stream.Write(binaryWriter.GetBuffer(), 0, (int)sub_size);
  
        }
      }
        // AreaId is written unconditionally, so a value of 0 still costs two bytes: key 24 and
        // varint 0.
        stream.WriteByte(24);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);

      if(instance.AreaInfo != null)
      {
        stream.WriteByte(34);
        binaryWriter.SetLength(0);
        Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaBasicInfoViewNetwork.Serialize(binaryWriter, instance.AreaInfo);
        uint sub_size = (uint)binaryWriter.Length;
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, sub_size);
        stream.Write(binaryWriter.GetBuffer(), 0, (int)sub_size);

      }
      if(instance.CommonAreaInfo != null)
      {
        stream.WriteByte(42);
        binaryWriter.SetLength(0);
        Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaCommonInfoViewNetwork.Serialize(binaryWriter, instance.CommonAreaInfo);
        uint sub_size = (uint)binaryWriter.Length;
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, sub_size);
        stream.Write(binaryWriter.GetBuffer(), 0, (int)sub_size);

      }
      if(instance.IsoWorldObjects != null)
      {
        stream.WriteByte(50);
        binaryWriter.SetLength(0);
        Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaBuildingsViewNetwork.Serialize(binaryWriter, instance.IsoWorldObjects);
        uint sub_size = (uint)binaryWriter.Length;
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, sub_size);
        stream.Write(binaryWriter.GetBuffer(), 0, (int)sub_size);

      }
      if(instance.MilitaryProduction != null)
      {
        stream.WriteByte(58);
        binaryWriter.SetLength(0);
        Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaMilitaryProductionViewNetwork.Serialize(binaryWriter, instance.MilitaryProduction);
        uint sub_size = (uint)binaryWriter.Length;
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, sub_size);
        stream.Write(binaryWriter.GetBuffer(), 0, (int)sub_size);

      }
        // Written unconditionally under key 64, like AreaId.
        stream.WriteByte(64);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ResourceClickerResetTimeDelta);

      if(instance.AreaOwnerInfo != null)
      {
        stream.WriteByte(74);
        binaryWriter.SetLength(0);
        Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataISimpleAreaOwnerInfoViewNetwork.Serialize(binaryWriter, instance.AreaOwnerInfo);
        uint sub_size = (uint)binaryWriter.Length;
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, sub_size);
        stream.Write(binaryWriter.GetBuffer(), 0, (int)sub_size);

      }

      // Returning the scratch stream lets later Serialize calls reuse it.
      ProtocolParser.Stack.Push(binaryWriter);
    }

    /// <summary>
    /// ToArray copies only the written bytes, not the stream's spare capacity.
    /// </summary>
    public static byte[] SerializeToBytes(Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area.ResponseGetAreaNetwork instance)
    {
      using(MemoryStream ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    /// <summary>
    /// The whole message is encoded first so its length is known before the prefix is written. The
    /// result is what DeserializeLengthDelimited reads.
    /// </summary>
    public static void SerializeLengthDelimited(Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area.ResponseGetAreaNetwork instance)
    {
      byte[] buffer = SerializeToBytes(instance);

      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }

    #endregion

  }

}
