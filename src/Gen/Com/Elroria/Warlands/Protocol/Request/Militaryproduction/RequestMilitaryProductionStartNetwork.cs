/*
 * Carries a request to start production, holding an area id, a unit id, an amount and an optional
 * production type, and converts it to and from protocol buffer bytes. Deserialization enters
 * through overloads that create an instance or wrap a byte array. They then run one of three
 * matching loops that map keys 8, 16, 24 and 34 to the four properties and differ only in how the
 * message end is found. Serialization writes the three integers unconditionally and the nested
 * type only when it is set, measuring the nested type in a borrowed stream first.
 * SerializeLengthDelimited adds the outer length prefix that DeserializeLengthDelimited reads.
 */
namespace Gen.Com.Elroria.Warlands.Protocol.Request.Militaryproduction {
  #region Build-In
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.IO;
  #endregion

  #region 3rd-Party
  using SilentOrbit.ProtocolBuffers;
  #endregion
  #region Own
  using Gen.Com.Elroria.Warlands.Base.Data.Military.Production;
  #endregion

  #region Generated code
  [Serializable()]
  public class RequestMilitaryProductionStartNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
    public RequestMilitaryProductionStartNetwork() {}

    private int _AreaId;
    public int AreaId {
      get { return _AreaId; }
      set { _AreaId = value; }
    }

    private int _UnitXmlId;
    public int UnitXmlId {
      get { return _UnitXmlId; }
      set { _UnitXmlId = value; }
    }

    /// <summary>
    /// Passed through as any int, including 0 or negatives; a negative value is written as a
    /// ten-byte varint.
    /// </summary>
    private int _Amount;
    public int Amount {
      get { return _Amount; }
      set { _Amount = value; }
    }

    /// <summary>
    /// Field 4, length-delimited; while null, it is left out of the output entirely.
    /// </summary>
    private Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork _ProductionType = null;
    public Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork ProductionType {
      get { return _ProductionType; }
      set { _ProductionType = value; }
    }

    /// <summary>
    /// Deserializes buffer over this object's current values and returns this object.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) { return (SilentOrbit.ProtocolBuffers.IProtoBuf) Deserialize(buffer,this); }


    // Static Methods

    public static RequestMilitaryProductionStartNetwork Deserialize(Stream stream) {
      RequestMilitaryProductionStartNetwork instance = new RequestMilitaryProductionStartNetwork();
      Deserialize(stream, instance);
      return instance;
    } // Deserialize

    public static RequestMilitaryProductionStartNetwork DeserializeLengthDelimited(Stream stream) {
      RequestMilitaryProductionStartNetwork instance = new RequestMilitaryProductionStartNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    } // DeserializeLengthDelimited

    public static RequestMilitaryProductionStartNetwork DeserializeLength(Stream stream, int length) {
      RequestMilitaryProductionStartNetwork instance = new RequestMilitaryProductionStartNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    } // DeserializeLength

    public static RequestMilitaryProductionStartNetwork Deserialize(byte[] buffer) {
      RequestMilitaryProductionStartNetwork instance = new RequestMilitaryProductionStartNetwork();
      using (MemoryStream ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    } // Deserialize

    public static RequestMilitaryProductionStartNetwork Deserialize(byte[] buffer, RequestMilitaryProductionStartNetwork instance) {
      using (MemoryStream ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    } // Deserialize

    /// <summary>
    /// End of stream is the only stop condition, so trailing bytes of another message would be read
    /// as more fields of this one.
    /// </summary>
    public static RequestMilitaryProductionStartNetwork Deserialize(Stream stream, RequestMilitaryProductionStartNetwork instance) {
      while (true) {
        int tag = stream.ReadByte();
        if (tag == -1)
          break;
        switch (tag) {
          case 8:
            instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.UnitXmlId = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          // Key 24 is field 3 as a varint (3 << 3 | 0).
          case 24:
            instance.Amount = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 34:
            // A second field 4 is read into the ProductionType object already present rather than
            // a new one.
            if (instance.ProductionType == null)
              instance.ProductionType = Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.ProductionType);
            continue;
          default:
            SilentOrbit.ProtocolBuffers.Key key = ProtocolParser.ReadKey((byte)tag, stream);
            // Field 0 cannot occur in valid input, so reaching it means the bytes are misaligned.
            if (key.Field == 0)
              throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");

            // Skips unknown fields so that messages carrying extra fields still parse.
            ProtocolParser.SkipKey(stream, key);
            continue;
        } // switch
      } // while

      return instance;
    } // Deserialize

    public static RequestMilitaryProductionStartNetwork DeserializeLengthDelimited(Stream stream, RequestMilitaryProductionStartNetwork instance) {
      // The length prefix is read as a varint, and the loop then stops at Position plus that
      // length, so the stream's Position must be readable.
      long length = (long)ProtocolParser.ReadUInt32(stream);
      long limit = stream.Position + length;
      while (true) {
        // Stopping exactly at the limit is success; a position past it throws because a field
        // spilled over the boundary.
        if (stream.Position >= limit)
          if (stream.Position == limit)
            break;
          else
            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");

        int tag = stream.ReadByte();
        // An early end inside the declared length throws instead of returning a partial instance.
        if (tag == -1)
          throw new System.IO.EndOfStreamException();

        switch (tag) {
          case 8:
            instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.UnitXmlId = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.Amount = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 34:
            if (instance.ProductionType == null)
              instance.ProductionType = Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.ProductionType);
            continue;
          default:
            SilentOrbit.ProtocolBuffers.Key key = ProtocolParser.ReadKey((byte)tag, stream);
            if (key.Field == 0)
              throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");

            ProtocolParser.SkipKey(stream, key);
            continue;
        } // switch
      } // while

      return instance;
    } // DeserializeLengthDelimited

    public static RequestMilitaryProductionStartNetwork DeserializeLength(Stream stream, int length, RequestMilitaryProductionStartNetwork instance) {
      // Example: a length of 6 at position 0 gives a limit of 6, exactly enough for the six bytes
      // 08 03 10 07 18 0A.
      long limit = stream.Position + length;
      while (true) {
        if (stream.Position >= limit)
          if (stream.Position == limit)
            break;
          else
            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");

        int tag = stream.ReadByte();
        if (tag == -1)
          throw new System.IO.EndOfStreamException();

        switch (tag) {
          case 8:
            instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.UnitXmlId = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.Amount = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 34:
            if (instance.ProductionType == null)
              instance.ProductionType = Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.ProductionType);
            continue;
          default:
            SilentOrbit.ProtocolBuffers.Key key = ProtocolParser.ReadKey((byte)tag, stream);
            if (key.Field == 0)
              throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");

            ProtocolParser.SkipKey(stream, key);
            continue;
        } // switch
      } // while

      return instance;
    } // DeserializeLength

    public byte[] ToBytes() { return SerializeToBytes(this); }

    public static void Serialize(Stream stream, RequestMilitaryProductionStartNetwork instance) {
      {
        // Scratch stream borrowed from ProtocolParser.Stack, used only to size ProductionType
        // before its bytes are copied; it is pushed back at the end.
        var __stream21 = ProtocolParser.Stack.Pop();
        stream.WriteByte(8);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
        stream.WriteByte(16);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.UnitXmlId);
        // Amount goes out as key 24 followed by its varint; for example, 10 becomes 18 0A.
        stream.WriteByte(24);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.Amount);
        if (instance.ProductionType != null) {
          stream.WriteByte(34);
          // Resets the borrowed stream so leftovers from an earlier use do not end up in this
          // child.
          __stream21.SetLength(0);
          Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.Serialize(__stream21, instance.ProductionType);
          // The nested message's byte count becomes its length prefix, written before the bytes
          // themselves as field 4's wire type requires.
          uint __childSize25 = (uint)__stream21.Length;
          ProtocolParser.WriteUInt32(stream, __childSize25);
          // Only the written part of the backing array is copied, since GetBuffer may return spare
          // capacity.
          stream.Write(__stream21.GetBuffer(), 0, (int)__childSize25);
        }
        ProtocolParser.Stack.Push(__stream21);
      }
    } // Serialize

    public static byte[] SerializeToBytes(RequestMilitaryProductionStartNetwork instance) {
      using (var stream = new MemoryStream()) {
        Serialize(stream, instance);
        return stream.ToArray();
      }
    } // SerializeToBytes

    /// <summary>
    /// Serializes to an array first so the total length is known. For example, AreaId 3, UnitXmlId
    /// 7, Amount 10 and no ProductionType give six bytes, written after the prefix 06.
    /// </summary>
    public static void SerializeLengthDelimited(Stream stream, RequestMilitaryProductionStartNetwork instance) {
      var data = SerializeToBytes(instance);

      ProtocolParser.WriteUInt32(stream, (uint)data.Length);
      stream.Write(data, 0, data.Length);
    } // SerializeLengthDelimited

    #endregion

  } // end class RequestMilitaryProductionStartNetwork
}
