/*
 * Holds a player-info response and converts it to and from protocol buffer wire format. The
 * response carries a status code, a list of entity updates, common and unit-level player views, a
 * list of areas, an integer level and a flag. Each of the three decode loops reads a one-byte key,
 * dispatches on it, and merges the value into a given instance. They differ only in how the
 * message end is found: end of stream, a varint length prefix, or a caller-given length. Serialize
 * writes fields in ascending field-number order, borrowing a shared scratch MemoryStream from
 * ProtocolParser.Stack to measure each nested message before writing its length.
 */
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Player
{
  /// <summary>
  /// Fields 1 to 5 are length-delimited (wire type 2) and fields 6 and 7 are varints (wire type 0).
  /// Each key byte is the field number shifted left by three, OR'd with the wire type, e.g. field 5
  /// gives (5 &lt;&lt; 3) | 2 = 42.
  /// </summary>
  [global::System.Serializable]
  public class ResponsePlayerInfoNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
  {
    /// <summary>
    /// Field 1 (key 10). Null means absent: Serialize omits null message and list fields entirely,
    /// while CheatLevel and PayUser have no absent state and are always written.
    /// </summary>
    private global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork _StatusCode = null;
    /// <summary>
    /// Repeated field 2; each list entry is one key-18 record on the wire. After any Deserialize
    /// call this list is non-null even when no entries arrived, so a null list comes back as an
    /// empty one after a round trip.
    /// </summary>
    private global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> _EntityUpdates = null;
    private global::Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataIPlayerCommonViewNetwork _CommonPlayerData = null;
    private global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Player.DataIPlayerUnitLevelViewNetwork _UnitPlayerData = null;
    /// <summary>
    /// Repeated field 5 (key 42), handled the same way as EntityUpdates.
    /// </summary>
    private global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaBasicInfoViewNetwork> _Areas = null;
    /// <summary>
    /// Field 6, sent as a varint of the value widened to ulong: -1 becomes 2^64-1 (ten varint
    /// bytes), and the (int) cast on read truncates it back to -1.
    /// </summary>
    private int _CheatLevel = default(int);
    /// <summary>
    /// Field 7, a varint written by WriteBool and read by ReadBool.
    /// </summary>
    private bool _PayUser = default(bool);

    public global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode
    {
      get { return _StatusCode; }
      set { _StatusCode = value; }
    }

    public global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates
    {
      get { return _EntityUpdates; }
      set { _EntityUpdates = value; }
    }

    /// <summary>
    ///
    ///Common player data
    ///</summary>
    public global::Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataIPlayerCommonViewNetwork CommonPlayerData
    {
      get { return _CommonPlayerData; }
      set { _CommonPlayerData = value; }
    }

    public global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Player.DataIPlayerUnitLevelViewNetwork UnitPlayerData
    {
      get { return _UnitPlayerData; }
      set { _UnitPlayerData = value; }
    }
    public global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaBasicInfoViewNetwork> Areas
    {
      get { return _Areas; }
      set { _Areas = value; }
    }

    public int CheatLevel
    {
      get { return _CheatLevel; }
      set { _CheatLevel = value; }
    }

    public bool PayUser
    {
      get { return _PayUser; }
      set { _PayUser = value; }
    }


    /// <summary>
    /// Merges buffer into this instance rather than building a new one, so values already set and
    /// list entries already present stay unless the buffer overwrites or appends to them.
    /// </summary>
    public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
      return ResponsePlayerInfoNetwork.Deserialize(buffer, this);
    }

    /// <summary>
    /// Decodes until the stream ends, so the stream must hold this one message and nothing after
    /// it.
    /// </summary>
    public static ResponsePlayerInfoNetwork Deserialize(global::System.IO.Stream stream)
    {
      ResponsePlayerInfoNetwork instance = new ResponsePlayerInfoNetwork();
      ResponsePlayerInfoNetwork.Deserialize(stream, instance);
      return instance;
    }

    /// <summary>
    /// Reads a varint byte count first, then exactly that many bytes, leaving the stream just after
    /// the message; this is the form to use when messages are concatenated.
    /// </summary>
    public static ResponsePlayerInfoNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      ResponsePlayerInfoNetwork instance = new ResponsePlayerInfoNetwork();
      ResponsePlayerInfoNetwork.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    /// <summary>
    /// Like DeserializeLengthDelimited, but the caller supplies the byte count instead of it being
    /// read from the stream.
    /// </summary>
    public static ResponsePlayerInfoNetwork DeserializeLength(global::System.IO.Stream stream, int length)
    {
      ResponsePlayerInfoNetwork instance = new ResponsePlayerInfoNetwork();
      ResponsePlayerInfoNetwork.DeserializeLength(stream, length, instance);
      return instance;
    }

    /// <summary>
    /// The MemoryStream wraps buffer, so the whole array is decoded as one message.
    /// </summary>
    public static ResponsePlayerInfoNetwork Deserialize(byte[] buffer)
    {
       ResponsePlayerInfoNetwork instance = new ResponsePlayerInfoNetwork();
       using (var ms = new global::System.IO.MemoryStream(buffer))
          Deserialize(ms, instance);
       return instance;
    }

    public static ResponsePlayerInfoNetwork Deserialize(byte[] buffer, ResponsePlayerInfoNetwork instance)
    {
       using (var ms = new global::System.IO.MemoryStream(buffer))
          Deserialize(ms, instance);
       return instance;
    }

    /// <summary>
    /// A nested message seen again is decoded into the existing object, a repeated entry is
    /// appended, and a scalar is overwritten so the last occurrence wins. The lists are created
    /// first so the Add calls below never meet null.
    /// </summary>
    public static ResponsePlayerInfoNetwork Deserialize(global::System.IO.Stream stream, ResponsePlayerInfoNetwork instance)
    { 
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      if(instance.Areas == null)
        instance.Areas = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaBasicInfoViewNetwork>();
      while (true)
      {
        // One byte covers every known key because all field numbers here are below 16; a longer
        // key starts with a byte that falls through to default.
        int key = stream.ReadByte();
        // In this variant end of stream is the normal end of the message, not an error.
        if(key == -1) {
          break;
        }
        
        switch (key)
        {
          // Field 1, wire type 2. The nested DeserializeLengthDelimited reads its own length
          // prefix, so the stream is left right after that nested message.
          case 10:
            if(instance.StatusCode == null) {
            instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            }
            else {
            global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            }
            continue;
          // Each key-18 record adds one entry, and entries keep wire order.
          case 18:
            instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 26:
            if(instance.CommonPlayerData == null) {
            instance.CommonPlayerData = global::Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataIPlayerCommonViewNetwork.DeserializeLengthDelimited(stream);
            }
            else {
            global::Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataIPlayerCommonViewNetwork.DeserializeLengthDelimited(stream, instance.CommonPlayerData);
            }
            continue;
          case 34:
            if(instance.UnitPlayerData == null) {
            instance.UnitPlayerData = global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Player.DataIPlayerUnitLevelViewNetwork.DeserializeLengthDelimited(stream);
            }
            else {
            global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Player.DataIPlayerUnitLevelViewNetwork.DeserializeLengthDelimited(stream, instance.UnitPlayerData);
            }
            continue;
          case 42:
            instance.Areas.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaBasicInfoViewNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 48:
            // ReadUInt64 consumes the full varint; the cast keeps only the low 32 bits.
            instance.CheatLevel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 56:
            instance.PayUser = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
            continue;
          default:
            // Unknown or multi-byte key: ReadKey completes the varint key from the byte already
            // read, and SkipKey discards the value by its wire type, so fields this class does not
            // know are passed over.
            global::SilentOrbit.ProtocolBuffers.Key keyStream = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
            uint fieldId = keyStream.Field;
            // Field number 0 is never valid in protocol buffers, so it signals corrupt or
            // misaligned input.
            if (fieldId == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, keyStream);
            continue;
        }
      }
      
      
      return instance;
    }
    
    public static ResponsePlayerInfoNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, ResponsePlayerInfoNetwork instance)
    {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      if(instance.Areas == null)
        instance.Areas = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaBasicInfoViewNetwork>();
      // The prefix counts body bytes only; adding the current Position turns it into an absolute
      // end offset, so the stream must support Position. For example, a prefix of 12 read leaving
      // Position at 40 gives limit 52.
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while(stream.Position < limit)
      {
        int key = stream.ReadByte();
        // Inside a declared length, running out of bytes means truncated input, so this throws
        // instead of ending quietly.
        if (key == -1)
          throw new global::System.IO.EndOfStreamException();
        switch (key)
        {
          case 10:
            if(instance.StatusCode == null) {
            instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            }
            else {
            global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            }
            continue;
          case 18:
            instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 26:
            if(instance.CommonPlayerData == null) {
            instance.CommonPlayerData = global::Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataIPlayerCommonViewNetwork.DeserializeLengthDelimited(stream);
            }
            else {
            global::Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataIPlayerCommonViewNetwork.DeserializeLengthDelimited(stream, instance.CommonPlayerData);
            }
            continue;
          case 34:
            if(instance.UnitPlayerData == null) {
            instance.UnitPlayerData = global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Player.DataIPlayerUnitLevelViewNetwork.DeserializeLengthDelimited(stream);
            }
            else {
            global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Player.DataIPlayerUnitLevelViewNetwork.DeserializeLengthDelimited(stream, instance.UnitPlayerData);
            }
            continue;
          case 42:
            instance.Areas.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaBasicInfoViewNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 48:
            instance.CheatLevel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 56:
            instance.PayUser = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
            continue;
          default:
            global::SilentOrbit.ProtocolBuffers.Key keyStream = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
            uint fieldId = keyStream.Field;
            if (fieldId == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, keyStream);
            continue;
        }
      }
      
      // A nested field or skipped value that crosses limit leaves Position beyond it, and that is
      // reported rather than returning with the stream misaligned.
      if (stream.Position != limit)
        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
      return instance;
    }
    
    
    public static ResponsePlayerInfoNetwork DeserializeLength(global::System.IO.Stream stream, int length, ResponsePlayerInfoNetwork instance)
    {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      if(instance.Areas == null)
        instance.Areas = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaBasicInfoViewNetwork>();
      // Same bound as DeserializeLengthDelimited but from the caller's length; Position 100 and
      // length 20 stop the loop at 120.
      long limit = stream.Position + length;
      while(stream.Position < limit)
      {
        int key = stream.ReadByte();
        if (key == -1)
          throw new global::System.IO.EndOfStreamException();
        switch (key)
        {
          case 10:
            if(instance.StatusCode == null) {
            instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            }
            else {
            global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            }
            continue;
          case 18:
            instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 26:
            if(instance.CommonPlayerData == null) {
            instance.CommonPlayerData = global::Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataIPlayerCommonViewNetwork.DeserializeLengthDelimited(stream);
            }
            else {
            global::Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataIPlayerCommonViewNetwork.DeserializeLengthDelimited(stream, instance.CommonPlayerData);
            }
            continue;
          case 34:
            if(instance.UnitPlayerData == null) {
            instance.UnitPlayerData = global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Player.DataIPlayerUnitLevelViewNetwork.DeserializeLengthDelimited(stream);
            }
            else {
            global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Player.DataIPlayerUnitLevelViewNetwork.DeserializeLengthDelimited(stream, instance.UnitPlayerData);
            }
            continue;
          case 42:
            instance.Areas.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaBasicInfoViewNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 48:
            instance.CheatLevel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 56:
            instance.PayUser = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
            continue;
          default:
            global::SilentOrbit.ProtocolBuffers.Key keyStream = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
            uint fieldId = keyStream.Field;
            if (fieldId == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, keyStream);
            continue;
        }
      }
      
      // Same overrun check as in DeserializeLengthDelimited.
      if (stream.Position != limit)
        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
      return instance;
    }
    
    /// <summary>
    /// Gives the plain encoding, without an outer length prefix.
    /// </summary>
    public byte[] ToBytes() {
      return ResponsePlayerInfoNetwork.SerializeToBytes(this);
    }

    /// <summary>
    /// A nested message needs a length prefix, but its length is known only after encoding. So each
    /// one is first written into memStream, measured, then copied out after its key and length. The
    /// scratch stream is pushed back onto ProtocolParser.Stack at the end for reuse.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, ResponsePlayerInfoNetwork instance) {
      var memStream = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      
      if(instance.StatusCode != null) {
      stream.WriteByte(10);
      // Clears whatever the previous nested field left in the shared scratch stream.
      memStream.SetLength(0);
      global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(memStream, instance.StatusCode);
      uint keyLength = (uint)memStream.Length;
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, keyLength);
      // GetBuffer returns the backing array, which can be longer than the data, so only keyLength
      // bytes are copied. A 3-byte status body goes out as 10, 3, then those 3 bytes.
      stream.Write(memStream.GetBuffer(), 0, (int)keyLength);
      }

      // Each entry gets its own key and length, matching the per-entry Add on the read side; a
      // null or empty list writes nothing.
      if(instance.EntityUpdates != null)
        foreach (var entry in instance.EntityUpdates)
      {
        stream.WriteByte(18);
        memStream.SetLength(0);
        global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(memStream, entry);
        uint keyLength1 = (uint)memStream.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, keyLength1);
        stream.Write(memStream.GetBuffer(), 0, (int)keyLength1);
      }


      if(instance.CommonPlayerData != null) {
      stream.WriteByte(26);
      memStream.SetLength(0);
      global::Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataIPlayerCommonViewNetwork.Serialize(memStream, instance.CommonPlayerData);
      uint keyLength2 = (uint)memStream.Length;
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, keyLength2);
      stream.Write(memStream.GetBuffer(), 0, (int)keyLength2);
      }

      if(instance.UnitPlayerData != null) {
      stream.WriteByte(34);
      memStream.SetLength(0);
      global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Player.DataIPlayerUnitLevelViewNetwork.Serialize(memStream, instance.UnitPlayerData);
      uint keyLength3 = (uint)memStream.Length;
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, keyLength3);
      stream.Write(memStream.GetBuffer(), 0, (int)keyLength3);
      }

      if(instance.Areas != null)
        foreach (var entry in instance.Areas)
      {
        stream.WriteByte(42);
        memStream.SetLength(0);
        global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaBasicInfoViewNetwork.Serialize(memStream, entry);
        uint keyLength4 = (uint)memStream.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, keyLength4);
        stream.Write(memStream.GetBuffer(), 0, (int)keyLength4);
      }


      // Written even when zero, unlike the nullable fields above; key 48 = (6 << 3) | 0.
      stream.WriteByte(48);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.CheatLevel);

      // Key 56 = (7 << 3) | 0, also always written.
      stream.WriteByte(56);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.PayUser);
      
      
      // Returns the scratch stream to the shared pool so later Serialize calls can reuse it.
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(memStream);
      
    }

    /// <summary>
    /// Encodes into a fresh MemoryStream and copies out exactly the written bytes.
    /// </summary>
    public static byte[] SerializeToBytes(ResponsePlayerInfoNetwork instance) {
      using (var ms = new global::System.IO.MemoryStream()) {
        ResponsePlayerInfoNetwork.Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    
    /// <summary>
    /// The prefix needs the encoded size, so the message is fully encoded to an array first. It is
    /// then written as a varint length followed by the bytes, the form DeserializeLengthDelimited
    /// reads.
    /// </summary>
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, ResponsePlayerInfoNetwork instance)
    {
      byte[] buffer = ResponsePlayerInfoNetwork.SerializeToBytes(instance);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
    
    
  }
  
}
