/*
 * Reads and writes a six-field protocol-buffer message holding a status object, a list of entity
 * updates, one attack-tool and one defense-tool settings object, and a list of each of those
 * settings kinds. Each field has a fixed one-byte key (field number shifted left three bits, plus
 * wire type 2 for length-delimited data). The static Deserialize overloads create or reuse an
 * instance and all funnel into three stream readers that differ only in where the message ends.
 * Serialize writes the fields in field-number order through a pooled scratch buffer so each nested
 * message's length can be written before its bytes; ToBytes, SerializeToBytes and
 * SerializeLengthDelimited build on it.
 */
using System.Collections.Generic;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle
{
  /// <summary>
  /// Implementing IProtoBuf lets callers handle this type through ToObject and ToBytes without
  /// knowing the concrete class.
  /// </summary>
  [global::System.Serializable]
  public class ResponseGetBattleToolTierSettingsNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
  {
    /// <summary>
    /// Leaves all three lists null; every stream reader creates any missing list before it parses,
    /// so a deserialized instance always has non-null lists.
    /// </summary>
    public ResponseGetBattleToolTierSettingsNetwork() {}
    
    /// <summary>
    /// Field 1, key byte 10; stays null when the field is absent from the input, and Serialize
    /// writes nothing for it while null.
    /// </summary>
    private Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork _StatusCode = null;
    public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode
    {
      get { return _StatusCode; }
      set { _StatusCode = value; }
    }
    
    /// <summary>
    /// Field 2, key byte 18, repeated: each occurrence in the input appends one element. A null
    /// list is skipped by Serialize, as is an empty one.
    /// </summary>
    public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
    
    /// <summary>
    /// Field 3, key byte 26; a second occurrence in the input is merged into the existing object
    /// instead of replacing it.
    /// </summary>
    private Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIHeroAttackToolSettingsNetwork _MainAttackerSettings = null;
    public Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIHeroAttackToolSettingsNetwork MainAttackerSettings
    {
      get { return _MainAttackerSettings; }
      set { _MainAttackerSettings = value; }
    }
    
    /// <summary>
    /// Field 4, key byte 34; merged the same way as field 3 when it appears more than once.
    /// </summary>
    private Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIDefenseToolSettingsNetwork _MainDeffenderSettings = null;
    public Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIDefenseToolSettingsNetwork MainDeffenderSettings
    {
      get { return _MainDeffenderSettings; }
      set { _MainDeffenderSettings = value; }
    }
    
    /// <summary>
    /// Field 5, key byte 42, repeated; elements use the same settings type as field 3.
    /// </summary>
    public List<Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIHeroAttackToolSettingsNetwork> AttSupportSettings { get; set; }
    
    /// <summary>
    /// Field 6, key byte 50, repeated; elements use the same settings type as field 4.
    /// </summary>
    public List<Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIDefenseToolSettingsNetwork> DefSupportSettings { get; set; }
    
    /// <summary>
    /// Parses the buffer into this existing instance rather than a new one, so lists already filled
    /// get the new elements appended and nested objects already set are merged into.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
    {
      return ResponseGetBattleToolTierSettingsNetwork.Deserialize(buffer, this);
    }

    /// <summary>
    /// Deserialize the instance from a stream
    ///	</summary>
    public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleToolTierSettingsNetwork Deserialize(global::System.IO.Stream stream)
    {
      // Reads until the stream reports its end, so the stream must hold exactly this one message
      // and nothing after it.
      global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleToolTierSettingsNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleToolTierSettingsNetwork();
      ResponseGetBattleToolTierSettingsNetwork.Deserialize(stream, instance);
      return instance;
    }

    /// <summary>
    /// Expects a varint byte count before the message body; see the instance overload below for how
    /// the end is found.
    /// </summary>
    public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleToolTierSettingsNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleToolTierSettingsNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleToolTierSettingsNetwork();
      ResponseGetBattleToolTierSettingsNetwork.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    /// <summary>
    /// For callers that already know the body length, so no length prefix is read from the stream.
    /// </summary>
    public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleToolTierSettingsNetwork DeserializeLength(global::System.IO.Stream stream, int length)
    {
      global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleToolTierSettingsNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleToolTierSettingsNetwork();
      ResponseGetBattleToolTierSettingsNetwork.DeserializeLength(stream, length, instance);
      return instance;
    }
    
    public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleToolTierSettingsNetwork Deserialize(byte[] buffer)
    {
      global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleToolTierSettingsNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleToolTierSettingsNetwork();
      // The end of the buffer marks the end of the message, since the stream reader stops when
      // ReadByte returns -1.
      using (var ms = new global::System.IO.MemoryStream(buffer))
        ResponseGetBattleToolTierSettingsNetwork.Deserialize(ms, instance);
      return instance;
    }

    public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleToolTierSettingsNetwork Deserialize(byte[] buffer, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleToolTierSettingsNetwork instance)
    {
      // Same as above but merges into the caller's instance and returns that same object.
      using (var ms = new global::System.IO.MemoryStream(buffer))
        ResponseGetBattleToolTierSettingsNetwork.Deserialize(ms, instance);
      return instance;
    }

    public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleToolTierSettingsNetwork Deserialize(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleToolTierSettingsNetwork instance)
    {
      // Missing lists are created up front so the repeated-field cases can call Add directly;
      // existing lists are kept, not cleared.
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      if(instance.AttSupportSettings == null)
        instance.AttSupportSettings = new List<Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIHeroAttackToolSettingsNetwork>();
      if(instance.DefSupportSettings == null)
        instance.DefSupportSettings = new List<Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIDefenseToolSettingsNetwork>();
      // A clean end of stream between fields ends the message; there is no length to check
      // against, so no overshoot test follows the loop.
      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        
        // Each case value is a complete single-byte key: for example 10 is field 1 shifted left
        // three bits (8) plus wire type 2.
        switch (keyByte)
        {
          case 10:
            // Reuses an existing status object so repeated occurrences merge, matching how
            // protocol buffers combine duplicate message fields.
            if (instance.StatusCode == null)
              instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            // One element per key occurrence; two records with key 18 in the input give two list
            // entries.
            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream))            ;
            continue;
          case 26:
            if (instance.MainAttackerSettings == null)
              instance.MainAttackerSettings = Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIHeroAttackToolSettingsNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIHeroAttackToolSettingsNetwork.DeserializeLengthDelimited(stream, instance.MainAttackerSettings);
            continue;
          case 34:
            if (instance.MainDeffenderSettings == null)
              instance.MainDeffenderSettings = Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIDefenseToolSettingsNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIDefenseToolSettingsNetwork.DeserializeLengthDelimited(stream, instance.MainDeffenderSettings);
            continue;
          case 42:
            instance.AttSupportSettings.Add(Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIHeroAttackToolSettingsNetwork.DeserializeLengthDelimited(stream))            ;
            continue;
          case 50:
            instance.DefSupportSettings.Add(Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIDefenseToolSettingsNetwork.DeserializeLengthDelimited(stream))            ;
            continue;
          default:
            // Handles every key byte not listed above, including multi-byte keys for field numbers
            // 16 and up and a known field sent with another wire type, such as byte 8 (field 1 as
            // a varint), which is read and skipped rather than parsed.
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field = key.Field;
            // A field number of 0 cannot appear in valid protocol-buffer data, so it is treated as
            // a corrupt or misaligned stream.
            if (field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            
            // Skips the value according to its wire type, so unknown fields are dropped and not
            // kept on the instance.
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      
      
      return instance;
    }
    
    /// <summary>
    /// Reads a varint length and parses only that many bytes, which lets this message sit inside a
    /// larger stream with other data after it.
    /// </summary>
    public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleToolTierSettingsNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleToolTierSettingsNetwork instance)
    {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      if(instance.AttSupportSettings == null)
        instance.AttSupportSettings = new List<Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIHeroAttackToolSettingsNetwork>();
      if(instance.DefSupportSettings == null)
        instance.DefSupportSettings = new List<Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIDefenseToolSettingsNetwork>();
      // The limit is an absolute stream position: a length of 20 read when Position is 100 gives a
      // limit of 120. The stream must therefore support Position.
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        // Unlike the plain reader, running out of input before the limit is an error here, because
        // the prefix promised more bytes.
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        
        switch (keyByte)
        {
          case 10:
            if (instance.StatusCode == null)
              instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream))            ;
            continue;
          case 26:
            if (instance.MainAttackerSettings == null)
              instance.MainAttackerSettings = Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIHeroAttackToolSettingsNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIHeroAttackToolSettingsNetwork.DeserializeLengthDelimited(stream, instance.MainAttackerSettings);
            continue;
          case 34:
            if (instance.MainDeffenderSettings == null)
              instance.MainDeffenderSettings = Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIDefenseToolSettingsNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIDefenseToolSettingsNetwork.DeserializeLengthDelimited(stream, instance.MainDeffenderSettings);
            continue;
          case 42:
            instance.AttSupportSettings.Add(Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIHeroAttackToolSettingsNetwork.DeserializeLengthDelimited(stream))            ;
            continue;
          case 50:
            instance.DefSupportSettings.Add(Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIDefenseToolSettingsNetwork.DeserializeLengthDelimited(stream))            ;
            continue;
          default:
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field = key.Field;
            if (field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      
      // A nested field whose own length runs past the limit leaves Position beyond it; this check
      // rejects such input instead of returning a silently misread message.
      if (stream.Position != limit)
        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
      return instance;
    }
    
    /// <summary>
    /// Same parsing as the length-prefixed reader, but the body length comes from the caller and no
    /// prefix is read.
    /// </summary>
    public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleToolTierSettingsNetwork DeserializeLength(global::System.IO.Stream stream, int length, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleToolTierSettingsNetwork instance)
    {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      if(instance.AttSupportSettings == null)
        instance.AttSupportSettings = new List<Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIHeroAttackToolSettingsNetwork>();
      if(instance.DefSupportSettings == null)
        instance.DefSupportSettings = new List<Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIDefenseToolSettingsNetwork>();
      // For example a length of 40 with Position at 10 gives a limit of 50; the loop and final
      // check use it exactly as above.
      long limit = stream.Position + length;
      while (stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        
        switch (keyByte)
        {
          case 10:
            if (instance.StatusCode == null)
              instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream))            ;
            continue;
          case 26:
            if (instance.MainAttackerSettings == null)
              instance.MainAttackerSettings = Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIHeroAttackToolSettingsNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIHeroAttackToolSettingsNetwork.DeserializeLengthDelimited(stream, instance.MainAttackerSettings);
            continue;
          case 34:
            if (instance.MainDeffenderSettings == null)
              instance.MainDeffenderSettings = Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIDefenseToolSettingsNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIDefenseToolSettingsNetwork.DeserializeLengthDelimited(stream, instance.MainDeffenderSettings);
            continue;
          case 42:
            instance.AttSupportSettings.Add(Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIHeroAttackToolSettingsNetwork.DeserializeLengthDelimited(stream))            ;
            continue;
          case 50:
            instance.DefSupportSettings.Add(Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIDefenseToolSettingsNetwork.DeserializeLengthDelimited(stream))            ;
            continue;
          default:
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field = key.Field;
            if (field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      
      if (stream.Position != limit)
        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
      return instance;
    }

    /// <summary>
    /// Returns the body without any length prefix.
    /// </summary>
    public byte[] ToBytes()
    {
      return global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleToolTierSettingsNetwork.SerializeToBytes(this);
    }

    /// <summary>
    /// Writes fields in order 1 to 6; nulls are skipped, so a fresh instance with nothing set
    /// serializes to zero bytes.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleToolTierSettingsNetwork instance)
    {
      // Takes a reusable scratch buffer from a shared pool; it must be pushed back at the end so
      // later calls can reuse it.
      var protoParser = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      if (instance.StatusCode != null)
      {
        // The key is written straight to the output, but the nested body goes to the scratch
        // buffer first because its length has to precede it.
        stream.WriteByte(10);
        // Clears bytes left from the previous field so the measured length covers only this value.
        protoParser.SetLength(0);
        global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(protoParser, instance.StatusCode);
        // For example a 7-byte nested body writes key 10, then length byte 7, then the 7 bytes.
        var protoLength = (uint)protoParser.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, protoLength);
        // GetBuffer can return an array larger than the content, so only protoLength bytes are
        // copied.
        stream.Write(protoParser.GetBuffer(), 0, (int)protoLength);
      }
      if (instance.EntityUpdates != null)
      {
        // Each element becomes its own key, length and body record, which is the form the reader's
        // Add case expects.
        foreach (var entityUpdates in instance.EntityUpdates)
        {
        stream.WriteByte(18);
        protoParser.SetLength(0);
        global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(protoParser, entityUpdates);
        var protoLength = (uint)protoParser.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, protoLength);
        stream.Write(protoParser.GetBuffer(), 0, (int)protoLength);
        }
      }
      // Field 3 uses the same scratch-buffer sequence with key 26.
      if (instance.MainAttackerSettings != null)
      {
        stream.WriteByte(26);
        protoParser.SetLength(0);
        global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIHeroAttackToolSettingsNetwork.Serialize(protoParser, instance.MainAttackerSettings);
        var protoLength = (uint)protoParser.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, protoLength);
        stream.Write(protoParser.GetBuffer(), 0, (int)protoLength);
      }
      if (instance.MainDeffenderSettings != null)
      {
        stream.WriteByte(34);
        protoParser.SetLength(0);
        global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIDefenseToolSettingsNetwork.Serialize(protoParser, instance.MainDeffenderSettings);
        var protoLength = (uint)protoParser.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, protoLength);
        stream.Write(protoParser.GetBuffer(), 0, (int)protoLength);
      }
      // Fields 5 and 6 reuse the same scratch buffer per element, each cleared before use.
      if (instance.AttSupportSettings != null)
      {
        foreach (var attSupportSettings in instance.AttSupportSettings)
        {
        stream.WriteByte(42);
        protoParser.SetLength(0);
        global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIHeroAttackToolSettingsNetwork.Serialize(protoParser, attSupportSettings);
        var protoLength = (uint)protoParser.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, protoLength);
        stream.Write(protoParser.GetBuffer(), 0, (int)protoLength);
        }
      }
      if (instance.DefSupportSettings != null)
      {
        foreach (var defSupportSettings in instance.DefSupportSettings)
        {
        stream.WriteByte(50);
        protoParser.SetLength(0);
        global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIDefenseToolSettingsNetwork.Serialize(protoParser, defSupportSettings);
        var protoLength = (uint)protoParser.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, protoLength);
        stream.Write(protoParser.GetBuffer(), 0, (int)protoLength);
        }
      }
      // Returns the scratch buffer to the pool for the next Serialize call.
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(protoParser);
    }

    public static byte[] SerializeToBytes(global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleToolTierSettingsNetwork instance)
    {
      // Serializes into a growable memory stream and copies its contents out, giving an array of
      // exactly the written length.
      using (var ms = new global::System.IO.MemoryStream())
      {
        global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleToolTierSettingsNetwork.Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleToolTierSettingsNetwork instance)
    {
      // The body is built fully first because its byte count must be written before it; a 5-byte
      // body is sent as prefix 5 followed by the 5 bytes.
      byte[] buffer = global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleToolTierSettingsNetwork.SerializeToBytes(instance);  
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);   
    }
    
  }
  
}
