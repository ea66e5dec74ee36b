/*
 * Carries seven fields (five ints, one bool and one list of bools) and converts them to and from
 * the protocol buffer wire format. Fields 1 to 7 are all varints, so each key fits in one byte
 * (field << 3). Every reader's switch matches those bytes directly: 8, 16, 24, 32, 40, 48 and 56.
 * The three readers share that switch and differ only in where they stop. Serialize writes every
 * scalar even when it is zero, while the list adds one key and value per element. ToObject and
 * ToBytes send an existing instance through the static methods.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::SilentOrbit.ProtocolBuffers;
using System;
using System.Collections.Generic;
namespace Gen.Com.Elroria.Warlands.Protocol.Data.Area
{
  
  
  [global::System.Serializable]
  public class DataIAreaCommonInfoViewNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
  {
  
    public DataIAreaCommonInfoViewNetwork() {}
    
    private int _EntityId;
    public int EntityId
    {
      get { return _EntityId; }
      set { _EntityId = value; }
    }
    /// <summary>
    /// Readers replace null with an empty list, and the writer skips a null list, so null and empty
    /// both read back as empty.
    /// </summary>
    private List<bool> _DefenseToolSettings;
    public List<bool> DefenseToolSettings
    {
      get { return _DefenseToolSettings; }
      set { _DefenseToolSettings = value; }
    }
    private int _MaxUnitCapacity;
    public int MaxUnitCapacity
    {
      get { return _MaxUnitCapacity; }
      set { _MaxUnitCapacity = value; }
    }
    private int _BuildSpeedBoost;
    public int BuildSpeedBoost
    {
      get { return _BuildSpeedBoost; }
      set { _BuildSpeedBoost = value; }
    }
    private int _GuardAmount;
    public int GuardAmount
    {
      get { return _GuardAmount; }
      set { _GuardAmount = value; }
    }
    private bool _IsDefendingHeroAutoAssigned;
    public bool IsDefendingHeroAutoAssigned
    {
      get { return _IsDefendingHeroAutoAssigned; }
      set { _IsDefendingHeroAutoAssigned = value; }
    }
    private int _DefendingHero;
    public int DefendingHero
    {
      get { return _DefendingHero; }
      set { _DefendingHero = value; }
    }
    
    /// <summary>
    /// Merges into this instance: scalars present in the input overwrite the current values, absent
    /// ones keep them, and list items are appended.
    /// </summary>
    public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
    {
      return Deserialize(buffer, this);
    }

    #region Public static Serializer methods
    
    public static DataIAreaCommonInfoViewNetwork Deserialize(global::System.IO.Stream stream)
    {
      var instance = new DataIAreaCommonInfoViewNetwork();
      Deserialize(stream, instance);
      return instance;
    }

    public static DataIAreaCommonInfoViewNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      DataIAreaCommonInfoViewNetwork instance = new DataIAreaCommonInfoViewNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static DataIAreaCommonInfoViewNetwork DeserializeLength(global::System.IO.Stream stream, int length)
    {
      DataIAreaCommonInfoViewNetwork instance = new DataIAreaCommonInfoViewNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static DataIAreaCommonInfoViewNetwork Deserialize(byte[] buffer)
    {
      var instance = new DataIAreaCommonInfoViewNetwork();
      using(var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    
    public static DataIAreaCommonInfoViewNetwork Deserialize(byte[] buffer, DataIAreaCommonInfoViewNetwork instance)
    {
      using(var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    
    /// <summary>
    /// Reads until the stream ends, so it suits a top-level buffer only. If a scalar key appears
    /// twice, the last value wins. Key 16 matches only one unpacked element at a time; a packed
    /// list would arrive under key 18, reach the default branch and be skipped.
    /// </summary>
    public static DataIAreaCommonInfoViewNetwork Deserialize(global::System.IO.Stream stream, DataIAreaCommonInfoViewNetwork instance)
    {
      if(instance.DefenseToolSettings == null)
        instance.DefenseToolSettings = new List<bool>();
      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        
        switch(keyByte) {
          case 8:
              {
                // Reads a 64-bit varint and keeps the low 32 bits; e.g. -1, written as the
                // sign-extended 0xFFFFFFFFFFFFFFFF, casts back to -1.
                instance.EntityId = (int)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              }
          case 16:
              {
                // Each key-16 entry adds one element, so input order is kept and repeated values
                // are allowed.
                instance.DefenseToolSettings.Add(pb::ProtocolParser.ReadBool(stream));
                continue;
              }
          case 24:
              {
                instance.MaxUnitCapacity = (int)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              }
          case 32:
              {
                instance.BuildSpeedBoost = (int)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              }
          case 40:
              {
                instance.GuardAmount = (int)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              }
          case 48:
              {
                instance.IsDefendingHeroAutoAssigned = pb::ProtocolParser.ReadBool(stream);
                continue;
              }
          case 56:
              {
                instance.DefendingHero = (int)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              }
          // Any field this class does not know is skipped by wire type, so newer senders can add
          // fields without breaking this reader; field number 0 still throws.
          default:
            {
              var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);

              uint field_id = key.Field;
              if (field_id == 0)
                throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
              
              pb::ProtocolParser.SkipKey(stream, key);
              continue;
            }
        }
      }
      return instance;
    }
    
    /// <summary>
    /// The limit is the varint prefix added to the position after it; e.g. a prefix of 12 that
    /// leaves Position at 3 gives a limit of 15. Stopping exactly at 15 ends the loop, reading past
    /// it throws, and end of stream before it throws EndOfStreamException. The stream must support
    /// Position.
    /// </summary>
    public static DataIAreaCommonInfoViewNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, DataIAreaCommonInfoViewNetwork instance)
    {
      if(instance.DefenseToolSettings == null)
        instance.DefenseToolSettings = new List<bool>();
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (true)
      {
        if (stream.Position >= limit)
          if (stream.Position == limit)
            break;
          else
            throw new pb::ProtocolBufferException("Read past max limit");
        
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        
        switch(keyByte) {
          case 8:
              {
                instance.EntityId = (int)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              }
          case 16:
              {
                instance.DefenseToolSettings.Add(pb::ProtocolParser.ReadBool(stream));
                continue;
              }
          case 24:
              {
                instance.MaxUnitCapacity = (int)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              }
          case 32:
              {
                instance.BuildSpeedBoost = (int)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              }
          case 40:
              {
                instance.GuardAmount = (int)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              }
          case 48:
              {
                instance.IsDefendingHeroAutoAssigned = pb::ProtocolParser.ReadBool(stream);
                continue;
              }
          case 56:
              {
                instance.DefendingHero = (int)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              }
          default:
            {
              var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);

              uint field_id = key.Field;
              if (field_id == 0)
                throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
              
              pb::ProtocolParser.SkipKey(stream, key);
              continue;
            }
        }
      }
      return instance;
    }
    
    /// <summary>
    /// The caller supplies the byte count and no prefix is read; otherwise this is the same loop as
    /// the length-delimited reader.
    /// </summary>
    public static DataIAreaCommonInfoViewNetwork DeserializeLength(global::System.IO.Stream stream, int length, DataIAreaCommonInfoViewNetwork instance)
    {
      if(instance.DefenseToolSettings == null)
        instance.DefenseToolSettings = new List<bool>();
      long limit = stream.Position + length;
      while (true)
      {
        if (stream.Position >= limit)
          if (stream.Position == limit)
            break;
          else
            throw new pb::ProtocolBufferException("Read past max limit");
        
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        
        switch(keyByte) {
          case 8:
              {
                instance.EntityId = (int)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              }
          case 16:
              {
                instance.DefenseToolSettings.Add(pb::ProtocolParser.ReadBool(stream));
                continue;
              }
          case 24:
              {
                instance.MaxUnitCapacity = (int)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              }
          case 32:
              {
                instance.BuildSpeedBoost = (int)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              }
          case 40:
              {
                instance.GuardAmount = (int)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              }
          case 48:
              {
                instance.IsDefendingHeroAutoAssigned = pb::ProtocolParser.ReadBool(stream);
                continue;
              }
          case 56:
              {
                instance.DefendingHero = (int)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              }
          default:
            {
              var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);

              uint field_id = key.Field;
              if (field_id == 0)
                throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
              
              pb::ProtocolParser.SkipKey(stream, key);
              continue;
            }
        }
      }
      return instance;
    }
    #endregion
    
    public byte[] ToBytes()
    {
      return SerializeToBytes(this);
    }

    #region Public Serialize methods
    /// <summary>
    /// Writes fields in field-number order, each scalar unconditionally. A default instance with a
    /// null or empty list therefore still produces keys 8, 24, 32, 40, 48 and 56, each with a zero
    /// value: 12 bytes in all.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, DataIAreaCommonInfoViewNetwork instance)
    {
      var ms = pb::ProtocolParser.Stack.Pop();//reuse the memory stream pool to write sub-messages
      
        stream.WriteByte(8);
        // The ulong cast sign-extends negative ints, so they take ten varint bytes; the readers'
        // int cast restores the original value.
        pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.EntityId);
        // Each element gets its own key 16 and a one-byte value; no packed form is written.
        if(instance.DefenseToolSettings != null)
          foreach(var elem in instance.DefenseToolSettings)
          {
            stream.WriteByte(16);
            pb::ProtocolParser.WriteBool(stream, elem);
          }
        stream.WriteByte(24);
        pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.MaxUnitCapacity);
        stream.WriteByte(32);
        pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.BuildSpeedBoost);
        stream.WriteByte(40);
        pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.GuardAmount);
        stream.WriteByte(48);
        pb::ProtocolParser.WriteBool(stream, instance.IsDefendingHeroAutoAssigned);
        stream.WriteByte(56);
        pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.DefendingHero);
      
      pb::ProtocolParser.Stack.Push(ms);
    }
    
    /// <summary>
    /// Uses a fresh MemoryStream, and ToArray copies only the bytes written, not the stream's spare
    /// capacity.
    /// </summary>
    public static byte[] SerializeToBytes(DataIAreaCommonInfoViewNetwork instance)
    {
      using (var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    /// <summary>
    /// Serializes to an array first so that the varint byte count can be written before the body;
    /// the length-delimited readers expect exactly this layout.
    /// </summary>
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, DataIAreaCommonInfoViewNetwork instance)
    {
      byte[] protoBytes = SerializeToBytes(instance);
      pb::ProtocolParser.WriteUInt32(stream, (uint)protoBytes.Length);
      stream.Write(protoBytes, 0, protoBytes.Length);
    }
    #endregion
    
  }
  
}

#endregion

#pragma warning restore 1591, 0612, 3021
