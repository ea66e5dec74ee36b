/*
 * Reads and writes one protocol-buffer message that carries a status code, a repeated list of
 * entity updates, an offer id and a remaining-time integer, using the SilentOrbit wire helpers.
 * Three decode loops share one field switch. The first stops at end of stream, the second at a
 * bound taken from a varint prefix, and the third at a bound supplied by the caller; the other
 * decode overloads only set up a stream or an instance and call one of them. Decoding merges into
 * the instance it is given. Encoding pools a scratch stream to size nested messages before writing
 * them.
 */
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer
{
  /// <summary>
  /// Field numbers 1 to 4 map to StatusCode, EntityUpdates, OfferId and RemainingTime. The two
  /// integer fields are plain varints, so only fields 1 and 2 involve nested messages.
  /// </summary>
  [global::System.Serializable]
  public class ResponsePrivateOfferRemainingTimeNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
  {
    public ResponsePrivateOfferRemainingTimeNetwork()
    {
    }

    public global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }

    /// <summary>
    /// Repeated field 2. It is non-null after any decode, and decoding adds to whatever entries it
    /// already held.
    /// </summary>
    public global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }

    /// <summary>
    /// Field 3. Serialize always writes it, so a zero still appears on the wire.
    /// </summary>
    public int OfferId { get; set; }

    /// <summary>
    /// Field 4, a varint that Serialize always writes, including when it is zero.
    /// </summary>
    public int RemainingTime { get; set; }

    public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
    {
      // Fills this object from the buffer and returns it. Fields missing from the buffer keep
      // their current values.
      return global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferRemainingTimeNetwork.Deserialize(buffer, this);
    }

    /// <summary>
    /// Consumes the stream to its end, so any bytes after this message would be read as more of its
    /// fields.
    /// </summary>
    public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferRemainingTimeNetwork Deserialize(global::System.IO.Stream stream)
    {
      global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferRemainingTimeNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferRemainingTimeNetwork();
      global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferRemainingTimeNetwork.Deserialize(stream, instance);
      return instance;
    }

    /// <summary>
    /// Reads a varint byte count, then exactly that many body bytes.
    /// </summary>
    public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferRemainingTimeNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferRemainingTimeNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferRemainingTimeNetwork();
      global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferRemainingTimeNetwork.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    /// <summary>
    /// Decodes exactly length bytes from the current position, without reading any prefix.
    /// </summary>
    public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferRemainingTimeNetwork DeserializeLength(global::System.IO.Stream stream, int length)
    {
      global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferRemainingTimeNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferRemainingTimeNetwork();
      global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferRemainingTimeNetwork.DeserializeLength(stream, length, instance);
      return instance;
    }

    public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferRemainingTimeNetwork Deserialize(byte[] buffer)
    {
      global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferRemainingTimeNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferRemainingTimeNetwork();
      using (global::System.IO.MemoryStream memoryStream = new global::System.IO.MemoryStream(buffer))
        global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferRemainingTimeNetwork.Deserialize((global::System.IO.Stream) memoryStream, instance);
      return instance;
    }

    public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferRemainingTimeNetwork Deserialize(
      byte[] buffer,
      global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferRemainingTimeNetwork instance)
    {
      // The temporary MemoryStream is disposed after decoding, and the given instance is returned.
      using (global::System.IO.MemoryStream memoryStream = new global::System.IO.MemoryStream(buffer))
        global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferRemainingTimeNetwork.Deserialize((global::System.IO.Stream) memoryStream, instance);
      return instance;
    }

    public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferRemainingTimeNetwork Deserialize(
      global::System.IO.Stream stream,
      global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferRemainingTimeNetwork instance)
    {
      // The list is made ready before any field is read, so repeated field 2 can always be
      // appended to.
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      while (true)
      {
        // ReadByte returns -1 only at end of stream, which ends the message normally. Any other
        // value is a key byte.
        int num1 = stream.ReadByte();
        if (num1 != -1)
        {
          switch (num1)
          {
            // 10 is (1 << 3) | 2: field 1, length-delimited.
            case 10:
              // A second StatusCode occurrence is merged into the first one instead of replacing
              // it.
              if (instance.StatusCode == null)
              {
                instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                continue;
              }
              global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
              continue;
            // 18 is field 2, length-delimited. Every occurrence becomes a new list entry.
            case 18:
              instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
              continue;
            case 24:
              // 24 is field 3 as a varint. Truncating the 64-bit read to int recovers negatives
              // that Serialize wrote sign-extended.
              instance.OfferId = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
              continue;
            // 32 is (4 << 3) | 0: field 4 as a varint. For example, 300 arrives as the two bytes
            // 0xAC 0x02 and reads back as 300.
            case 32:
              instance.RemainingTime = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
              continue;
            default:
              // Unrecognized keys, including keys that take more than one byte, are decoded in
              // full and their values skipped. This lets newer senders add fields without breaking
              // this reader.
              global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte) num1, stream);
              if (key.Field != 0U)
              {
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                continue;
              }
              // A key with field number 0 cannot occur in valid protobuf data, so decoding stops
              // with an exception.
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
          }
        }
        else
          break;
      }
      return instance;
    }

    public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferRemainingTimeNetwork DeserializeLengthDelimited(
      global::System.IO.Stream stream,
      global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferRemainingTimeNetwork instance)
    {
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // The prefix is read first, so the bound is measured from the first body byte. The stream
      // has to support Position.
      long num = (long) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream) + stream.Position;
      while (true)
      {
        // An exact match with the bound ends the message. Overshooting it means a nested length
        // disagreed with this one.
        if (stream.Position >= num)
        {
          if (stream.Position == num)
            break;
          throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        int num1 = stream.ReadByte();
        switch (num1)
        {
          // Reaching end of stream inside a bounded message means the data was cut short.
          case -1:
            throw new global::System.IO.EndOfStreamException();
          case 10:
            if (instance.StatusCode == null)
            {
              instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
              continue;
            }
            global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 24:
            instance.OfferId = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.RemainingTime = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte) num1, stream);
            if (key.Field != 0U)
            {
              global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
              continue;
            }
            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        }
      }
      return instance;
    }

    public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferRemainingTimeNetwork DeserializeLength(
      global::System.IO.Stream stream,
      int length,
      global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferRemainingTimeNetwork instance)
    {
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // The caller's length takes the place of a prefix. The loop that follows is identical to the
      // one in DeserializeLengthDelimited.
      long num = stream.Position + (long) length;
      while (true)
      {
        if (stream.Position >= num)
        {
          if (stream.Position == num)
            break;
          throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        int num1 = stream.ReadByte();
        switch (num1)
        {
          case -1:
            throw new global::System.IO.EndOfStreamException();
          case 10:
            if (instance.StatusCode == null)
            {
              instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
              continue;
            }
            global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 24:
            instance.OfferId = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.RemainingTime = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte) num1, stream);
            if (key.Field != 0U)
            {
              global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
              continue;
            }
            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        }
      }
      return instance;
    }

    public byte[] ToBytes()
    {
      return global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferRemainingTimeNetwork.SerializeToBytes(this);
    }

    public static void Serialize(
      global::System.IO.Stream stream,
      global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferRemainingTimeNetwork instance)
    {
      // Takes a reusable MemoryStream from ProtocolParser.Stack. It is used only for nested
      // messages and is pushed back at the end.
      global::System.IO.MemoryStream memoryStream1 = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      if (instance.StatusCode != null)
      {
        stream.WriteByte((byte) 10);
        // Resets the scratch stream so that each child is measured on its own.
        memoryStream1.SetLength(0L);
        global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize((global::System.IO.Stream) memoryStream1, instance.StatusCode);
        uint length = (uint) memoryStream1.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
        // Copies only length bytes, because GetBuffer can return a backing array that is longer
        // than the data.
        stream.Write(memoryStream1.GetBuffer(), 0, (int) length);
      }
      if (instance.EntityUpdates != null)
      {
        // Writes one tag-and-length record per list entry, in list order. A null or empty list
        // emits nothing.
        foreach (global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork entityUpdate in instance.EntityUpdates)
        {
          stream.WriteByte((byte) 18);
          memoryStream1.SetLength(0L);
          global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize((global::System.IO.Stream) memoryStream1, entityUpdate);
          uint length = (uint) memoryStream1.Length;
          global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
          stream.Write(memoryStream1.GetBuffer(), 0, (int) length);
        }
      }
      // Both integer fields are written unconditionally, each as a tag byte followed by its value
      // as a varint.
      stream.WriteByte((byte) 24);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) instance.OfferId);
      stream.WriteByte((byte) 32);
      // A negative RemainingTime cast to ulong becomes a large 64-bit value that takes ten bytes.
      // Decoding truncates it back.
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) instance.RemainingTime);
      // Puts the scratch stream back so that other Serialize calls can borrow it.
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(memoryStream1);
    }

    public static byte[] SerializeToBytes(
      global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferRemainingTimeNetwork instance)
    {
      using (global::System.IO.MemoryStream memoryStream = new global::System.IO.MemoryStream())
      {
        global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferRemainingTimeNetwork.Serialize((global::System.IO.Stream) memoryStream, instance);
        // Returns a fresh array holding exactly the encoded bytes.
        return memoryStream.ToArray();
      }
    }

    public static void SerializeLengthDelimited(
      global::System.IO.Stream stream,
      global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferRemainingTimeNetwork instance)
    {
      // Encodes into a separate array first so that the exact body length can be written as the
      // prefix. This pairs with DeserializeLengthDelimited.
      byte[] buffer = global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferRemainingTimeNetwork.SerializeToBytes(instance);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint) buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }
}
