/*
 * Maps one battle participant record to and from the protocol buffer wire format with the
 * SilentOrbit helpers, holding fourteen fields that include two repeated bool lists and one nested
 * entity type message. All three readers share one field switch and differ only in where a message
 * ends: at the end of the stream, after a varint length prefix, or after a caller-given length.
 * Readers merge into the instance they are given, so absent fields keep their earlier values.
 * Serialize writes fields in field-number order into any stream, and the byte-array and
 * length-prefixed writers are built on it.
 */
namespace Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Battle
{
/// <summary>
/// Properties map to protobuf field numbers 1 to 14 in declaration order, from EntityId to
/// HonorAmount; each key byte in the readers and in Serialize is the field number times eight plus
/// the wire type, so 8 is field 1 as a varint and 42 is field 5 as a length-delimited value.
/// </summary>
[global::System.Serializable]
  public class DataIBattleParticipantViewNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
  {
    public DataIBattleParticipantViewNetwork() {}
    
    private int _EntityId;
    public int EntityId
    {
      get { return _EntityId; }
      set { _EntityId = value; }
    }
    /// <summary>
    /// Repeated field 2 is kept unpacked, with one key and one bool per element; it stays null
    /// until a reader creates it, and Serialize skips it when null.
    /// </summary>
    private global::System.Collections.Generic.List<bool> _AttackToolSettings;
    public global::System.Collections.Generic.List<bool> AttackToolSettings
    {
      get { return _AttackToolSettings; }
      set { _AttackToolSettings = value; }
    }
  
    private global::System.Collections.Generic.List<bool> _DefenseToolSettings;
    public global::System.Collections.Generic.List<bool> DefenseToolSettings
    {
      get { return _DefenseToolSettings; }
      set { _DefenseToolSettings = value; }
    }
  
    private int _PlayerId;
    public int PlayerId
    {
      get { return _PlayerId; }
      set { _PlayerId = value; }
    }

    /// <summary>
    /// Nested message for field 5; Serialize writes it only when it is non-null, so a null value is
    /// simply absent on the wire.
    /// </summary>
    private global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork _EntityType = null;
    public global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork EntityType
    {
      get { return _EntityType; }
      set { _EntityType = value; }
    }

    /// <summary>
    /// Strings stay null unless set or read; a null string is left out when writing, while an empty
    /// string is written with a zero length.
    /// </summary>
    private string _Name;
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }

    private string _PlayerName;
    public string PlayerName
    {
      get { return _PlayerName; }
      set { _PlayerName = value; }
    }

    private string _AllianceName;
    public string AllianceName
    {
      get { return _AllianceName; }
      set { _AllianceName = value; }
    }

    private int _Level;
    public int Level
    {
      get { return _Level; }
      set { _Level = value; }
    }

    private int _PlayerLevel;
    public int PlayerLevel
    {
      get { return _PlayerLevel; }
      set { _PlayerLevel = value; }
    }

    private int _AttackBattleStrength;
    public int AttackBattleStrength
    {
      get { return _AttackBattleStrength; }
      set { _AttackBattleStrength = value; }
    }

    private int _DefenseBattleStrength;
    public int DefenseBattleStrength
    {
      get { return _DefenseBattleStrength; }
      set { _DefenseBattleStrength = value; }
    }

    private int _Loot;
    public int Loot
    {
      get { return _Loot; }
      set { _Loot = value; }
    }

    private int _HonorAmount;
    public int HonorAmount
    {
      get { return _HonorAmount; }
      set { _HonorAmount = value; }
    }
  
  /// <summary>
  /// Merges the buffer into this object rather than into a new one, then returns this, so earlier
  /// values and list elements remain unless the buffer overwrites them.
  /// </summary>
  public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
  {
    return DataIBattleParticipantViewNetwork.Deserialize(buffer, this);
  }

  /// <summary>
  /// Treats everything up to the end of the stream as one message, so the stream must hold nothing
  /// after it.
  /// </summary>
  public static DataIBattleParticipantViewNetwork Deserialize(global::System.IO.Stream stream)
  {
    DataIBattleParticipantViewNetwork instance = new DataIBattleParticipantViewNetwork();
    Deserialize(stream, instance);
    return instance;
  }

  /// <summary>
  /// Reads a varint byte count first and stops after that many bytes, which lets several messages
  /// sit one after another in a stream.
  /// </summary>
  public static DataIBattleParticipantViewNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
  {
    DataIBattleParticipantViewNetwork instance = new DataIBattleParticipantViewNetwork();
    DataIBattleParticipantViewNetwork.DeserializeLengthDelimited(stream, instance);
    return instance;
  }

  /// <summary>
  /// Like the length-prefixed reader, but the caller supplies the byte count and no prefix is read
  /// from the stream.
  /// </summary>
  public static DataIBattleParticipantViewNetwork DeserializeLength(global::System.IO.Stream stream, int length)
  {
    DataIBattleParticipantViewNetwork instance = new DataIBattleParticipantViewNetwork();
    DataIBattleParticipantViewNetwork.DeserializeLength(stream, length, instance);
    return instance;
  }

  /// <summary>
  /// Wraps the array in a MemoryStream, so the end of the array marks the end of the message.
  /// </summary>
  public static DataIBattleParticipantViewNetwork Deserialize(byte[] buffer)
  {
    DataIBattleParticipantViewNetwork instance = new DataIBattleParticipantViewNetwork();
    using (var ms = new global::System.IO.MemoryStream(buffer))
      DataIBattleParticipantViewNetwork.Deserialize(ms, instance);
    return instance;
  }

  public static DataIBattleParticipantViewNetwork Deserialize(byte[] buffer, DataIBattleParticipantViewNetwork instance)
  {
    using (System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
      DataIBattleParticipantViewNetwork.Deserialize(ms, instance);
    return instance;
  }

    /// <summary>
    /// Core reader for whole streams: each pass reads one key byte and dispatches on it, and the
    /// loop ends only when ReadByte reports the end of the stream.
    /// </summary>
    public static DataIBattleParticipantViewNetwork Deserialize(global::System.IO.Stream stream, DataIBattleParticipantViewNetwork instance)
    {
      // The lists are created before the loop because the cases below call Add on them; if they
      // already exist, new elements are appended after the current ones.
      if(instance.AttackToolSettings == null)
        instance.AttackToolSettings = new global::System.Collections.Generic.List<bool>();
      if(instance.DefenseToolSettings == null)
        instance.DefenseToolSettings = new global::System.Collections.Generic.List<bool>();
      while(true)
      {
        // A -1 here is the normal end of the message, because a message has no terminator of its
        // own.
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;

        switch (keyByte)
        {
          case 8:
            // The varint is read as 64 bits and cut to its low 32 bits, so the 10-byte form that
            // Serialize writes for -1 reads back as -1, and 4294967297 reads back as 1.
            instance.EntityId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            // Each occurrence of key 16 adds a single element, so a list of three bools arrives as
            // three separate key-and-value pairs.
            instance.AttackToolSettings.Add(SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream));
            continue;
          case 24:
            instance.DefenseToolSettings.Add(SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream));
            continue;
          case 32:
            instance.PlayerId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 42:
              // A second occurrence of field 5 merges into the existing nested object instead of
              // replacing it.
              if (instance.EntityType == null)
                  instance.EntityType = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
              else
                  Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.EntityType);
            continue;
          case 50:
            // Key 50 is field 6 with wire type 2, so ReadString consumes a length prefix and then
            // that many UTF-8 bytes.
            instance.Name = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          case 58:
            instance.PlayerName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          case 66:
            instance.AllianceName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          case 72:
            instance.Level = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 80:
            instance.PlayerLevel = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 88:
            instance.AttackBattleStrength = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 96:
            instance.DefenseBattleStrength = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 104:
            instance.Loot = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 112:
            instance.HonorAmount = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          // Any other key is taken here: field numbers above 15, which need more than one key
          // byte, or a known field sent with another wire type, such as byte 10, which is field 1
          // as length-delimited.
          default:
          {
              // ReadKey takes the byte already read and continues reading the varint key from the
              // stream, then splits it into the field number and the wire type.
              SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
              uint field = key.Field;
              // No valid key has field number 0, so a zero here means the reader has lost its
              // place in the stream.
              if(field == 0)
                throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
              // The unknown field's payload is skipped according to its wire type, so newer
              // senders can add fields without breaking this reader.
              SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
              continue;
          }
        }
      }
      return instance;
    }
  
    /// <summary>
    /// Must be called with the stream at the start of the length prefix; the stream must support
    /// Position, because the end of the message is found by comparing positions.
    /// </summary>
    public static DataIBattleParticipantViewNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, DataIBattleParticipantViewNetwork instance)
    {
      if(instance.AttackToolSettings == null)
        instance.AttackToolSettings = new global::System.Collections.Generic.List<bool>();
      if(instance.DefenseToolSettings == null)
        instance.DefenseToolSettings = new global::System.Collections.Generic.List<bool>();
      // The limit is the prefix value added to the position just after the prefix; for example, a
      // prefix of 20 read so that the stream ends up at position 3 gives a limit of 23.
      long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while(stream.Position < limit) 
      {
        int keyByte = stream.ReadByte();
        // Here running out of bytes before the limit means the message is truncated, so the reader
        // throws instead of stopping quietly.
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();

        switch (keyByte)
        {
          case 8:
            instance.EntityId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.AttackToolSettings.Add(SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream));
            continue;
          case 24:
            instance.DefenseToolSettings.Add(SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream));
            continue;
          case 32:
            instance.PlayerId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 42:
              if (instance.EntityType == null)
                  instance.EntityType = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
              else
                  Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.EntityType);
            continue;
          case 50:
            instance.Name = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          case 58:
            instance.PlayerName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          case 66:
            instance.AllianceName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          case 72:
            instance.Level = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 80:
            instance.PlayerLevel = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 88:
            instance.AttackBattleStrength = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 96:
            instance.DefenseBattleStrength = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 104:
            instance.Loot = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 112:
            instance.HonorAmount = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
          {
              SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
              uint field = key.Field;
              if(field == 0)
                throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
              SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
              continue;
          }
        }
      }
      
      // The loop checks the limit only between fields, so a last field that runs past it leaves
      // Position beyond the limit; with a limit of 23, a final field ending at 25 throws here.
      if(stream.Position != limit)
        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
      return instance;
    }
  
    public static DataIBattleParticipantViewNetwork DeserializeLength(global::System.IO.Stream stream, int length, DataIBattleParticipantViewNetwork instance)
    {
      if(instance.AttackToolSettings == null)
        instance.AttackToolSettings = new global::System.Collections.Generic.List<bool>();
      if(instance.DefenseToolSettings == null)
        instance.DefenseToolSettings = new global::System.Collections.Generic.List<bool>();
      // The limit is counted from the current position, so the stream must already stand at the
      // first key byte of the message.
      long limit = stream.Position + length;
      while(stream.Position < limit) 
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();

        switch (keyByte)
        {
          case 8:
            instance.EntityId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.AttackToolSettings.Add(SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream));
            continue;
          case 24:
            instance.DefenseToolSettings.Add(SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream));
            continue;
          case 32:
            instance.PlayerId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 42:
              if (instance.EntityType == null)
                  instance.EntityType = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
              else
                  Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.EntityType);
            continue;
          case 50:
            instance.Name = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          case 58:
            instance.PlayerName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          case 66:
            instance.AllianceName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          case 72:
            instance.Level = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 80:
            instance.PlayerLevel = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 88:
            instance.AttackBattleStrength = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 96:
            instance.DefenseBattleStrength = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 104:
            instance.Loot = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 112:
            instance.HonorAmount = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
          {
              SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
              uint field = key.Field;
              if(field == 0)
                throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
              SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
              continue;
          }
        }
      }
      
      // Same overrun check as in the length-prefixed reader: the last field must end exactly on
      // the limit.
      if(stream.Position != limit)
        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
      return instance;
    }
  
    /// <summary>
    /// Returns a new array holding only the encoded fields, with no length prefix.
    /// </summary>
    public byte[] ToBytes()
    {
      return DataIBattleParticipantViewNetwork.SerializeToBytes(this);
    }

  public static void Serialize(global::System.IO.Stream stream, DataIBattleParticipantViewNetwork instance)
  {
    // A scratch MemoryStream borrowed from the shared parser stack holds the nested message so
    // that its length is known before any of its bytes are written; it is pushed back at the end.
    global::System.IO.MemoryStream msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
    
    // Integer fields are always written, even when zero, so a default instance still encodes all
    // ten scalar fields; (ulong) sign-extends negatives, so -1 takes ten varint bytes.
    stream.WriteByte(8);
    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.EntityId);
      // Each element is written with its own key, matching the one-element-per-key reads above; an
      // empty or null list writes nothing.
      if(instance.AttackToolSettings != null)
      {
        foreach(bool element in instance.AttackToolSettings)
        {
          stream.WriteByte(16);
          SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, element);
        }
      }
      if(instance.DefenseToolSettings != null)
      {
        foreach(bool element in instance.DefenseToolSettings)
        {
          stream.WriteByte(24);
          SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, element);
        }
      }
    stream.WriteByte(32);
    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.PlayerId);
      // Field 5 is written as key 42, then the nested message's byte length as a varint, then its
      // bytes.
      if(instance.EntityType != null)
      {
        stream.WriteByte(42);
        // The borrowed stream may still hold bytes from earlier use, so it is emptied before the
        // nested message is written into it.
        msField.SetLength(0);
        Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.Serialize(msField, instance.EntityType);
        uint length = (uint)msField.Length;
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
        // GetBuffer returns the whole internal array, which can be longer than the data, so only
        // length bytes are copied.
        stream.Write(msField.GetBuffer(), 0, (int)length);
      }
      // Strings are encoded as UTF-8 and written with a length prefix, as wire type 2 requires.
      if(instance.Name != null)
      {
        stream.WriteByte(50);
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.Name));
      }
      if(instance.PlayerName != null)
      {
        stream.WriteByte(58);
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.PlayerName));
      }
      if(instance.AllianceName != null)
      {
        stream.WriteByte(66);
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.AllianceName));
      }
    // Fields 9 to 14 come last, which keeps the output in ascending field-number order.
    stream.WriteByte(72);
    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Level);
    stream.WriteByte(80);
    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.PlayerLevel);
    stream.WriteByte(88);
    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AttackBattleStrength);
    stream.WriteByte(96);
    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.DefenseBattleStrength);
    stream.WriteByte(104);
    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Loot);
    stream.WriteByte(112);
    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.HonorAmount);
    SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
  }
  
  /// <summary>
  /// Serializes into a fresh MemoryStream and copies out exactly the bytes written.
  /// </summary>
  public static byte[] SerializeToBytes(DataIBattleParticipantViewNetwork instance)
  {
    using (var ms = new global::System.IO.MemoryStream())
    {
      DataIBattleParticipantViewNetwork.Serialize(ms, instance);
      return ms.ToArray();
    }
  }

  /// <summary>
  /// The message is built in full first, because its byte length must be written as a varint prefix
  /// before the body; DeserializeLengthDelimited reads this back.
  /// </summary>
  public static void SerializeLengthDelimited(global::System.IO.Stream stream, DataIBattleParticipantViewNetwork instance)
  {
    byte[] buffer = DataIBattleParticipantViewNetwork.SerializeToBytes(instance);
    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
    stream.Write(buffer, 0, buffer.Length);
  }
}
}
