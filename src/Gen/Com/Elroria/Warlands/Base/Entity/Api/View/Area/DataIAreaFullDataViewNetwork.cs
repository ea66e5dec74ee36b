/*
 * Converts an area's full state to and from the protocol buffers wire format using the SilentOrbit
 * parser. The state is 26 numbered fields: identity, position, protection, defending hero,
 * buildings, three kinds of production slots, defense tool flags and cave data. Reading uses one
 * field loop under three framings: read to end of stream, read a varint length prefix first, or
 * read a byte count the caller gives. The byte-array and single-argument overloads all lead into
 * these. Every reader fills an existing instance, so lists are appended to and nested messages
 * merged. Serialize borrows a scratch stream from ProtocolParser.Stack to size each nested
 * message, and SerializeToBytes and SerializeLengthDelimited wrap it.
 */
namespace Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area
{
  /// <summary>
  /// Each property is a plain get/set over a backing field with no checks. The wire mapping lives
  /// entirely in the static Deserialize and Serialize methods below, and ToObject and ToBytes
  /// expose them through IProtoBuf.
  /// </summary>
  [global::System.Serializable]
  public class DataIAreaFullDataViewNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
  {
    /// <summary>
    /// Leaves every int at 0, the bool false, and every string, nested message and list null. The
    /// readers create the five lists when they are null, and Serialize skips strings, nested
    /// messages and lists that are still null.
    /// </summary>
    public DataIAreaFullDataViewNetwork() {}
    
    /// <summary>
    /// Field 1, varint. Its key is the single byte 8, which is field number 1 shifted left three
    /// bits with wire type 0. An AreaId of 5 is written as the two bytes 8, 5.
    /// </summary>
    private int _AreaId;
    public int AreaId
    {
      get { return _AreaId; }
      set { _AreaId = value; }
    }
    /// <summary>
    /// Field 2, key byte 16. Fields 1 to 15 fit a one-byte key, so the readers match them directly
    /// on the raw byte in the outer switch without calling ReadKey.
    /// </summary>
    private int _PlayerId;
    public int PlayerId
    {
      get { return _PlayerId; }
      set { _PlayerId = value; }
    }
    /// <summary>
    /// Field 3, key byte 24.
    /// </summary>
    private int _MapId;
    public int MapId
    {
      get { return _MapId; }
      set { _MapId = value; }
    }
    /// <summary>
    /// X and Y are fields 4 and 5, with keys 32 and 40. Like every int here, they are written as
    /// the 64-bit varint of the sign-extended value. A coordinate of -1 therefore takes ten bytes
    /// on the wire, and the (int) cast on read truncates it back to -1.
    /// </summary>
    private int _X;
    public int X
    {
      get { return _X; }
      set { _X = value; }
    }
    private int _Y;
    public int Y
    {
      get { return _Y; }
      set { _Y = value; }
    }
    /// <summary>
    /// Field 6, length-delimited: key 50 is 6 shifted left three bits plus wire type 2. It is
    /// written as length-prefixed UTF-8 bytes and is left out entirely while null. A reader of that
    /// output then keeps whatever Name its target instance already held.
    /// </summary>
    private string _Name;
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    /// <summary>
    /// Field 7, an embedded message under key 58. Readers fill an existing Status in place instead
    /// of replacing it, and Serialize writes it only when it is not null.
    /// </summary>
    private Gen.Com.Elroria.Warlands.Base.Data.DataAreaStatusNetwork _Status;
    public Gen.Com.Elroria.Warlands.Base.Data.DataAreaStatusNetwork Status
    {
      get { return _Status; }
      set { _Status = value; }
    }
    /// <summary>
    /// Field 8, key byte 64.
    /// </summary>
    private int _ProtectDuration;
    public int ProtectDuration
    {
      get { return _ProtectDuration; }
      set { _ProtectDuration = value; }
    }
    /// <summary>
    /// Field 9, an embedded message under key 74, handled like Status: merged on read when already
    /// present, omitted on write when null.
    /// </summary>
    private Gen.Com.Elroria.Warlands.Base.Data.Area.DataAttackProtectionTypeNetwork _ProtectionType;
    public Gen.Com.Elroria.Warlands.Base.Data.Area.DataAttackProtectionTypeNetwork ProtectionType
    {
      get { return _ProtectionType; }
      set { _ProtectionType = value; }
    }
    /// <summary>
    /// Field 10, key byte 80, carried as a varint through ReadBool and WriteBool.
    /// </summary>
    private bool _IsDefendingHeroAutoAssigned;
    public bool IsDefendingHeroAutoAssigned
    {
      get { return _IsDefendingHeroAutoAssigned; }
      set { _IsDefendingHeroAutoAssigned = value; }
    }
    /// <summary>
    /// Field 11, key byte 88.
    /// </summary>
    private int _DefendingHero;
    public int DefendingHero
    {
      get { return _DefendingHero; }
      set { _DefendingHero = value; }
    }
    /// <summary>
    /// Field 12, a repeated embedded message under key 98. Each element is written as its own key
    /// plus a length-prefixed body. Each occurrence read appends one element, so list order follows
    /// stream order.
    /// </summary>
    private global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork> _BuildingViews;
    public global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork> BuildingViews
    {
      get { return _BuildingViews; }
      set { _BuildingViews = value; }
    }
    /// <summary>
    /// Fields 13 to 15, with keys 104, 112 and 120, are the last ones with single-byte keys.
    /// </summary>
    private int _AvailableRecruitingSlots;
    public int AvailableRecruitingSlots
    {
      get { return _AvailableRecruitingSlots; }
      set { _AvailableRecruitingSlots = value; }
    }
    private int _AvailableToolProductionSlots;
    public int AvailableToolProductionSlots
    {
      get { return _AvailableToolProductionSlots; }
      set { _AvailableToolProductionSlots = value; }
    }
    private int _AvailableHealingSlots;
    public int AvailableHealingSlots
    {
      get { return _AvailableHealingSlots; }
      set { _AvailableHealingSlots = value; }
    }
    /// <summary>
    /// Field 16, a repeated embedded message. From field 16 on, the key needs two varint bytes: 16
    /// shifted left three bits plus wire type 2 is 130, written as 130, 1. The readers therefore
    /// reach fields 16 to 26 only through the default branch and ReadKey.
    /// </summary>
    private global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork> _RecruitingSlots;
    public global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork> RecruitingSlots
    {
      get { return _RecruitingSlots; }
      set { _RecruitingSlots = value; }
    }
    /// <summary>
    /// Field 17, a repeated embedded message with key bytes 138, 1.
    /// </summary>
    private global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork> _ToolProductionSlots;
    public global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork> ToolProductionSlots
    {
      get { return _ToolProductionSlots; }
      set { _ToolProductionSlots = value; }
    }
    /// <summary>
    /// Field 18, a repeated embedded message with key bytes 146, 1.
    /// </summary>
    private global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork> _HealingSlots;
    public global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork> HealingSlots
    {
      get { return _HealingSlots; }
      set { _HealingSlots = value; }
    }
    /// <summary>
    /// Field 19, repeated bool. Each value is written with its own key bytes 152, 1 (wire type 0)
    /// instead of as one packed block, and the readers add one element per occurrence. The flags
    /// true, false, true take nine bytes.
    /// </summary>
    private global::System.Collections.Generic.List<bool> _DefenseToolSettings;
    public global::System.Collections.Generic.List<bool> DefenseToolSettings
    {
      get { return _DefenseToolSettings; }
      set { _DefenseToolSettings = value; }
    }
    /// <summary>
    /// Field 20, length-delimited UTF-8 under key bytes 162, 1. Like Name, it is omitted while
    /// null.
    /// </summary>
    private string _PlayerName;
    public string PlayerName
    {
      get { return _PlayerName; }
      set { _PlayerName = value; }
    }
    /// <summary>
    /// Fields 21 to 26 are varints with two-byte keys from 168, 1 up to 208, 1. Serialize always
    /// writes all six, even when they are zero.
    /// </summary>
    private int _FactionId;
    public int FactionId
    {
      get { return _FactionId; }
      set { _FactionId = value; }
    }
    private int _RelocationCooldownDuration;
    public int RelocationCooldownDuration
    {
      get { return _RelocationCooldownDuration; }
      set { _RelocationCooldownDuration = value; }
    }
    private int _HeroInCave;
    public int HeroInCave
    {
      get { return _HeroInCave; }
      set { _HeroInCave = value; }
    }
    /// <summary>
    /// Field 24, key bytes 192, 1.
    /// </summary>
    private int _CaveCollectionTimeRemaining;
    public int CaveCollectionTimeRemaining
    {
      get { return _CaveCollectionTimeRemaining; }
      set { _CaveCollectionTimeRemaining = value; }
    }
    private int _HeroCaveVisitCount;
    public int HeroCaveVisitCount
    {
      get { return _HeroCaveVisitCount; }
      set { _HeroCaveVisitCount = value; }
    }
    /// <summary>
    /// Field 26, the highest field number in this message, with key bytes 208, 1.
    /// </summary>
    private int _HeroCaveLevel;
    public int HeroCaveLevel
    {
      get { return _HeroCaveLevel; }
      set { _HeroCaveLevel = value; }
    }

    /// <summary>
    /// Meets IProtoBuf by parsing the buffer into this same object, so the result merges onto the
    /// current state. Scalars present in the buffer overwrite, lists gain elements, and existing
    /// nested messages are updated in place. Returns this instance, not a copy.
    /// </summary>
    public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
    {
      return global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaFullDataViewNetwork.Deserialize(buffer, this);
    }

    /// <summary>
    /// Reads until the stream reports end of data, so the stream must hold exactly this one message
    /// and nothing after it.
    /// </summary>
    public static global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaFullDataViewNetwork Deserialize(global::System.IO.Stream stream)
    {
      // A fresh instance starts with null lists, which the reader then creates empty before
      // filling.
      global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaFullDataViewNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaFullDataViewNetwork();
      global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaFullDataViewNetwork.Deserialize(stream, instance);
      return instance;
    }

    /// <summary>
    /// Expects a varint byte count ahead of the message body, the framing that
    /// SerializeLengthDelimited writes.
    /// </summary>
    public static global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaFullDataViewNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaFullDataViewNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaFullDataViewNetwork();
      global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaFullDataViewNetwork.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    /// <summary>
    /// Parses exactly length bytes from the current position into a fresh instance, for callers
    /// that already know the message size from outside framing.
    /// </summary>
    public static global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaFullDataViewNetwork DeserializeLength(global::System.IO.Stream stream, int length)
    {
      global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaFullDataViewNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaFullDataViewNetwork();
      global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaFullDataViewNetwork.DeserializeLength(stream, length, instance);
      return instance;
    }

    /// <summary>
    /// Wraps the array in a MemoryStream and parses the whole array as one unframed message.
    /// </summary>
    public static global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaFullDataViewNetwork Deserialize(byte[] buffer)
    {
      global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaFullDataViewNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaFullDataViewNetwork();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaFullDataViewNetwork.Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Same as the previous overload, but fills the supplied instance. Anything it already holds
    /// that the buffer does not set is kept.
    /// </summary>
    public static global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaFullDataViewNetwork Deserialize(byte[] buffer, global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaFullDataViewNetwork instance)
    {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaFullDataViewNetwork.Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Core unframed reader. It consumes key after key until ReadByte returns -1, so any bytes
    /// after the message would be parsed as more fields. A field that occurs twice overwrites
    /// scalars (the last value wins) and appends to lists.
    /// </summary>
    public static global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaFullDataViewNetwork Deserialize(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaFullDataViewNetwork instance)
    {
      // The five lists are created only when null. An instance passed in with filled lists keeps
      // those entries and gets new ones appended after them, so a caller must clear the lists
      // first to replace them.
      if(instance.BuildingViews == null)
        instance.BuildingViews = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork>();
      if(instance.RecruitingSlots == null)
        instance.RecruitingSlots = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork>();
      if(instance.ToolProductionSlots == null)
        instance.ToolProductionSlots = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork>();
      if(instance.HealingSlots == null)
        instance.HealingSlots = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork>();
      if(instance.DefenseToolSettings == null)
        instance.DefenseToolSettings = new global::System.Collections.Generic.List<bool>();
      while (true)
      {
        int keyByte = stream.ReadByte();
        // End of stream between fields is the normal exit here. An empty stream yields all
        // defaults with five empty lists.
        if (keyByte == -1)
          break;
        // Fast path on the raw first byte. Each case value is a complete one-byte key for fields 1
        // to 15 with its expected wire type, so the value can be read immediately.
        switch (keyByte)
        {
          case 8:
            // ReadUInt64 reads the full varint, and the cast keeps the low 32 bits, which restores
            // negative values that Serialize sign-extended.
            instance.AreaId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.PlayerId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.MapId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.X = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 40:
            instance.Y = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 50:
            // Key 50 carries wire type 2, so a length prefix and the UTF-8 bytes follow the key.
            instance.Name = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          case 58:
            // An existing Status is filled in place, so its fields not present in this chunk keep
            // their old values. Only a null Status gets a new object.
            if(instance.Status == null)
              instance.Status = global::Gen.Com.Elroria.Warlands.Base.Data.DataAreaStatusNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Data.DataAreaStatusNetwork.DeserializeLengthDelimited(stream, instance.Status);
            continue;
          case 64:
            instance.ProtectDuration = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 74:
            if(instance.ProtectionType == null)
              instance.ProtectionType = global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataAttackProtectionTypeNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataAttackProtectionTypeNetwork.DeserializeLengthDelimited(stream, instance.ProtectionType);
            continue;
          case 80:
            instance.IsDefendingHeroAutoAssigned = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
            continue;
          case 88:
            instance.DefendingHero = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 98:
            // Each key 98 adds one building view. Nothing here removes or replaces earlier
            // entries.
            instance.BuildingViews.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 104:
            instance.AvailableRecruitingSlots = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 112:
            instance.AvailableToolProductionSlots = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 120:
            instance.AvailableHealingSlots = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          // Reached by any first byte not listed above: either the first byte of a two-byte key
          // for fields 16 to 26, or a field this class does not know. ReadKey completes the key
          // from that byte and the stream, giving the field number and wire type.
          default:
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            switch (key.Field)
            {
              // Field number 0 is not valid in protocol buffers, so meeting it means the stream is
              // misaligned or corrupt, and the parse stops with an exception.
              case 0:
                throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
              // For the two-byte-key fields, the wire type is compared before reading, because the
              // outer byte match no longer pins it down.
              case 16:
                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                  break;
                instance.RecruitingSlots.Add(global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork.DeserializeLengthDelimited(stream));
                continue;
              case 17:
                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                  break;
                instance.ToolProductionSlots.Add(global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork.DeserializeLengthDelimited(stream));
                continue;
              case 18:
                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                  break;
                instance.HealingSlots.Add(global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork.DeserializeLengthDelimited(stream));
                continue;
              case 19:
                // DefenseToolSettings expects wire type 0, one bool per key.
                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                  break;
                instance.DefenseToolSettings.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream));
                continue;
              case 20:
                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                  break;
                // PlayerName arrives through this two-byte key path as field 20 with a length
                // prefix.
                instance.PlayerName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                continue;
              case 21:
                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                  break;
                instance.FactionId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
              case 22:
                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                  break;
                instance.RelocationCooldownDuration = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
              case 23:
                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                  break;
                instance.HeroInCave = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
              case 24:
                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                  break;
                instance.CaveCollectionTimeRemaining = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
              case 25:
                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                  break;
                instance.HeroCaveVisitCount = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
              case 26:
                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                  break;
                instance.HeroCaveLevel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
              // Unknown field numbers are skipped by SkipKey according to their wire type, so a
              // message carrying extra fields can still be read.
              default:
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                break;
            }
            // After the inner switch, including after a skipped field, the loop moves on to the
            // next key.
            continue;
        }
      }
      
      return instance;
    }

    /// <summary>
    /// Reads a varint length, then parses fields only within that many bytes after it. It uses
    /// stream.Position, so the stream must support it. It suits messages nested in a larger stream,
    /// where reading to end of stream would swallow the data that follows.
    /// </summary>
    public static global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaFullDataViewNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaFullDataViewNetwork instance)
    {
      if(instance.BuildingViews == null)
        instance.BuildingViews = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork>();
      if(instance.RecruitingSlots == null)
        instance.RecruitingSlots = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork>();
      if(instance.ToolProductionSlots == null)
        instance.ToolProductionSlots = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork>();
      if(instance.HealingSlots == null)
        instance.HealingSlots = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork>();
      if(instance.DefenseToolSettings == null)
        instance.DefenseToolSettings = new global::System.Collections.Generic.List<bool>();
      // The limit becomes absolute. If the prefix reads 120 and Position is 10 after the prefix,
      // the loop stops at position 130.
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      // A length of 0 skips the loop and returns defaults with empty lists.
      while (stream.Position < limit)
      {
        // Running out of data before the limit is an error in this framing, unlike the unframed
        // reader, where end of stream ends the message.
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        // The field decoding below matches Deserialize(Stream, instance) case for case. A change
        // to one field's handling has to be made in all three readers.
        switch (keyByte)
        {
          case 8:
            instance.AreaId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.PlayerId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.MapId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.X = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 40:
            instance.Y = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 50:
            instance.Name = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          case 58:
            if(instance.Status == null)
              instance.Status = global::Gen.Com.Elroria.Warlands.Base.Data.DataAreaStatusNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Data.DataAreaStatusNetwork.DeserializeLengthDelimited(stream, instance.Status);
            continue;
          case 64:
            instance.ProtectDuration = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 74:
            if(instance.ProtectionType == null)
              instance.ProtectionType = global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataAttackProtectionTypeNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataAttackProtectionTypeNetwork.DeserializeLengthDelimited(stream, instance.ProtectionType);
            continue;
          case 80:
            instance.IsDefendingHeroAutoAssigned = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
            continue;
          case 88:
            instance.DefendingHero = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 98:
            instance.BuildingViews.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 104:
            instance.AvailableRecruitingSlots = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 112:
            instance.AvailableToolProductionSlots = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 120:
            instance.AvailableHealingSlots = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            switch (key.Field)
            {
              case 0:
                throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
              case 16:
                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                  break;
                instance.RecruitingSlots.Add(global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork.DeserializeLengthDelimited(stream));
                continue;
              case 17:
                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                  break;
                instance.ToolProductionSlots.Add(global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork.DeserializeLengthDelimited(stream));
                continue;
              case 18:
                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                  break;
                instance.HealingSlots.Add(global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork.DeserializeLengthDelimited(stream));
                continue;
              case 19:
                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                  break;
                instance.DefenseToolSettings.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream));
                continue;
              case 20:
                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                  break;
                instance.PlayerName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                continue;
              case 21:
                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                  break;
                instance.FactionId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
              case 22:
                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                  break;
                instance.RelocationCooldownDuration = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
              case 23:
                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                  break;
                instance.HeroInCave = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
              case 24:
                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                  break;
                instance.CaveCollectionTimeRemaining = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
              case 25:
                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                  break;
                instance.HeroCaveVisitCount = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
              case 26:
                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                  break;
                instance.HeroCaveLevel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
              default:
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                break;
            }
            continue;
        }
      }
      
      // If the last field's value runs past the limit, Position ends beyond it. That is rejected
      // here rather than accepting bytes that belong to whatever follows.
      if (stream.Position != limit)
        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
      return instance;
    }

    /// <summary>
    /// Same bounded loop as DeserializeLengthDelimited, except the byte count comes from the caller
    /// instead of a prefix in the stream.
    /// </summary>
    public static global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaFullDataViewNetwork DeserializeLength(global::System.IO.Stream stream, int length, global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaFullDataViewNetwork instance)
    {
      if(instance.BuildingViews == null)
        instance.BuildingViews = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork>();
      if(instance.RecruitingSlots == null)
        instance.RecruitingSlots = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork>();
      if(instance.ToolProductionSlots == null)
        instance.ToolProductionSlots = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork>();
      if(instance.HealingSlots == null)
        instance.HealingSlots = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork>();
      if(instance.DefenseToolSettings == null)
        instance.DefenseToolSettings = new global::System.Collections.Generic.List<bool>();
      // length counts from the current position. For example, Position 40 and length 25 set the
      // limit to 65.
      long limit = stream.Position + length;
      while (stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        // Early end of stream throws, as in the length-delimited reader.
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        // Same field table as the other two readers.
        switch (keyByte)
        {
          case 8:
            instance.AreaId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.PlayerId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.MapId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.X = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 40:
            instance.Y = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 50:
            instance.Name = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          case 58:
            if(instance.Status == null)
              instance.Status = global::Gen.Com.Elroria.Warlands.Base.Data.DataAreaStatusNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Data.DataAreaStatusNetwork.DeserializeLengthDelimited(stream, instance.Status);
            continue;
          case 64:
            instance.ProtectDuration = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 74:
            if(instance.ProtectionType == null)
              instance.ProtectionType = global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataAttackProtectionTypeNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataAttackProtectionTypeNetwork.DeserializeLengthDelimited(stream, instance.ProtectionType);
            continue;
          case 80:
            instance.IsDefendingHeroAutoAssigned = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
            continue;
          case 88:
            instance.DefendingHero = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 98:
            instance.BuildingViews.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 104:
            instance.AvailableRecruitingSlots = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 112:
            instance.AvailableToolProductionSlots = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 120:
            instance.AvailableHealingSlots = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            switch (key.Field)
            {
              case 0:
                throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
              case 16:
                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                  break;
                instance.RecruitingSlots.Add(global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork.DeserializeLengthDelimited(stream));
                continue;
              case 17:
                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                  break;
                instance.ToolProductionSlots.Add(global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork.DeserializeLengthDelimited(stream));
                continue;
              case 18:
                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                  break;
                instance.HealingSlots.Add(global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork.DeserializeLengthDelimited(stream));
                continue;
              case 19:
                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                  break;
                instance.DefenseToolSettings.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream));
                continue;
              case 20:
                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                  break;
                instance.PlayerName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                continue;
              case 21:
                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                  break;
                instance.FactionId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
              case 22:
                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                  break;
                instance.RelocationCooldownDuration = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
              case 23:
                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                  break;
                instance.HeroInCave = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
              case 24:
                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                  break;
                instance.CaveCollectionTimeRemaining = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
              case 25:
                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                  break;
                instance.HeroCaveVisitCount = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
              case 26:
                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                  break;
                instance.HeroCaveLevel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
              default:
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                break;
            }
            continue;
        }
      }
      
      // Overrunning the caller's length is rejected the same way as in DeserializeLengthDelimited.
      if (stream.Position != limit)
        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
      return instance;
    }
    /// <summary>
    /// IProtoBuf counterpart of ToObject, producing the unframed bytes of this object.
    /// </summary>
    public byte[] ToBytes()
    {
      return global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaFullDataViewNetwork.SerializeToBytes(this);
    }

    /// <summary>
    /// Writes fields in ascending field number, with no length prefix for the message itself.
    /// Scalars are always written, even when 0 or false, so a reader always overwrites them.
    /// Strings, nested messages and lists are written only when not null.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaFullDataViewNetwork instance)
    {
      // msStack is a scratch MemoryStream taken from ProtocolParser.Stack and pushed back at the
      // end. Each nested message is serialized into it first so that its byte length is known
      // before its length prefix is written.
      var msStack = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      
      // Key byte 8, then the varint. An AreaId of 300 produces 8, 172, 2.
      stream.WriteByte(8);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);

      stream.WriteByte(16);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.PlayerId);

      stream.WriteByte(24);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.MapId);

      stream.WriteByte(32);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.X);

      stream.WriteByte(40);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Y);

      // A null Name writes nothing, not an empty string, so a reader leaves its own Name
      // untouched.
      if(instance.Name != null)
      {
        stream.WriteByte(50);
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.Name));
      }
      if(instance.Status != null)
      {
        stream.WriteByte(58);
        // SetLength(0) discards what the previous nested message left in the scratch stream.
        // Without it, the length and the copied bytes would include old data.
        msStack.SetLength(0);
        global::Gen.Com.Elroria.Warlands.Base.Data.DataAreaStatusNetwork.Serialize(msStack, instance.Status);
        // The length prefix is the size of the nested body alone. A 12-byte Status is written as
        // 58, 12 and then the 12 bytes.
        uint msLen = (uint)msStack.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLen);
        // GetBuffer returns the scratch stream's whole underlying array, which can be longer than
        // the data, so only the first msLen bytes are copied.
        stream.Write(msStack.GetBuffer(), 0, (int)msLen);
      }
      stream.WriteByte(64);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ProtectDuration);

      if(instance.ProtectionType != null)
      {
        stream.WriteByte(74);
        msStack.SetLength(0);
        global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataAttackProtectionTypeNetwork.Serialize(msStack, instance.ProtectionType);
        uint msLen = (uint)msStack.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLen);
        stream.Write(msStack.GetBuffer(), 0, (int)msLen);
      }
      stream.WriteByte(80);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.IsDefendingHeroAutoAssigned);

      stream.WriteByte(88);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.DefendingHero);

      // Writes one key-plus-body record per element. An empty list writes nothing, which a reader
      // cannot tell apart from a null list.
      if (instance.BuildingViews != null)
      {
        foreach (var i in instance.BuildingViews)
        {
          stream.WriteByte(98);
          msStack.SetLength(0);
          global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.Serialize(msStack, i);
          uint msLen = (uint)msStack.Length;
          global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLen);
          stream.Write(msStack.GetBuffer(), 0, (int)msLen);
        }
      }

      // Slot counts are written unconditionally, zero included.
      stream.WriteByte(104);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AvailableRecruitingSlots);

      stream.WriteByte(112);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AvailableToolProductionSlots);

      stream.WriteByte(120);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AvailableHealingSlots);

      if (instance.RecruitingSlots != null)
      {
        foreach (var i in instance.RecruitingSlots)
        {
          // Two-byte key for field 16, wire type 2. The key value 130 is varint-encoded as 130
          // (its low seven bits 2 plus the continuation bit) and then 1.
          stream.WriteByte(130);
          stream.WriteByte(1);
          msStack.SetLength(0);
          global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork.Serialize(msStack, i);
          uint msLen = (uint)msStack.Length;
          global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLen);
          stream.Write(msStack.GetBuffer(), 0, (int)msLen);
        }
      }

      if (instance.ToolProductionSlots != null)
      {
        foreach (var i in instance.ToolProductionSlots)
        {
          // Key for field 17, wire type 2: the value 138 encodes as 138, 1.
          stream.WriteByte(138);
          stream.WriteByte(1);
          msStack.SetLength(0);
          global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork.Serialize(msStack, i);
          uint msLen = (uint)msStack.Length;
          global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLen);
          stream.Write(msStack.GetBuffer(), 0, (int)msLen);
        }
      }

      if (instance.HealingSlots != null)
      {
        foreach (var i in instance.HealingSlots)
        {
          // Key for field 18, wire type 2: the value 146 encodes as 146, 1.
          stream.WriteByte(146);
          stream.WriteByte(1);
          msStack.SetLength(0);
          global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork.Serialize(msStack, i);
          uint msLen = (uint)msStack.Length;
          global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLen);
          stream.Write(msStack.GetBuffer(), 0, (int)msLen);
        }
      }

      if (instance.DefenseToolSettings != null)
      {
        foreach (var i in instance.DefenseToolSettings)
        {
          // The key for field 19 with wire type 0 comes before every single bool. The values are
          // not packed.
          stream.WriteByte(152);
          stream.WriteByte(1);
          global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, i);
        }
      }
      if(instance.PlayerName != null)
      {
        // Key for field 20, wire type 2, followed by the length-prefixed UTF-8 bytes.
        stream.WriteByte(162);
        stream.WriteByte(1);
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.PlayerName));
      }
      // Fields 21 to 26 follow, each always written. The readers accept fields in any order, so
      // the order of these writes does not affect parsing.
      stream.WriteByte(168);
      stream.WriteByte(1);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.FactionId);

      stream.WriteByte(176);
      stream.WriteByte(1);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.RelocationCooldownDuration);

      stream.WriteByte(184);
      stream.WriteByte(1);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroInCave);

      stream.WriteByte(192);
      stream.WriteByte(1);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.CaveCollectionTimeRemaining);

      stream.WriteByte(200);
      stream.WriteByte(1);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroCaveVisitCount);

      stream.WriteByte(208);
      stream.WriteByte(1);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroCaveLevel);

      // Returns the scratch stream to the shared stack so later Serialize calls can reuse it.
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msStack);
    }
    
    /// <summary>
    /// Serializes into a new MemoryStream and returns ToArray, an exact-length copy of the written
    /// bytes.
    /// </summary>
    public static byte[] SerializeToBytes(global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaFullDataViewNetwork instance)
    {
      using (var ms = new global::System.IO.MemoryStream())
      {
        global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaFullDataViewNetwork.Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    /// <summary>
    /// The whole message is built as a byte array first because its varint length prefix must come
    /// before it. DeserializeLengthDelimited reads this framing back. A 200-byte message is
    /// prefixed with 200, 1.
    /// </summary>
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaFullDataViewNetwork instance)
    {
      byte[] buffer = global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaFullDataViewNetwork.SerializeToBytes(instance);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }
  
}
