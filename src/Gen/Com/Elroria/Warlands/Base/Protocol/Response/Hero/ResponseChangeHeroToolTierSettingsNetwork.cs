/*
 * Holds a reply made of an optional status code and a list of entity updates, and converts it to
 * and from protocol buffer wire bytes with the SilentOrbit parser. Three readers share one field
 * switch: read to the end of the stream, read a varint length prefix and stop there, or stop after
 * a byte count the caller gives. The byte-array overloads wrap a MemoryStream and use the first
 * reader. Writing goes through Serialize, which buffers each nested message in a pooled scratch
 * stream so its length can be written first.
 */
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Hero
{
  
  /// <summary>
  /// Field 1 (StatusCode) is a single nested message and field 2 (EntityUpdates) repeats; both use
  /// wire type 2, so each occurrence is a key byte, a varint length, then the nested bytes.
  /// </summary>
  [global::System.Serializable]
  public class ResponseChangeHeroToolTierSettingsNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
  {
    public ResponseChangeHeroToolTierSettingsNetwork() {}
    /// <summary>
    /// Null means field 1 is left out when writing; a repeated field 1 while reading is merged into
    /// the existing object instead of replacing it.
    /// </summary>
    public global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
    /// <summary>
    /// Reading creates the list if null and appends without clearing, so entries already present
    /// are kept; a null or empty list writes no field-2 entries.
    /// </summary>
    public global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
    /// <summary>
    /// Fills this same object, so an existing StatusCode is merged and existing EntityUpdates
    /// entries stay ahead of the new ones.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
      return Deserialize(buffer, this);
    }
    public static ResponseChangeHeroToolTierSettingsNetwork Deserialize(global::System.IO.Stream stream)
    {
      var instance = new ResponseChangeHeroToolTierSettingsNetwork();
      Deserialize(stream, instance);
      return instance;
    }
    public static ResponseChangeHeroToolTierSettingsNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      var instance = new ResponseChangeHeroToolTierSettingsNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }
  
    public static ResponseChangeHeroToolTierSettingsNetwork DeserializeLength(global::System.IO.Stream stream, int length)
    {
      var instance = new ResponseChangeHeroToolTierSettingsNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }
    public static ResponseChangeHeroToolTierSettingsNetwork Deserialize(byte[] buffer)
    {
      var instance = new ResponseChangeHeroToolTierSettingsNetwork();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    public static ResponseChangeHeroToolTierSettingsNetwork Deserialize(byte[] buffer, ResponseChangeHeroToolTierSettingsNetwork instance)
    {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    /// <summary>
    /// Loops until ReadByte returns -1, so the message ends only where the stream ends; the stream
    /// must hold nothing after it.
    /// </summary>
    public static ResponseChangeHeroToolTierSettingsNetwork Deserialize(global::System.IO.Stream stream, ResponseChangeHeroToolTierSettingsNetwork instance)
    {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        switch (keyByte)
        {
          // 10 is (1 << 3) | 2: field 1, length-delimited.
          case 10:
            if(instance.StatusCode == null)
              instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          // 18 is (2 << 3) | 2; each occurrence adds one entry, in wire order.
          case 18:
            instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          
          default:
          {
            // The byte already read is the start of the key, which ReadKey finishes decoding;
            // field 0 is never valid, and any other unknown field is skipped by its wire type and
            // dropped.
            SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field = key.Field;
            if (field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");

            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      
      }
      return instance;
    }
    public static ResponseChangeHeroToolTierSettingsNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, ResponseChangeHeroToolTierSettingsNetwork instance)
    {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      // Example: a prefix of 5 read from Position 10 leaves Position at 11, so the limit is 16.
      limit += stream.Position;
      while(stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        // End of stream before the limit means the message was cut short, so this throws instead
        // of returning.
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch (keyByte)
        {
          case 10:
            if(instance.StatusCode == null)
              instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          
          default:
          {
            SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field = key.Field;
            if (field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");

            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      
      }
      // A nested field whose length ran past the limit leaves Position beyond it, which is
      // rejected.
      if(stream.Position != limit)
        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
      return instance;
    }
  
    public static ResponseChangeHeroToolTierSettingsNetwork DeserializeLength(global::System.IO.Stream stream, int length, ResponseChangeHeroToolTierSettingsNetwork instance)
    {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // The caller supplies the byte count; e.g. Position 50 and length 20 give a limit of 70.
      long limit = stream.Position + length;
      while(stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch (keyByte)
        {
          case 10:
            if(instance.StatusCode == null)
              instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          
          default:
          {
            SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field = key.Field;
            if (field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");

            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      
      }
      if(stream.Position != limit)
        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
      return instance;
    }
    
    public byte[] ToBytes()
    {
      return SerializeToBytes(this);
    }

    public static void Serialize(global::System.IO.Stream stream, ResponseChangeHeroToolTierSettingsNetwork instance)
    {
      // Borrows a scratch MemoryStream from the parser's shared pool, because a nested message's
      // length must be written before its bytes.
      var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      if(instance.StatusCode != null)
      {
        stream.WriteByte(10);
        msField.SetLength(0);
        global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)msField.Length);
        // GetBuffer exposes the internal array, which may be longer than the data, so only Length
        // bytes are copied.
        stream.Write(msField.GetBuffer(), 0, (int)msField.Length);
      }
      if(instance.EntityUpdates != null)
      {
        foreach(var entityUpdate in instance.EntityUpdates)
        {
          stream.WriteByte(18);
          msField.SetLength(0);
          global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, entityUpdate);
          SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)msField.Length);
          stream.Write(msField.GetBuffer(), 0, (int)msField.Length);
        }
      }
      SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
    }
    public static byte[] SerializeToBytes(ResponseChangeHeroToolTierSettingsNetwork instance)
    {
      using (var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    /// <summary>
    /// Serializes into a separate array first so the total length can precede it; e.g. 300 bytes
    /// give the two-byte prefix 0xAC 0x02.
    /// </summary>
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, ResponseChangeHeroToolTierSettingsNetwork instance)
    {
      byte[] data = SerializeToBytes(instance);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
      stream.Write(data, 0, data.Length);
    }
  }

}
