/*
 * Holds a reply to a hero unit change: a status code, a list of entity updates, a hero army view
 * and an area army view, and maps it to and from protocol buffer bytes. Reading runs a key-byte
 * switch in one of three modes (to end of stream, up to a varint length prefix, or up to a
 * caller-given count); singular nested messages merge into existing objects and updates are
 * appended. Serialize writes each non-null field in number order through a pooled scratch stream,
 * and the byte-array and length-prefixed writers are built on it.
 */
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Hero
{
  
  /// <summary>
  /// Fields 1 to 4 are all length-delimited messages; only field 2 repeats, so keys 10, 18, 26 and
  /// 34 are the four expected first bytes.
  /// </summary>
  [global::System.Serializable]
  public class ResponseChangeHeroUnitsNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
  {
    public ResponseChangeHeroUnitsNetwork() {}
    /// <summary>
    /// Field 1; omitted on write when null.
    /// </summary>
    public global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
    /// <summary>
    /// Field 2; the readers create it when null and never clear it, so reading into a reused
    /// instance appends after its old entries.
    /// </summary>
    public global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
    /// <summary>
    /// Field 3; a second occurrence on the wire is merged into this object rather than creating a
    /// new one.
    /// </summary>
    public global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIHeroArmyViewNetwork HeroArmy { get; set; }
    /// <summary>
    /// Field 4; merged the same way as HeroArmy when it repeats.
    /// </summary>
    public global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaArmyViewNetwork AreaArmy { get; set; }
    /// <summary>
    /// Reads the buffer into this instance, keeping any values it already holds and merging or
    /// appending as the readers do.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
      return Deserialize(buffer, this);
    }
    public static ResponseChangeHeroUnitsNetwork Deserialize(global::System.IO.Stream stream)
    {
      var instance = new ResponseChangeHeroUnitsNetwork();
      Deserialize(stream, instance);
      return instance;
    }
    public static ResponseChangeHeroUnitsNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      var instance = new ResponseChangeHeroUnitsNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }
  
    public static ResponseChangeHeroUnitsNetwork DeserializeLength(global::System.IO.Stream stream, int length)
    {
      var instance = new ResponseChangeHeroUnitsNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }
    /// <summary>
    /// Starts from a fresh instance, so nothing is merged; the whole buffer is taken as one
    /// message.
    /// </summary>
    public static ResponseChangeHeroUnitsNetwork Deserialize(byte[] buffer)
    {
      var instance = new ResponseChangeHeroUnitsNetwork();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    public static ResponseChangeHeroUnitsNetwork Deserialize(byte[] buffer, ResponseChangeHeroUnitsNetwork instance)
    {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    /// <summary>
    /// Unbounded reader: a clean end of stream between fields is the normal way out of the loop, so
    /// truncation mid-field shows up only as a failure inside a nested reader.
    /// </summary>
    public static ResponseChangeHeroUnitsNetwork Deserialize(global::System.IO.Stream stream, ResponseChangeHeroUnitsNetwork instance)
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
          case 10:
            if(instance.StatusCode == null)
              instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          // 26 is (3 << 3) | 2, the hero army view.
          case 26:
            if(instance.HeroArmy == null)
              instance.HeroArmy = global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIHeroArmyViewNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIHeroArmyViewNetwork.DeserializeLengthDelimited(stream, instance.HeroArmy);
            continue;
          // 34 is (4 << 3) | 2, the area army view.
          case 34:
            if(instance.AreaArmy == null)
              instance.AreaArmy = global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaArmyViewNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaArmyViewNetwork.DeserializeLengthDelimited(stream, instance.AreaArmy);
            continue;
          
          default:
          {
            // Keys above field 15 or with other wire types take more than the one byte switched
            // on, so ReadKey decodes the full key from this byte onward before SkipKey discards
            // the value.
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
    /// <summary>
    /// Bounded by a varint length read from the stream itself, so this suits a message nested
    /// inside another or framed on a shared stream; the stream must support Position.
    /// </summary>
    public static ResponseChangeHeroUnitsNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, ResponseChangeHeroUnitsNetwork instance)
    {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      // The limit is counted from after the prefix: a prefix of 40 read at Position 0 takes one
      // byte, giving a limit of 41.
      limit += stream.Position;
      while(stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        // Inside the bounded region, an early end of stream means the length promised more bytes
        // than arrived.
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
          case 26:
            if(instance.HeroArmy == null)
              instance.HeroArmy = global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIHeroArmyViewNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIHeroArmyViewNetwork.DeserializeLengthDelimited(stream, instance.HeroArmy);
            continue;
          case 34:
            if(instance.AreaArmy == null)
              instance.AreaArmy = global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaArmyViewNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaArmyViewNetwork.DeserializeLengthDelimited(stream, instance.AreaArmy);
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
      // Reaching past the limit means a field's own length crossed the message boundary, so the
      // input does not fit its prefix and is refused.
      if(stream.Position != limit)
        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
      return instance;
    }
  
    /// <summary>
    /// Same bounded loop, but the length comes from the caller instead of the stream.
    /// </summary>
    public static ResponseChangeHeroUnitsNetwork DeserializeLength(global::System.IO.Stream stream, int length, ResponseChangeHeroUnitsNetwork instance)
    {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // Example: Position 100 and length 12 stop reading at 112.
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
          case 26:
            if(instance.HeroArmy == null)
              instance.HeroArmy = global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIHeroArmyViewNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIHeroArmyViewNetwork.DeserializeLengthDelimited(stream, instance.HeroArmy);
            continue;
          case 34:
            if(instance.AreaArmy == null)
              instance.AreaArmy = global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaArmyViewNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaArmyViewNetwork.DeserializeLengthDelimited(stream, instance.AreaArmy);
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

    /// <summary>
    /// An instance with all four fields null, or a null list and three null messages, writes zero
    /// bytes.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, ResponseChangeHeroUnitsNetwork instance)
    {
      // The pooled stream is reused for every nested field in turn and goes back to the pool at
      // the end.
      var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      if(instance.StatusCode != null)
      {
        stream.WriteByte(10);
        // Truncating to zero discards bytes from the previous field or the previous pool user.
        msField.SetLength(0);
        global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)msField.Length);
        stream.Write(msField.GetBuffer(), 0, (int)msField.Length);
      }
      // Each update is framed separately: key 18, its own length, its bytes.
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
      // The hero army is framed like the status code, after all entity updates.
      if(instance.HeroArmy != null)
      {
        stream.WriteByte(26);
        msField.SetLength(0);
        global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero.DataIHeroArmyViewNetwork.Serialize(msField, instance.HeroArmy);
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)msField.Length);
        stream.Write(msField.GetBuffer(), 0, (int)msField.Length);
      }
      // The area army comes last, matching field order 4.
      if(instance.AreaArmy != null)
      {
        stream.WriteByte(34);
        msField.SetLength(0);
        global::Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaArmyViewNetwork.Serialize(msField, instance.AreaArmy);
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)msField.Length);
        stream.Write(msField.GetBuffer(), 0, (int)msField.Length);
      }
      // Returning the stream lets later Serialize calls reuse it instead of allocating.
      SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
    }
    /// <summary>
    /// ToArray copies only the written bytes, so the result has exactly the message length.
    /// </summary>
    public static byte[] SerializeToBytes(ResponseChangeHeroUnitsNetwork instance)
    {
      using (var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    /// <summary>
    /// The message is fully built first so its byte count is known; e.g. 127 bytes need a one-byte
    /// prefix and 128 bytes need two.
    /// </summary>
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, ResponseChangeHeroUnitsNetwork instance)
    {
      byte[] data = SerializeToBytes(instance);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
      stream.Write(data, 0, data.Length);
    }
  }

}
