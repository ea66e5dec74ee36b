/*
 * Reads and writes a four-field protocol-buffer message: a status object, a list of entity
 * updates, and two integers named Loot and HeroId. The nested fields are length-delimited and the
 * two integers are varints. The static Deserialize overloads create or reuse an instance and all
 * lead into three stream readers that differ only in how the end of the message is found.
 * Serialize writes the fields in field-number order, using a pooled scratch buffer for nested
 * messages, and always writes both integers.
 */
using System.Collections.Generic;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle
{
  /// <summary>
  /// Implementing IProtoBuf lets callers use ToObject and ToBytes without knowing the concrete
  /// class.
  /// </summary>
  [global::System.Serializable]
  public class ResponseGetLootHeroNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
  {
    /// <summary>
    /// Leaves EntityUpdates null and both integers at 0; the stream readers create the list when it
    /// is missing.
    /// </summary>
    public ResponseGetLootHeroNetwork() {}
    
    /// <summary>
    /// Field 1, key byte 10; merged into the existing object if it appears again.
    /// </summary>
    private Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork _StatusCode = null;
    public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode
    {
      get { return _StatusCode; }
      set { _StatusCode = value; }
    }
    
    /// <summary>
    /// Field 2, key byte 18, repeated; each occurrence appends one element.
    /// </summary>
    public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
    
    /// <summary>
    /// Field 3, key byte 24 (wire type 0, varint); a later occurrence overwrites an earlier one.
    /// </summary>
    private int _Loot;
    public int Loot
    {
      get { return _Loot; }
      set { _Loot = value; }
    }
    
    /// <summary>
    /// Field 4, key byte 32, varint; last occurrence wins, like Loot.
    /// </summary>
    private int _HeroId;
    public int HeroId
    {
      get { return _HeroId; }
      set { _HeroId = value; }
    }
    
    /// <summary>
    /// Merges into this instance, so existing list entries stay and new ones are appended.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
    {
      return ResponseGetLootHeroNetwork.Deserialize(buffer, this);
    }

    /// <summary>
    /// Deserialize the instance from a stream
    ///	</summary>
    public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetLootHeroNetwork Deserialize(global::System.IO.Stream stream)
    {
      // Reads until the stream ends, so nothing may follow the message in the stream.
      global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetLootHeroNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetLootHeroNetwork();
      ResponseGetLootHeroNetwork.Deserialize(stream, instance);
      return instance;
    }

    public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetLootHeroNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetLootHeroNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetLootHeroNetwork();
      ResponseGetLootHeroNetwork.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    /// <summary>
    /// For a caller that already knows the body length and has no prefix in the stream.
    /// </summary>
    public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetLootHeroNetwork DeserializeLength(global::System.IO.Stream stream, int length)
    {
      global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetLootHeroNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetLootHeroNetwork();
      ResponseGetLootHeroNetwork.DeserializeLength(stream, length, instance);
      return instance;
    }
    
    public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetLootHeroNetwork Deserialize(byte[] buffer)
    {
      global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetLootHeroNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetLootHeroNetwork();
      // The end of the buffer ends the message.
      using (var ms = new global::System.IO.MemoryStream(buffer))
        ResponseGetLootHeroNetwork.Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Fills the caller's instance and returns that same object.
    /// </summary>
    public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetLootHeroNetwork Deserialize(byte[] buffer, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetLootHeroNetwork instance)
    {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        ResponseGetLootHeroNetwork.Deserialize(ms, instance);
      return instance;
    }

    public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetLootHeroNetwork Deserialize(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetLootHeroNetwork instance)
    {
      // Creates the list only when missing, so merging into a used instance appends to its old
      // entries.
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // Stops at a clean end of stream; a message with no bytes leaves every field as it was.
      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        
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
          // Key 24 is field 3 (3 shifted left three bits) with wire type 0.
          case 24:
            // Read as an unsigned 64-bit varint and truncated to int, which undoes the writer's
            // cast: -5 was written as 2^64-5 in ten bytes, and truncation gives -5 again.
            instance.Loot = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.HeroId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            // Key bytes not listed, such as multi-byte keys for field numbers 16 and up or a known
            // field with another wire type, are read in full and skipped.
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field = key.Field;
            // Field number 0 is never valid protocol-buffer data, so the stream is treated as
            // corrupt.
            if (field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      
      
      return instance;
    }
    
    public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetLootHeroNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetLootHeroNetwork instance)
    {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // The prefix gives the body length, and adding Position makes it an absolute end; this needs
      // a stream that supports Position.
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        // Input ending before the promised length is an error here, unlike in the unprefixed
        // reader.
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
          case 24:
            instance.Loot = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.HeroId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
      
      // Catches a nested field that overruns the declared end, which would otherwise yield a
      // misread message.
      if (stream.Position != limit)
        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
      return instance;
    }
    
    public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetLootHeroNetwork DeserializeLength(global::System.IO.Stream stream, int length, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetLootHeroNetwork instance)
    {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // The caller's length plays the part of the prefix: length 12 at Position 30 gives a limit
      // of 42.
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
          case 24:
            instance.Loot = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.HeroId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
    /// Returns the body without a length prefix.
    /// </summary>
    public byte[] ToBytes()
    {
      return global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetLootHeroNetwork.SerializeToBytes(this);
    }

    public static void Serialize(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetLootHeroNetwork instance)
    {
      // Takes a pooled scratch buffer that the nested fields share; it is pushed back at the end
      // for reuse.
      var protoParser = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      if (instance.StatusCode != null)
      {
        stream.WriteByte(10);
        protoParser.SetLength(0);
        global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(protoParser, instance.StatusCode);
        var protoLength = (uint)protoParser.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, protoLength);
        stream.Write(protoParser.GetBuffer(), 0, (int)protoLength);
      }
      // Each element is written as its own key, length and body record; a null or empty list
      // writes nothing.
      if (instance.EntityUpdates != null)
      {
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
      // Unlike the nested fields, both integers are written even when 0, so every output holds at
      // least these four bytes: 24, 0, 32, 0.
      stream.WriteByte(24);
      // The int is widened to ulong before the varint write: 300 becomes bytes 0xAC 0x02, and any
      // negative value takes the full ten bytes.
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Loot);
      stream.WriteByte(32);
      // HeroId uses the same widening and varint encoding as Loot.
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroId);
      // Returns the scratch buffer to the pool for the next Serialize call.
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(protoParser);
    }

    public static byte[] SerializeToBytes(global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetLootHeroNetwork instance)
    {
      // Collects the output in a growable stream and copies out exactly the written bytes.
      using (var ms = new global::System.IO.MemoryStream())
      {
        global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetLootHeroNetwork.Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetLootHeroNetwork instance)
    {
      // The body is built first so its length is known for the varint prefix written before it.
      byte[] buffer = global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetLootHeroNetwork.SerializeToBytes(instance);  
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);   
    }
    
  }
  
}
