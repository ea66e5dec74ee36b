/*
 * Holds one hero record as a protocol buffer message and converts it to and from the wire format
 * through the SilentOrbit.ProtocolBuffers helpers. Reading runs one of three loops that share the
 * same key table: one reads until the stream ends, one reads a varint length prefix first, and one
 * takes the length from the caller. Each public reading overload, ToObject included, ends in one
 * of these loops. Reading merges into the target instance: nested messages that already exist are
 * handed to their own reader, lists are appended to, and fields absent from the input keep their
 * previous values. Writing emits fields in ascending field number, 1 to 21, and borrows a scratch
 * MemoryStream from ProtocolParser.Stack for nested messages, returning it when done.
 */
namespace Gen.Com.Elroria.Warlands.Base.Entity.Api
{
  [global::System.Serializable]
  public class DataIHeroNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
  {
    /// <summary>
    /// Leaves every field at its default, so the four lists stay null until a reading method or the
    /// caller creates them.
    /// </summary>
    public DataIHeroNetwork() {}
    
    /// <summary>
    /// Wire field 1, varint, key byte 8 (1 &lt;&lt; 3 | 0). Serialize writes it unconditionally,
    /// even when it is zero.
    /// </summary>
    private int _EntityId;
    public int EntityId
    {
      get { return this._EntityId; }
      set { this._EntityId = value; }
    }
    /// <summary>
    /// Wire field 2, nested message, key byte 18 (2 &lt;&lt; 3 | 2). While it is null the field is
    /// left out of the output. A reader creates it on first sight and reuses it after that.
    /// </summary>
    private Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork _Type = null;
    public Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork Type
    {
      get { return this._Type; }
      set { this._Type = value; }
    }

    /// <summary>
    /// Wire field 3, nested message, key byte 26. It has the same null and reuse rules as Type.
    /// </summary>
    private Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork _WorldMapObjectType = null;
    public Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork WorldMapObjectType
    {
      get { return this._WorldMapObjectType; }
      set { this._WorldMapObjectType = value; }
    }

    /// <summary>
    /// Wire field 4, nested message, key byte 34. It has the same null and reuse rules as Type.
    /// </summary>
    private Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork _Position = null;
    public Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork Position
    {
      get { return this._Position; }
      set { this._Position = value; }
    }

    /// <summary>
    /// Wire field 5, nested message, key byte 42. It has the same null and reuse rules as Type.
    /// </summary>
    private Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataWorldMapObjectStatusNetwork _WorldMapObjectStatus = null;
    public Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataWorldMapObjectStatusNetwork WorldMapObjectStatus
    {
      get { return this._WorldMapObjectStatus; }
      set { this._WorldMapObjectStatus = value; }
    }

    /// <summary>
    /// Wire field 6, varint, key byte 48. It is written even when it is zero.
    /// </summary>
    private int _SightRadius;
    public int SightRadius
    {
      get { return this._SightRadius; }
      set { this._SightRadius = value; }
    }
    /// <summary>
    /// Wire field 7, varint, key byte 56.
    /// </summary>
    private int _OwnerId;
    public int OwnerId
    {
      get { return this._OwnerId; }
      set { this._OwnerId = value; }
    }
    /// <summary>
    /// Wire field 8, length-delimited UTF-8 string, key byte 66. Serialize skips it when it is
    /// null, so null and a missing field read back the same way.
    /// </summary>
    private string _Name;
    public string Name
    {
      get { return this._Name; }
      set { this._Name = value; }
    }
    /// <summary>
    /// Wire field 9, varint, key byte 72.
    /// </summary>
    private int _SkinId;
    public int SkinId
    {
      get { return this._SkinId; }
      set { this._SkinId = value; }
    }
    /// <summary>
    /// Wire field 10, string, key byte 82. It has the same null rule as Name.
    /// </summary>
    private string _PlayerName;
    public string PlayerName
    {
      get { return this._PlayerName; }
      set { this._PlayerName = value; }
    }
    /// <summary>
    /// Wire field 11, varint, key byte 88.
    /// </summary>
    private int _FactionId;
    public int FactionId
    {
      get { return this._FactionId; }
      set { this._FactionId = value; }
    }
    /// <summary>
    /// Wire field 12, varint, key byte 96.
    /// </summary>
    private int _Level;
    public int Level
    {
      get { return this._Level; }
      set { this._Level = value; }
    }
    /// <summary>
    /// Wire field 13, varint, key byte 104.
    /// </summary>
    private int _PlayerLevel;
    public int PlayerLevel
    {
      get { return this._PlayerLevel; }
      set { this._PlayerLevel = value; }
    }
    /// <summary>
    /// Wire field 14, varint, key byte 112.
    /// </summary>
    private int _AllianceId;
    public int AllianceId
    {
      get { return this._AllianceId; }
      set { this._AllianceId = value; }
    }
    /// <summary>
    /// Wire field 15, string, key byte 122. This is the last field whose key fits in one byte.
    /// </summary>
    private string _AllianceName;
    public string AllianceName
    {
      get { return this._AllianceName; }
      set { this._AllianceName = value; }
    }
    /// <summary>
    /// Wire field 16, varint. Its key is 16 &lt;&lt; 3 = 128, which needs two varint bytes (128,
    /// 1), so readers reach it only through the ReadKey path.
    /// </summary>
    private int _PlayerHonor;
    public int PlayerHonor
    {
      get { return this._PlayerHonor; }
      set { this._PlayerHonor = value; }
    }
    /// <summary>
    /// Repeated wire field 17 of nested entries. Each element is written with its own two-byte key
    /// (138, 1) and a length prefix, and each occurrence read is appended.
    /// </summary>
    private global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork> _SoldierArmy;
    public global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork> SoldierArmy
    {
      get { return this._SoldierArmy; }
      set { this._SoldierArmy = value; }
    }
    /// <summary>
    /// Repeated wire field 18, key bytes 146, 1. It is handled the same way as SoldierArmy.
    /// </summary>
    private global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork> _ToolsArmy;
    public global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork> ToolsArmy
    {
      get { return this._ToolsArmy; }
      set { this._ToolsArmy = value; }
    }
    /// <summary>
    /// Repeated wire field 19 of bools, key bytes 152, 1. Each value carries its own key rather
    /// than being packed, and readers accept only the varint wire type for it.
    /// </summary>
    private global::System.Collections.Generic.List<bool> _AttackToolSettings;
    public global::System.Collections.Generic.List<bool> AttackToolSettings
    {
      get { return this._AttackToolSettings; }
      set { this._AttackToolSettings = value; }
    }
    /// <summary>
    /// Repeated wire field 20 of bools, key bytes 160, 1. It follows the same rules as
    /// AttackToolSettings.
    /// </summary>
    private global::System.Collections.Generic.List<bool> _DefenseToolSettings;
    public global::System.Collections.Generic.List<bool> DefenseToolSettings
    {
      get { return this._DefenseToolSettings; }
      set { this._DefenseToolSettings = value; }
    }
    /// <summary>
    /// Wire field 21, varint, key bytes 168, 1. It is written last and always written.
    /// </summary>
    private int _HomeCastleId;
    public int HomeCastleId
    {
      get { return this._HomeCastleId; }
      set { this._HomeCastleId = value; }
    }
    /// <summary>
    /// Reads the buffer into this object rather than a new one, so values already set are
    /// overwritten or merged and the lists are appended to. It returns this object through the
    /// interface type.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
    {
      return Deserialize(buffer, this);
    }

    /// <summary>
    /// Reads until the stream reports its end, so the stream must hold this message and nothing
    /// after it. A message embedded among other data needs DeserializeLengthDelimited or
    /// DeserializeLength instead.
    /// </summary>
    public static DataIHeroNetwork Deserialize(global::System.IO.Stream stream)
    {
      var instance = new DataIHeroNetwork();
      Deserialize(stream, instance);
      return instance;
    }

    /// <summary>
    /// Expects a varint byte count before the message body. This is the form
    /// SerializeLengthDelimited writes.
    /// </summary>
    public static DataIHeroNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      var instance = new DataIHeroNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    /// <summary>
    /// Reads exactly length bytes from the current position, for callers that already know the size
    /// and have consumed any prefix themselves.
    /// </summary>
    public static DataIHeroNetwork DeserializeLength(global::System.IO.Stream stream, int length)
    {
      var instance = new DataIHeroNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }
    
    /// <summary>
    /// Wraps the whole array in a MemoryStream. Because the unbounded reader stops only at the
    /// stream's end, every byte of the array is taken as part of this message.
    /// </summary>
    public static DataIHeroNetwork Deserialize(byte[] buffer)
    {
      var instance = new DataIHeroNetwork();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Works like the array overload above but fills the caller's instance, with the same merge
    /// behaviour as ToObject.
    /// </summary>
    public static DataIHeroNetwork Deserialize(byte[] buffer, DataIHeroNetwork instance)
    {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Unbounded reader that the other whole-stream and array overloads end in. It loops over keys
    /// until ReadByte returns -1 and dispatches each key to its field.
    /// </summary>
    public static DataIHeroNetwork Deserialize(global::System.IO.Stream stream, DataIHeroNetwork instance)
    {
      // The four lists are created only when null, so the Add calls below have a target. Lists
      // that already exist are kept and appended to, so reading twice into one instance
      // accumulates entries.
      if(instance.SoldierArmy == null)
        instance.SoldierArmy = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork>();
      if(instance.ToolsArmy == null)
        instance.ToolsArmy = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork>();
      if(instance.AttackToolSettings == null)
        instance.AttackToolSettings = new System.Collections.Generic.List<bool>();
      if(instance.DefenseToolSettings == null)
        instance.DefenseToolSettings = new System.Collections.Generic.List<bool>();
      while (true)
      {
        // Here -1 is the normal end of the message, not an error. The bounded readers treat the
        // same result as a truncated stream.
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;

        // Fast path for fields 1 to 15 whose one-byte key has the expected wire type. For example,
        // 8 is field 1 with varint and 18 is field 2 with length-delimited. Any other byte goes to
        // default for full key decoding.
        switch (keyByte)
        {
              case 8:
                 // The varint is read as 64 bits and truncated to int. This undoes the write side,
                 // where a negative int is sign-extended: -1 is written as 0xFFFFFFFFFFFFFFFF and
                 // cast back to -1.
                 instance.EntityId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                 break;
              case 18:
                 // On first sight the nested message is created. Later occurrences go to the
                 // overload that takes the existing object, so a repeated key does not allocate a
                 // replacement.
                 if (instance.Type == null)
                  instance.Type = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
                 else
                  Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
                 break;
              case 26:
                 if (instance.WorldMapObjectType == null)
                  instance.WorldMapObjectType = Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream);
                 else
                  Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream, instance.WorldMapObjectType);
                 break;
              case 34:
                 if (instance.Position == null)
                  instance.Position = Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream);
                 else
                  Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.Position);
                 break;
              case 42:
                 if (instance.WorldMapObjectStatus == null)
                  instance.WorldMapObjectStatus = Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataWorldMapObjectStatusNetwork.DeserializeLengthDelimited(stream);
                 else
                  Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataWorldMapObjectStatusNetwork.DeserializeLengthDelimited(stream, instance.WorldMapObjectStatus);
                 break;
              case 48:
                 instance.SightRadius = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                 break;
              case 56:
                 instance.OwnerId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                 break;
              case 66:
                 // ReadString consumes the length prefix and the bytes that WriteBytes produced on
                 // the write side.
                 instance.Name = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                 break;
              case 72:
                 instance.SkinId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                 break;
              case 82:
                 instance.PlayerName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                 break;
              case 88:
                 instance.FactionId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                 break;
              case 96:
                 instance.Level = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                 break;
              case 104:
                 instance.PlayerLevel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                 break;
              case 112:
                 instance.AllianceId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                 break;
              case 122:
                 instance.AllianceName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                 break;
              default:
                // ReadKey combines the byte already read with any continuation bytes into a field
                // number and wire type. For example, 128 followed by 1 decodes to field 16,
                // varint.
                var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                switch (key.Field)
                {
                  // Field number 0 is not valid in the protocol buffer format, so reaching it
                  // stops the read with an exception rather than misparsing what follows.
                  case 0:
                    throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                  case 16:
                    // Each extended case checks the wire type before reading. A continue goes
                    // straight to the next key, while a break leaves both switches and also
                    // returns to the loop.
                    if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                      break;
                    instance.PlayerHonor = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 17:
                    if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                      break;
                    // Every occurrence of field 17 adds one element, in stream order. Repeated
                    // keys are how a list of several entries arrives.
                    instance.SoldierArmy.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork.DeserializeLengthDelimited(stream));
                    continue;
                  case 18:
                    if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                      break;
                    instance.ToolsArmy.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork.DeserializeLengthDelimited(stream));
                    continue;
                  case 19:
                    if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                      break;
                    // ReadBool decodes one varint per element, matching WriteBool on the write
                    // side.
                    instance.AttackToolSettings.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream));
                    continue;
                  case 20:
                    if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                      break;
                    instance.DefenseToolSettings.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream));
                    continue;
                  case 21:
                    if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                      break;
                    instance.HomeCastleId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  default:
                    // Handles unknown field numbers, and numbers 1 to 15 arriving with a different
                    // wire type. SkipKey moves past their payload so the loop stays aligned on the
                    // next key.
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                    break;
                }
                break;
            }
        }

      return instance;
    }
    /// <summary>
    /// Bounded reader. It consumes a varint byte count and then reads fields only until that many
    /// bytes have passed. It reads stream.Position, so the stream must support it.
    /// </summary>
    public static DataIHeroNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, DataIHeroNetwork instance)
    {
      // Same null-only list setup as the unbounded reader, with the same accumulate-on-reuse
      // effect.
      if(instance.SoldierArmy == null)
        instance.SoldierArmy = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork>();
      if(instance.ToolsArmy == null)
        instance.ToolsArmy = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork>();
      if(instance.AttackToolSettings == null)
        instance.AttackToolSettings = new System.Collections.Generic.List<bool>();
      if(instance.DefenseToolSettings == null)
        instance.DefenseToolSettings = new System.Collections.Generic.List<bool>();
      // The prefix is read first, and limit becomes an absolute end position. For example, a
      // prefix of 10 read from position 40 leaves the stream at 41, giving a limit of 51.
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        // Inside a declared length, running out of bytes means the data was cut short, so this
        // throws instead of ending quietly.
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        // The key table is identical to the unbounded reader's. Any change to field numbers or
        // types must be made in all three loops and in Serialize.
        switch (keyByte)
        {
              case 8:
                 instance.EntityId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                 break;
              case 18:
                 if (instance.Type == null)
                  instance.Type = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
                 else
                  Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
                 break;
              case 26:
                 if (instance.WorldMapObjectType == null)
                  instance.WorldMapObjectType = Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream);
                 else
                  Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream, instance.WorldMapObjectType);
                 break;
              case 34:
                 if (instance.Position == null)
                  instance.Position = Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream);
                 else
                  Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.Position);
                 break;
              case 42:
                 if (instance.WorldMapObjectStatus == null)
                  instance.WorldMapObjectStatus = Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataWorldMapObjectStatusNetwork.DeserializeLengthDelimited(stream);
                 else
                  Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataWorldMapObjectStatusNetwork.DeserializeLengthDelimited(stream, instance.WorldMapObjectStatus);
                 break;
              case 48:
                 instance.SightRadius = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                 break;
              case 56:
                 instance.OwnerId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                 break;
              case 66:
                 instance.Name = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                 break;
              case 72:
                 instance.SkinId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                 break;
              case 82:
                 instance.PlayerName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                 break;
              case 88:
                 instance.FactionId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                 break;
              case 96:
                 instance.Level = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                 break;
              case 104:
                 instance.PlayerLevel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                 break;
              case 112:
                 instance.AllianceId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                 break;
              case 122:
                 instance.AllianceName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                 break;
              // The extended-key handling is the same as in the unbounded reader: field 0 throws,
              // fields 16 to 21 are checked for wire type, and everything else is skipped.
              default:
                var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                switch (key.Field)
                {
                  case 0:
                    throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                  case 16:
                    if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                      break;
                    instance.PlayerHonor = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 17:
                    if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                      break;
                    instance.SoldierArmy.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork.DeserializeLengthDelimited(stream));
                    continue;
                  case 18:
                    if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                      break;
                    instance.ToolsArmy.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork.DeserializeLengthDelimited(stream));
                    continue;
                  case 19:
                    if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                      break;
                    instance.AttackToolSettings.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream));
                    continue;
                  case 20:
                    if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                      break;
                    instance.DefenseToolSettings.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream));
                    continue;
                  case 21:
                    if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                      break;
                    instance.HomeCastleId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  default:
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                    break;
                }
                break;
            }
        }
      
      // A field whose data runs across the limit ends the loop with Position beyond it. For
      // example, with a limit of 51, a 5-byte string starting at 49 ends at 55 and triggers this
      // exception. The stream is not moved back.
      if (stream.Position != limit)
        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
      return instance;
    }
    /// <summary>
    /// Works like DeserializeLengthDelimited except that the caller supplies the byte count and no
    /// prefix is read from the stream.
    /// </summary>
    public static DataIHeroNetwork DeserializeLength(global::System.IO.Stream stream, int length, DataIHeroNetwork instance)
    {
      if(instance.SoldierArmy == null)
        instance.SoldierArmy = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork>();
      if(instance.ToolsArmy == null)
        instance.ToolsArmy = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork>();
      if(instance.AttackToolSettings == null)
        instance.AttackToolSettings = new System.Collections.Generic.List<bool>();
      if(instance.DefenseToolSettings == null)
        instance.DefenseToolSettings = new System.Collections.Generic.List<bool>();
      // For example, position 100 and length 20 give a limit of 120. A length of 0 skips the loop
      // entirely and returns the instance unchanged apart from any lists it creates.
      long limit = stream.Position + length;
      while (stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        // As in the length-delimited reader, the stream ending before the limit counts as
        // truncated input.
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        // Same key table as the other two readers, and it must be kept in step with them.
        switch (keyByte)
        {
              case 8:
                 instance.EntityId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                 break;
              case 18:
                 if (instance.Type == null)
                  instance.Type = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
                 else
                  Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
                 break;
              case 26:
                 if (instance.WorldMapObjectType == null)
                  instance.WorldMapObjectType = Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream);
                 else
                  Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream, instance.WorldMapObjectType);
                 break;
              case 34:
                 if (instance.Position == null)
                  instance.Position = Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream);
                 else
                  Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.Position);
                 break;
              case 42:
                 if (instance.WorldMapObjectStatus == null)
                  instance.WorldMapObjectStatus = Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataWorldMapObjectStatusNetwork.DeserializeLengthDelimited(stream);
                 else
                  Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataWorldMapObjectStatusNetwork.DeserializeLengthDelimited(stream, instance.WorldMapObjectStatus);
                 break;
              case 48:
                 instance.SightRadius = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                 break;
              case 56:
                 instance.OwnerId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                 break;
              case 66:
                 instance.Name = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                 break;
              case 72:
                 instance.SkinId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                 break;
              case 82:
                 instance.PlayerName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                 break;
              case 88:
                 instance.FactionId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                 break;
              case 96:
                 instance.Level = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                 break;
              case 104:
                 instance.PlayerLevel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                 break;
              case 112:
                 instance.AllianceId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                 break;
              case 122:
                 instance.AllianceName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                 break;
              // Same extended-key handling as the other readers, including the exception on field
              // 0.
              default:
                var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                switch (key.Field)
                {
                  case 0:
                    throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                  case 16:
                    if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                      break;
                    instance.PlayerHonor = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 17:
                    if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                      break;
                    instance.SoldierArmy.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork.DeserializeLengthDelimited(stream));
                    continue;
                  case 18:
                    if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                      break;
                    instance.ToolsArmy.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork.DeserializeLengthDelimited(stream));
                    continue;
                  case 19:
                    if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                      break;
                    instance.AttackToolSettings.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream));
                    continue;
                  case 20:
                    if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                      break;
                    instance.DefenseToolSettings.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream));
                    continue;
                  case 21:
                    if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                      break;
                    instance.HomeCastleId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  default:
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                    break;
                }
                break;
            }
        }
      
      // This catches a field read that overran the caller's length, in the same way as the
      // length-delimited reader.
      if (stream.Position != limit)
        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
      return instance;
    }
        
    /// <summary>
    /// Instance shortcut for SerializeToBytes. It returns a new array on each call.
    /// </summary>
    public byte[] ToBytes()
    {
      return SerializeToBytes(this);
    }
    
    /// <summary>
    /// Writes fields in ascending number with no outer length prefix. Scalar fields are always
    /// written, null nested messages and strings are left out, and null or empty lists write
    /// nothing.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, DataIHeroNetwork instance)
    {
      // The scratch stream from ProtocolParser.Stack is reused for every nested message below, and
      // it is pushed back only at the very end of this method.
      var msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      // Key byte 8 is field 1 with varint type. The cast to ulong sign-extends negative values,
      // which makes their varint 10 bytes long.
      stream.WriteByte((byte)8);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.EntityId);
      // The nested message is first written to the scratch stream so its size is known before the
      // length prefix goes out.
      if (instance.Type != null)
      {
        stream.WriteByte((byte)18);
        // Clearing the scratch stream is needed because it still holds the previous nested
        // message. Without this, the size and bytes would include stale data.
        msField.SetLength(0);
        Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.Serialize(msField, instance.Type);
        // The size counts only what the nested message wrote, and it becomes the varint length
        // prefix that DeserializeLengthDelimited reads back.
        var size = (uint)msField.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, size);
        // GetBuffer returns the backing array, which can be longer than the data in it, so only
        // size bytes are copied.
        stream.Write(msField.GetBuffer(), 0, (int)size);
      }
      if (instance.WorldMapObjectType != null)
      {
        stream.WriteByte((byte)26);
        msField.SetLength(0);
        Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.Serialize(msField, instance.WorldMapObjectType);
        var size = (uint)msField.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, size);
        stream.Write(msField.GetBuffer(), 0, (int)size);
      }
      if (instance.Position != null)
      {
        stream.WriteByte((byte)34);
        msField.SetLength(0);
        Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.Serialize(msField, instance.Position);
        var size = (uint)msField.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, size);
        stream.Write(msField.GetBuffer(), 0, (int)size);
      }
      if (instance.WorldMapObjectStatus != null)
      {
        stream.WriteByte((byte)42);
        msField.SetLength(0);
        Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataWorldMapObjectStatusNetwork.Serialize(msField, instance.WorldMapObjectStatus);
        var size = (uint)msField.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, size);
        stream.Write(msField.GetBuffer(), 0, (int)size);
      }
      // Varint fields 6 and 7 are written even when they are zero, so they add two or more bytes
      // each to every message.
      stream.WriteByte((byte)48);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.SightRadius);
      stream.WriteByte((byte)56);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.OwnerId);
      // A null string is left out entirely. An empty string is still written, as a key followed by
      // a zero length.
      if (instance.Name != null)
      {
        stream.WriteByte((byte)66);
        // UTF-8 can use more than one byte per character, so the byte length written can exceed
        // the string's character count.
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.Name));
      }
      stream.WriteByte((byte)72);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.SkinId);
      if (instance.PlayerName != null)
      {
        stream.WriteByte((byte)82);
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.PlayerName));
      }
      stream.WriteByte((byte)88);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.FactionId);
      stream.WriteByte((byte)96);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Level);
      stream.WriteByte((byte)104);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.PlayerLevel);
      stream.WriteByte((byte)112);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AllianceId);
      if (instance.AllianceName != null)
      {
        stream.WriteByte((byte)122);
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.AllianceName));
      }
      // Field 16's key is 128, and its varint form takes two bytes: 0x80 with the continuation bit
      // set, then 0x01.
      stream.WriteByte((byte)128);
      stream.WriteByte((byte)1);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.PlayerHonor);
      // Each element gets a full key and length prefix. An empty list writes nothing, so it reads
      // back as empty and not as null.
      if (instance.SoldierArmy != null)
      {
        foreach (var i16 in instance.SoldierArmy)
        {
        // The key for field 17 with wire type 2 is 138. As a varint that is 138 (low seven bits 10
        // plus the continuation bit) followed by 1.
        stream.WriteByte((byte)138);
        stream.WriteByte((byte)1);
        msField.SetLength(0);
        Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork.Serialize(msField, i16);
        var size = (uint)msField.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, size);
        stream.Write(msField.GetBuffer(), 0, (int)size);
        }
      }
      if (instance.ToolsArmy != null)
      {
        foreach (var i18 in instance.ToolsArmy)
        {
        // The key for field 18 with wire type 2 is 146, encoded as 146 then 1.
        stream.WriteByte((byte)146);
        stream.WriteByte((byte)1);
        msField.SetLength(0);
        Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork.Serialize(msField, i18);
        var size = (uint)msField.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, size);
        stream.Write(msField.GetBuffer(), 0, (int)size);
        }
      }
      if (instance.AttackToolSettings != null)
      {
        foreach (var i19 in instance.AttackToolSettings)
        {
        // The key for field 19 with varint type is 152, written as 152 then 1 before every bool.
        stream.WriteByte((byte)152);
        stream.WriteByte((byte)1);
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, i19);
        }
      }
      if (instance.DefenseToolSettings != null)
      {
        foreach (var i20 in instance.DefenseToolSettings)
        {
        // The key for field 20 with varint type is 160, written as 160 then 1 before every bool.
        stream.WriteByte((byte)160);
        stream.WriteByte((byte)1);
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, i20);
        }
      }
      // The key for field 21 with varint type is 168, encoded as 168 then 1. This is the last
      // field written.
      stream.WriteByte((byte)168);
      stream.WriteByte((byte)1);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.HomeCastleId);
      // Returning the scratch stream lets later calls reuse it. This must stay after the last use
      // of msField in this method.
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
    }
    
    /// <summary>
    /// Serializes into a fresh MemoryStream. ToArray copies only the bytes written, not the
    /// stream's spare capacity.
    /// </summary>
    public static byte[] SerializeToBytes(DataIHeroNetwork instance)
    {
      using (var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    /// <summary>
    /// Writes the form that DeserializeLengthDelimited expects: a varint byte count followed by the
    /// message body.
    /// </summary>
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, DataIHeroNetwork instance)
    {
      // The message is serialized in full first because the length prefix has to be written before
      // the body.
      var data = SerializeToBytes(instance);
    
      // For example, a 300-byte body gets a two-byte varint prefix, 0xAC 0x02, followed by the 300
      // bytes.
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
      stream.Write(data, 0, data.Length);
    }
  }
  
}
