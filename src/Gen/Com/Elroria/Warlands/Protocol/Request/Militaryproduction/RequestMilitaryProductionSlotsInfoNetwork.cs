/*
 * Carries a request holding only an area id and converts it to and from protocol buffer bytes. The
 * deserialize overloads either create an instance or wrap a byte array in a MemoryStream, then
 * hand off to one of three loops. The loops differ only in where the message ends: at end of
 * stream, at a varint length prefix read first, or at a length the caller gives. Serialize writes
 * the single field, and SerializeToBytes and SerializeLengthDelimited build on it for whole-array
 * and prefixed output.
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

  #region Generated code
  [Serializable()]
  public class RequestMilitaryProductionSlotsInfoNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
    public RequestMilitaryProductionSlotsInfoNetwork() {}

    /// <summary>
    /// Field 1, as a varint; a message without it leaves a fresh instance at 0.
    /// </summary>
    private int _AreaId;
    public int AreaId {
      get { return _AreaId; }
      set { _AreaId = value; }
    }

    /// <summary>
    /// Fills this object from buffer and returns it, so the cast result is the same reference.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) { return (SilentOrbit.ProtocolBuffers.IProtoBuf) Deserialize(buffer,this); }


    // Static Methods

    public static RequestMilitaryProductionSlotsInfoNetwork Deserialize(Stream stream) {
      RequestMilitaryProductionSlotsInfoNetwork instance = new RequestMilitaryProductionSlotsInfoNetwork();
      Deserialize(stream, instance);
      return instance;
    } // Deserialize

    public static RequestMilitaryProductionSlotsInfoNetwork DeserializeLengthDelimited(Stream stream) {
      RequestMilitaryProductionSlotsInfoNetwork instance = new RequestMilitaryProductionSlotsInfoNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    } // DeserializeLengthDelimited

    public static RequestMilitaryProductionSlotsInfoNetwork DeserializeLength(Stream stream, int length) {
      RequestMilitaryProductionSlotsInfoNetwork instance = new RequestMilitaryProductionSlotsInfoNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    } // DeserializeLength

    public static RequestMilitaryProductionSlotsInfoNetwork Deserialize(byte[] buffer) {
      RequestMilitaryProductionSlotsInfoNetwork instance = new RequestMilitaryProductionSlotsInfoNetwork();
      using (MemoryStream ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    } // Deserialize

    public static RequestMilitaryProductionSlotsInfoNetwork Deserialize(byte[] buffer, RequestMilitaryProductionSlotsInfoNetwork instance) {
      using (MemoryStream ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    } // Deserialize

    /// <summary>
    /// Reads until end of stream; every byte other than 8 is treated as the start of an unknown
    /// key.
    /// </summary>
    public static RequestMilitaryProductionSlotsInfoNetwork Deserialize(Stream stream, RequestMilitaryProductionSlotsInfoNetwork instance) {
      while (true) {
        int tag = stream.ReadByte();
        if (tag == -1)
          break;
        switch (tag) {
          case 8:
            // The cast from the 64-bit varint keeps only the low 32 bits of an out-of-range value,
            // so 4294967297 becomes 1.
            instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            // Keys for higher field numbers can span several bytes and are decoded here before
            // being checked and skipped.
            SilentOrbit.ProtocolBuffers.Key key = ProtocolParser.ReadKey((byte)tag, stream);
            // Field number 0 is never valid in protocol buffers, so it signals a corrupt or
            // misaligned stream.
            if (key.Field == 0)
              throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");

            ProtocolParser.SkipKey(stream, key);
            continue;
        } // switch
      } // while

      return instance;
    } // Deserialize

    public static RequestMilitaryProductionSlotsInfoNetwork DeserializeLengthDelimited(Stream stream, RequestMilitaryProductionSlotsInfoNetwork instance) {
      // The limit is absolute: for example, a prefix of 2 read ending at position 5 means the
      // message occupies positions 5 and 6 and ends at 7.
      long length = (long)ProtocolParser.ReadUInt32(stream);
      long limit = stream.Position + length;
      while (true) {
        // Arriving exactly at the limit ends parsing; having passed it means the last field
        // overran the declared size.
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

    public static RequestMilitaryProductionSlotsInfoNetwork DeserializeLength(Stream stream, int length, RequestMilitaryProductionSlotsInfoNetwork instance) {
      // The caller supplies the size; otherwise this mirrors the length-delimited loop.
      long limit = stream.Position + length;
      while (true) {
        if (stream.Position >= limit)
          if (stream.Position == limit)
            break;
          else
            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");

        int tag = stream.ReadByte();
        // Running dry before the limit throws, since the declared length was not delivered.
        if (tag == -1)
          throw new System.IO.EndOfStreamException();

        switch (tag) {
          case 8:
            instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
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
    /// AreaId is written even when 0, giving the two bytes 08 00.
    /// </summary>
    public static void Serialize(Stream stream, RequestMilitaryProductionSlotsInfoNetwork instance) {
      {
        var __stream55 = ProtocolParser.Stack.Pop();
        stream.WriteByte(8);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
        ProtocolParser.Stack.Push(__stream55);
      }
    } // Serialize

    public static byte[] SerializeToBytes(RequestMilitaryProductionSlotsInfoNetwork instance) {
      using (var stream = new MemoryStream()) {
        Serialize(stream, instance);
        // ToArray copies only the written bytes, so the result is exactly the encoded message.
        return stream.ToArray();
      }
    } // SerializeToBytes

    /// <summary>
    /// Example: AreaId 300 encodes as 08 AC 02, three bytes, so the output is 03 08 AC 02.
    /// </summary>
    public static void SerializeLengthDelimited(Stream stream, RequestMilitaryProductionSlotsInfoNetwork instance) {
      var data = SerializeToBytes(instance);

      ProtocolParser.WriteUInt32(stream, (uint)data.Length);
      stream.Write(data, 0, data.Length);
    } // SerializeLengthDelimited

    #endregion

  } // end class RequestMilitaryProductionSlotsInfoNetwork
}
