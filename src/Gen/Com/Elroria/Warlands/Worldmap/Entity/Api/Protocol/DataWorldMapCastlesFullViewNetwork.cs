/*
 * Converts a record of seventeen fields to and from the protocol buffers wire format using the
 * SilentOrbit runtime. Every public Deserialize entry point funnels into one of three parsing
 * loops: one reads to the end of the stream, one reads a varint length prefix first, and one takes
 * the byte count from the caller. Each loop dispatches on the key byte, merges nested records into
 * any object already present, and skips fields it does not know. Serialize writes the fields in
 * ascending field-number order, borrowing a scratch MemoryStream from ProtocolParser.Stack to
 * measure each nested record before its length prefix. SerializeToBytes, ToBytes and
 * SerializeLengthDelimited wrap Serialize for byte arrays and for length-prefixed framing.
 */
namespace Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol {
  /// <summary>
  /// The properties map to field numbers 1 through 17 in declaration order. The int fields travel
  /// as varints, while the two strings and the five nested types travel as length-delimited
  /// records.
  /// </summary>
  [global::System.Serializable]
  public class DataWorldMapCastlesFullViewNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
    /// <summary>
    /// Leaves every int at 0 and every reference at null. The static Deserialize overloads use it
    /// to get a blank instance before filling it from the stream.
    /// </summary>
    public DataWorldMapCastlesFullViewNetwork() {}
    /// <summary>
    /// Field 1 uses key byte 8, which is (1 &lt;&lt; 3) | 0, so it is read as a varint.
    /// </summary>
    public int EntityId { get; set; }
    public global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork Type { get; set; }
    public global::Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork WorldMapObjectType { get; set; }
    /// <summary>
    /// A null nested value means the field is absent. Serialize omits it, and the parsers create a
    /// new object the first time the field is seen.
    /// </summary>
    public global::Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork Position { get; set; }
    public int Version { get; set; }
    public int SightRadius { get; set; }
    public global::Gen.Com.Elroria.Warlands.Base.Data.DataAreaStatusNetwork AreaStatus { get; set; }
    public int FactionId { get; set; }
    public int OwnerId { get; set; }
    /// <summary>
    /// A null string is omitted on the wire. It stays null after parsing unless field 10 is
    /// present.
    /// </summary>
    public string OwnerName { get; set; }
    public int ProtectDuration { get; set; }
    public global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataAttackProtectionTypeNetwork ProtectionType { get; set; }
    public int Level { get; set; }
    public int AllianceId { get; set; }
    public string AllianceName { get; set; }
    /// <summary>
    /// PlayerHonor and SkinId are fields 16 and 17, whose keys no longer fit in one byte: 16
    /// &lt;&lt; 3 = 128 already needs two varint bytes. Because of this, the parsers reach them
    /// only through ReadKey, and Serialize writes their keys as two bytes.
    /// </summary>
    public int PlayerHonor { get; set; }
    public int SkinId { get; set; }

    /// <summary>
    /// Parses into this very instance rather than a new one. Fields missing from the buffer keep
    /// their current values, and nested records are merged.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
      return Deserialize(buffer, this);
    }

    /// <summary>
    /// Reads until the stream reports its end, so the stream must hold exactly one message. Any
    /// bytes after it would be parsed as more fields of the same message.
    /// </summary>
    public static DataWorldMapCastlesFullViewNetwork Deserialize(global::System.IO.Stream stream) {
      var instance = new DataWorldMapCastlesFullViewNetwork();
      Deserialize(stream, instance);
      return instance;
    }

    /// <summary>
    /// Expects a varint byte count followed by that many bytes. It stops at that boundary, so data
    /// after the message stays unread for the caller.
    /// </summary>
    public static DataWorldMapCastlesFullViewNetwork DeserializeLengthDelimited(global::System.IO.Stream stream) {
      var instance = new DataWorldMapCastlesFullViewNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    /// <summary>
    /// Use this when the message size is known from outside framing rather than from a prefix in
    /// the stream.
    /// </summary>
    public static DataWorldMapCastlesFullViewNetwork DeserializeLength(global::System.IO.Stream stream, int length) {
      var instance = new DataWorldMapCastlesFullViewNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    /// <summary>
    /// Treats the whole array as one message, because the inner loop stops only at the end of the
    /// MemoryStream.
    /// </summary>
    public static DataWorldMapCastlesFullViewNetwork Deserialize(byte[] buffer) {
      var instance = new DataWorldMapCastlesFullViewNetwork();
      using(var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Merges into the given instance: scalar and string fields present in the buffer overwrite,
    /// and nested records merge into existing objects.
    /// </summary>
    public static DataWorldMapCastlesFullViewNetwork Deserialize(byte[] buffer, DataWorldMapCastlesFullViewNetwork instance) {
      using(var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Parses fields in any order until end of stream. If a field repeats, a later scalar value
    /// replaces the earlier one.
    /// </summary>
    public static DataWorldMapCastlesFullViewNetwork Deserialize(global::System.IO.Stream stream, DataWorldMapCastlesFullViewNetwork instance) {
      // Reaching the end of the stream is the only normal exit; every case either continues the
      // loop or falls out of the switch back into it.
      while (true)
      {
        // A one-byte key is (field << 3) | wire type. For example, 8 is field 1 with wire type 0
        // (varint), and 18 is field 2 with wire type 2 (length-delimited).
        var keyByte = stream.ReadByte();
        switch (keyByte)
        {
          case -1:
            return instance;
          case 8:
            // The varint is read as 64 bits and cast to int, keeping the low 32 bits. A negative
            // int written as a ten-byte sign-extended varint therefore comes back intact: -1
            // becomes 0xFFFFFFFFFFFFFFFF, and the cast gives -1.
            instance.EntityId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            // A second occurrence of field 2 merges into the object built by the first instead of
            // replacing it, which is protobuf's rule for embedded messages.
            if (instance.Type == null)
              instance.Type = global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
            continue;
          case 26:
            if (instance.WorldMapObjectType == null)
              instance.WorldMapObjectType = global::Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream, instance.WorldMapObjectType);
            continue;
          case 34:
            if (instance.Position == null)
              instance.Position = global::Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.Position);
            continue;
          case 40:
            instance.Version = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 48:
            instance.SightRadius = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 58:
            if (instance.AreaStatus == null)
              instance.AreaStatus = global::Gen.Com.Elroria.Warlands.Base.Data.DataAreaStatusNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Data.DataAreaStatusNetwork.DeserializeLengthDelimited(stream, instance.AreaStatus);
            continue;
          case 64:
            instance.FactionId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 72:
            instance.OwnerId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 82:
            // ReadString consumes a varint byte count and decodes that many bytes as a string; a
            // repeated field 10 replaces the earlier name.
            instance.OwnerName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          case 88:
            instance.ProtectDuration = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 98:
            if (instance.ProtectionType == null)
              instance.ProtectionType = global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataAttackProtectionTypeNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataAttackProtectionTypeNetwork.DeserializeLengthDelimited(stream, instance.ProtectionType);
            continue;
          case 104:
            instance.Level = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 112:
            instance.AllianceId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 122:
            instance.AllianceName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          default:
            // This branch handles keys that did not match a one-byte case: multi-byte keys for
            // fields 16 and up, and known fields sent with an unexpected wire type, such as field
            // 1 arriving as byte 10 (wire type 2). ReadKey continues decoding from the byte
            // already consumed.
            var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            switch (key.Field) {
              default:
                // Unknown fields are skipped according to their wire type, so a message carrying
                // extra fields still parses.
                SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                break;
              case 0:
                // Field number 0 never occurs in valid protobuf data, so seeing it means the
                // reader is misaligned with the field boundaries.
                throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
              case 16:
                // The bytes 128, 1 decode to field 16 with wire type 0. The value is assigned only
                // when the key carries the varint wire type.
                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                  break;
                instance.PlayerHonor = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                break;
              case 17:
                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                  break;
                instance.SkinId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                break;
            }
            // Leaves the outer switch; the enclosing while loop then reads the next key.
            break;
        }
      }
    }
          /// <summary>
          /// Same field dispatch as the whole-stream parser, but bounded by a varint length prefix.
          /// It needs a stream whose Position can be read.
          /// </summary>
          public static DataWorldMapCastlesFullViewNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, DataWorldMapCastlesFullViewNetwork instance) {
      // The prefix is a varint byte count for the body that follows it.
      var length = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      // Turns the count into an absolute end position. For example, a one-byte prefix of 5 read at
      // position 0 leaves Position at 1, giving a limit of 6.
      length += stream.Position;
      while (stream.Position < length)
      {
        var keyByte = stream.ReadByte();
        // Running out of data before the limit means the message was truncated, so this throws
        // rather than returning a partly filled instance.
        if(keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch (keyByte)
        {
          case 8:
            instance.EntityId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            if (instance.Type == null)
              instance.Type = global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
            continue;
          case 26:
            if (instance.WorldMapObjectType == null)
              instance.WorldMapObjectType = global::Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream, instance.WorldMapObjectType);
            continue;
          case 34:
            if (instance.Position == null)
              instance.Position = global::Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.Position);
            continue;
          case 40:
            instance.Version = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 48:
            instance.SightRadius = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 58:
            if (instance.AreaStatus == null)
              instance.AreaStatus = global::Gen.Com.Elroria.Warlands.Base.Data.DataAreaStatusNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Data.DataAreaStatusNetwork.DeserializeLengthDelimited(stream, instance.AreaStatus);
            continue;
          case 64:
            instance.FactionId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 72:
            instance.OwnerId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 82:
            instance.OwnerName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          case 88:
            instance.ProtectDuration = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 98:
            if (instance.ProtectionType == null)
              instance.ProtectionType = global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataAttackProtectionTypeNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataAttackProtectionTypeNetwork.DeserializeLengthDelimited(stream, instance.ProtectionType);
            continue;
          case 104:
            instance.Level = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 112:
            instance.AllianceId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 122:
            instance.AllianceName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          default:
            // Same multi-byte key handling as in the whole-stream parser, still bounded by the
            // limit checked in the while condition.
            var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            switch (key.Field) {
              default:
                SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                break;
              case 0:
                throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
              case 16:
                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                  break;
                instance.PlayerHonor = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                break;
              case 17:
                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                  break;
                instance.SkinId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                break;
            }
            break;
        }
      }
      // The last field read can cross the limit, for example a nested record whose own length runs
      // past it. The loop then ends with Position beyond the limit, which is reported here.
      if(stream.Position != length)
        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
      return instance;
    }

    /// <summary>
    /// Works like the prefixed parser, except that the byte count comes from the caller instead of
    /// the stream.
    /// </summary>
    public static DataWorldMapCastlesFullViewNetwork DeserializeLength(global::System.IO.Stream stream, int length, DataWorldMapCastlesFullViewNetwork instance) {
      // For example, a length of 20 at position 100 makes the limit 120.
      long limit = stream.Position + length;
      while (stream.Position < limit)
      {
        var keyByte = stream.ReadByte();
        if(keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch (keyByte)
        {
          case 8:
            instance.EntityId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            if (instance.Type == null)
              instance.Type = global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
            continue;
          case 26:
            if (instance.WorldMapObjectType == null)
              instance.WorldMapObjectType = global::Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream, instance.WorldMapObjectType);
            continue;
          case 34:
            if (instance.Position == null)
              instance.Position = global::Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.Position);
            continue;
          case 40:
            instance.Version = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 48:
            instance.SightRadius = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 58:
            if (instance.AreaStatus == null)
              instance.AreaStatus = global::Gen.Com.Elroria.Warlands.Base.Data.DataAreaStatusNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Data.DataAreaStatusNetwork.DeserializeLengthDelimited(stream, instance.AreaStatus);
            continue;
          case 64:
            instance.FactionId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 72:
            instance.OwnerId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 82:
            instance.OwnerName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          case 88:
            instance.ProtectDuration = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 98:
            if (instance.ProtectionType == null)
              instance.ProtectionType = global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataAttackProtectionTypeNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataAttackProtectionTypeNetwork.DeserializeLengthDelimited(stream, instance.ProtectionType);
            continue;
          case 104:
            instance.Level = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 112:
            instance.AllianceId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 122:
            instance.AllianceName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          default:
            var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            switch (key.Field) {
              default:
                SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                break;
              case 0:
                throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
              case 16:
                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                  break;
                instance.PlayerHonor = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                break;
              case 17:
                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                  break;
                instance.SkinId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                break;
            }
            break;
        }
      }
      // Catches a final field that overran the caller's byte count.
      if(stream.Position != limit)
        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
      return instance;
    }


    /// <summary>
    /// Returns a freshly allocated array holding just this message, without a length prefix.
    /// </summary>
    public byte[] ToBytes() {
      return SerializeToBytes(this);
    }

    /// <summary>
    /// Writes every int field even when it is zero. Strings and nested records are written only
    /// when non-null.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, DataWorldMapCastlesFullViewNetwork instance) {
      // Borrows a shared scratch MemoryStream used to measure nested records. It is pushed back at
      // the end of this method so later calls can reuse it.
      var msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      {
        // instance.EntityId
        stream.WriteByte(8);
        // The int is cast to ulong before varint encoding, so negative values sign-extend and take
        // ten bytes. For example, EntityId 300 is written as 8, 0xAC, 0x02.
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.EntityId)));
      }
      if (instance.Type != null)
      {
        // instance.Type
        stream.WriteByte(18);
        // The scratch stream still holds the bytes of any earlier nested record, so it is emptied
        // before each use.
        msField.SetLength(0);
        // The nested record is serialized into scratch first, because its length prefix must
        // precede its body and is known only after the body has been produced.
        global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.Serialize(msField, instance.Type);
        uint length_Type = (uint)msField.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length_Type);
        // GetBuffer exposes the underlying array, which can be longer than the data written, so
        // only length_Type bytes are copied. A three-byte Type therefore appears as 18, 3 and then
        // those three bytes.
        stream.Write(msField.GetBuffer(), 0, (int)length_Type);
      }
      if (instance.WorldMapObjectType != null)
      {
        // instance.WorldMapObjectType
        stream.WriteByte(26);
        msField.SetLength(0);
        global::Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.Serialize(msField, instance.WorldMapObjectType);
        uint length_WorldMapObjectType = (uint)msField.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length_WorldMapObjectType);
        stream.Write(msField.GetBuffer(), 0, (int)length_WorldMapObjectType);
      }
      if (instance.Position != null)
      {
        // instance.Position
        stream.WriteByte(34);
        msField.SetLength(0);
        global::Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.Serialize(msField, instance.Position);
        uint length_Position = (uint)msField.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length_Position);
        stream.Write(msField.GetBuffer(), 0, (int)length_Position);
      }
      {
        // instance.Version
        stream.WriteByte(40);
        // Fields are written in ascending field-number order. The parsers accept any order,
        // because they dispatch on each key as it arrives.
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.Version)));
      }
      {
        // instance.SightRadius
        stream.WriteByte(48);
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.SightRadius)));
      }
      if (instance.AreaStatus != null)
      {
        // instance.AreaStatus
        stream.WriteByte(58);
        msField.SetLength(0);
        global::Gen.Com.Elroria.Warlands.Base.Data.DataAreaStatusNetwork.Serialize(msField, instance.AreaStatus);
        uint length_AreaStatus = (uint)msField.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length_AreaStatus);
        stream.Write(msField.GetBuffer(), 0, (int)length_AreaStatus);
      }
      {
        // instance.FactionId
        stream.WriteByte(64);
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.FactionId)));
      }
      {
        // instance.OwnerId
        stream.WriteByte(72);
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.OwnerId)));
      }
      if (instance.OwnerName != null)
      {
        // instance.OwnerName
        stream.WriteByte(82);
        // WriteBytes writes the UTF-8 byte count and then the bytes, so "ab" becomes 82, 2, 97,
        // 98. The prefix counts bytes, not characters.
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.OwnerName));
      }
      {
        // instance.ProtectDuration
        stream.WriteByte(88);
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.ProtectDuration)));
      }
      if (instance.ProtectionType != null)
      {
        // instance.ProtectionType
        stream.WriteByte(98);
        msField.SetLength(0);
        global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataAttackProtectionTypeNetwork.Serialize(msField, instance.ProtectionType);
        uint length_ProtectionType = (uint)msField.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length_ProtectionType);
        stream.Write(msField.GetBuffer(), 0, (int)length_ProtectionType);
      }
      {
        // instance.Level
        stream.WriteByte(104);
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.Level)));
      }
      {
        // instance.AllianceId
        stream.WriteByte(112);
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.AllianceId)));
      }
      if (instance.AllianceName != null)
      {
        // instance.AllianceName
        stream.WriteByte(122);
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.AllianceName));
      }
      {
        // instance.PlayerHonor
        stream.WriteByte(128);
        // Together with the 128 before it, this forms the varint 128, which is (16 << 3) | 0: the
        // key for field 16 as a varint.
        stream.WriteByte(1);
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.PlayerHonor)));
      }
      {
        // instance.SkinId
        stream.WriteByte(136);
        // The bytes 136, 1 form the varint 136, which is (17 << 3) | 0: the key for field 17 as a
        // varint.
        stream.WriteByte(1);
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.SkinId)));
      }
      // Returns the scratch stream to the shared stack for the next serializer.
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
    }

    /// <summary>
    /// Serializes into a new MemoryStream. ToArray copies only the bytes written, unlike GetBuffer.
    /// </summary>
    public static byte[] SerializeToBytes(DataWorldMapCastlesFullViewNetwork instance) {
      using(var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    /// <summary>
    /// Produces the framing that DeserializeLengthDelimited expects: a varint byte count followed
    /// by the body.
    /// </summary>
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, DataWorldMapCastlesFullViewNetwork instance) {
      // The body is built in full first, because its length has to be written before it.
      var data = SerializeToBytes(instance);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
      stream.Write(data, 0, data.Length);
    }

  }
  
}
