/*
 * Carries a request naming an area, a slot and a production type, and converts it to and from the
 * protocol buffer wire format. Every deserialize path ends in one of three tag loops. Each loop
 * maps field keys 1, 2 and 3 onto the properties and skips unknown fields. The convenience
 * overloads only allocate an instance or wrap a byte array in a MemoryStream first. Serialization
 * runs the other way: Serialize writes the fields in order, SerializeToBytes captures them in an
 * array, and SerializeLengthDelimited prefixes that array with its varint length so
 * DeserializeLengthDelimited can tell where the message ends.
 */
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Request.Militaryproduction {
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
  public class RequestMilitaryProductionSkipNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
    public RequestMilitaryProductionSkipNetwork() {}

    /// <summary>
    /// Field 1 on the wire, as a varint; left unchanged when the input lacks field 1, so a fresh
    /// instance keeps 0.
    /// </summary>
    private int _AreaId;
    public int AreaId {
      get { return _AreaId; }
      set { _AreaId = value; }
    }

    private int _SlotId;
    public int SlotId {
      get { return _SlotId; }
      set { _SlotId = value; }
    }

    /// <summary>
    /// Nested message for field 3; while null, Serialize leaves field 3 out entirely.
    /// </summary>
    private Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork _Type = null;
    public Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork Type {
      get { return _Type; }
      set { _Type = value; }
    }

    /// <summary>
    /// Reads buffer into this same object and returns it, so existing values survive for any field
    /// the buffer omits.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) { return (SilentOrbit.ProtocolBuffers.IProtoBuf) Deserialize(buffer,this); }


    // Static Methods

    public static RequestMilitaryProductionSkipNetwork Deserialize(Stream stream) {
      RequestMilitaryProductionSkipNetwork instance = new RequestMilitaryProductionSkipNetwork();
      Deserialize(stream, instance);
      return instance;
    } // Deserialize

    public static RequestMilitaryProductionSkipNetwork DeserializeLengthDelimited(Stream stream) {
      RequestMilitaryProductionSkipNetwork instance = new RequestMilitaryProductionSkipNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    } // DeserializeLengthDelimited

    public static RequestMilitaryProductionSkipNetwork DeserializeLength(Stream stream, int length) {
      RequestMilitaryProductionSkipNetwork instance = new RequestMilitaryProductionSkipNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    } // DeserializeLength

    public static RequestMilitaryProductionSkipNetwork Deserialize(byte[] buffer) {
      RequestMilitaryProductionSkipNetwork instance = new RequestMilitaryProductionSkipNetwork();
      using (MemoryStream ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    } // Deserialize

    public static RequestMilitaryProductionSkipNetwork Deserialize(byte[] buffer, RequestMilitaryProductionSkipNetwork instance) {
      using (MemoryStream ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    } // Deserialize

    /// <summary>
    /// Reads tags until the stream ends, so the whole rest of the stream is treated as this one
    /// message; use the length-bounded variants when more data follows.
    /// </summary>
    public static RequestMilitaryProductionSkipNetwork Deserialize(Stream stream, RequestMilitaryProductionSkipNetwork instance) {
      while (true) {
        // Each known key fits in one byte: 8 is field 1 as a varint, 16 is field 2 as a varint,
        // and 26 is field 3 length-delimited (3 << 3 | 2).
        int tag = stream.ReadByte();
        // End of stream is the normal exit, so an empty stream yields an instance with default
        // values.
        if (tag == -1)
          break;
        switch (tag) {
          case 8:
            // The varint is read as 64 bits and cast to int, so -1, which Serialize writes as the
            // ten-byte varint of 0xFFFFFFFFFFFFFFFF, comes back as -1.
            instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.SlotId = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 26:
            // A repeated field 3 is read into the existing Type object instead of replacing it.
            if (instance.Type == null)
              instance.Type = Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
            continue;
          default:
            // Any other byte starts a key that ProtocolParser decodes, possibly over several
            // bytes, for fields this class does not know.
            SilentOrbit.ProtocolBuffers.Key key = ProtocolParser.ReadKey((byte)tag, stream);
            if (key.Field == 0)
              throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");

            // Consumes the unknown field's value so the loop resumes at the next key.
            ProtocolParser.SkipKey(stream, key);
            continue;
        } // switch
      } // while

      return instance;
    } // Deserialize

    public static RequestMilitaryProductionSkipNetwork DeserializeLengthDelimited(Stream stream, RequestMilitaryProductionSkipNetwork instance) {
      // The varint length prefix bounds this message, and the limit is absolute: for example, a
      // length of 4 read ending at position 10 gives a limit of 14. The stream must support
      // reading Position.
      long length = (long)ProtocolParser.ReadUInt32(stream);
      long limit = stream.Position + length;
      while (true) {
        // Landing exactly on the limit ends the message; overshooting it means a field value ran
        // across the boundary, and that is rejected.
        if (stream.Position >= limit)
          if (stream.Position == limit)
            break;
          else
            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");

        int tag = stream.ReadByte();
        // Unlike the unbounded loop, running out of data before the limit is an error, because the
        // prefix promised more bytes.
        if (tag == -1)
          throw new System.IO.EndOfStreamException();

        switch (tag) {
          case 8:
            instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.SlotId = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 26:
            if (instance.Type == null)
              instance.Type = Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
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

    public static RequestMilitaryProductionSkipNetwork DeserializeLength(Stream stream, int length, RequestMilitaryProductionSkipNetwork instance) {
      // Same loop as DeserializeLengthDelimited, except that the caller supplies the byte count
      // instead of it being read from the stream.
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
            instance.SlotId = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 26:
            if (instance.Type == null)
              instance.Type = Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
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

    /// <summary>
    /// Fields 1 and 2 are always written, even when zero, so AreaId 0 costs two bytes (8, 0); only
    /// Type is optional.
    /// </summary>
    public static void Serialize(Stream stream, RequestMilitaryProductionSkipNetwork instance) {
      {
        // A MemoryStream is borrowed from ProtocolParser.Stack so the nested message can be
        // measured before its bytes are copied; it is pushed back below.
        var __stream10 = ProtocolParser.Stack.Pop();
        stream.WriteByte(8);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
        stream.WriteByte(16);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.SlotId);
        if (instance.Type != null) {
          stream.WriteByte(26);
          // Clears whatever an earlier user of the borrowed stream left in it.
          __stream10.SetLength(0);
          Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.Serialize(__stream10, instance.Type);
          uint __childSize14 = (uint)__stream10.Length;
          ProtocolParser.WriteUInt32(stream, __childSize14);
          // GetBuffer exposes the backing array, which can be larger than the written data, so
          // only childSize bytes are copied.
          stream.Write(__stream10.GetBuffer(), 0, (int)__childSize14);
        }
        ProtocolParser.Stack.Push(__stream10);
      }
    } // Serialize

    public static byte[] SerializeToBytes(RequestMilitaryProductionSkipNetwork instance) {
      using (var stream = new MemoryStream()) {
        Serialize(stream, instance);
        return stream.ToArray();
      }
    } // SerializeToBytes

    /// <summary>
    /// Example: AreaId 5, SlotId 2 and no Type serialize to 08 05 10 02, so this writes the prefix
    /// 04 and then those four bytes.
    /// </summary>
    public static void SerializeLengthDelimited(Stream stream, RequestMilitaryProductionSkipNetwork instance) {
      var data = SerializeToBytes(instance);

      ProtocolParser.WriteUInt32(stream, (uint)data.Length);
      stream.Write(data, 0, data.Length);
    } // SerializeLengthDelimited

    #endregion

  } // end class RequestMilitaryProductionSkipNetwork
}
