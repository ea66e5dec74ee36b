/*
 * Reads and writes one protocol-buffer message that carries a status code, a repeated list of
 * entity updates, an integer offer id and a nested action message, using the SilentOrbit wire
 * helpers. The public entry points all lead into one of three decode loops. The loops differ only
 * in where the message ends: at end of stream, after a varint length prefix, or after a length the
 * caller supplies. Decoding merges into an existing instance, so nested messages already present
 * are updated in place and entity updates are appended. Encoding writes the fields in tag order
 * and buffers each nested message in a pooled scratch stream, so that its length can be written
 * before its bytes.
 */
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer
{
  /// <summary>
  /// Field numbers 1 to 4 map to StatusCode, EntityUpdates, OfferId and PrivateOfferActionType.
  /// Each tag byte in the switches below is the field number shifted left by three, ORed with the
  /// wire type.
  /// </summary>
  [global::System.Serializable]
  public class ResponsePrivateOfferActionNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
  {
    public ResponsePrivateOfferActionNetwork()
    {
    }

    public global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }

    /// <summary>
    /// Repeated field 2. Every decode method creates this list when it is null and then appends to
    /// it, so it is non-null after any decode.
    /// </summary>
    public global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }

    /// <summary>
    /// Field 3, sent as a varint. Serialize writes it every time, even when it is zero.
    /// </summary>
    public int OfferId { get; set; }

    /// <summary>
    /// Field 4, a nested message. Serialize leaves it out of the output when it is null.
    /// </summary>
    public global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Privateoffer.DataActionNetwork PrivateOfferActionType { get; set; }

    public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
    {
      // Decodes into this same object and returns it, so values already set are merged with the
      // buffer's fields rather than cleared first.
      return global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferActionNetwork.Deserialize(buffer, this);
    }

    /// <summary>
    /// Reads until the stream reports its end, so the stream must hold this message and nothing
    /// after it.
    /// </summary>
    public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferActionNetwork Deserialize(global::System.IO.Stream stream)
    {
      global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferActionNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferActionNetwork();
      global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferActionNetwork.Deserialize(stream, instance);
      return instance;
    }

    /// <summary>
    /// Expects a varint byte count before the body, which is the layout that
    /// SerializeLengthDelimited writes.
    /// </summary>
    public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferActionNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferActionNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferActionNetwork();
      global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferActionNetwork.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    /// <summary>
    /// For callers that already know the body size when no length prefix is present in the stream.
    /// </summary>
    public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferActionNetwork DeserializeLength(global::System.IO.Stream stream, int length)
    {
      global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferActionNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferActionNetwork();
      global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferActionNetwork.DeserializeLength(stream, length, instance);
      return instance;
    }

    public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferActionNetwork Deserialize(byte[] buffer)
    {
      global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferActionNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferActionNetwork();
      using (global::System.IO.MemoryStream memoryStream = new global::System.IO.MemoryStream(buffer))
        global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferActionNetwork.Deserialize((global::System.IO.Stream) memoryStream, instance);
      return instance;
    }

    public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferActionNetwork Deserialize(
      byte[] buffer,
      global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferActionNetwork instance)
    {
      // Wraps the array in a MemoryStream, which is disposed once decoding returns; the result is
      // the same instance that was passed in.
      using (global::System.IO.MemoryStream memoryStream = new global::System.IO.MemoryStream(buffer))
        global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferActionNetwork.Deserialize((global::System.IO.Stream) memoryStream, instance);
      return instance;
    }

    public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferActionNetwork Deserialize(
      global::System.IO.Stream stream,
      global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferActionNetwork instance)
    {
      // The list is created before the loop so that case 18 can call Add directly. A reused
      // instance keeps its earlier entries.
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      while (true)
      {
        // Each pass of the loop starts at a field key. A -1 from ReadByte means a clean end, and
        // it is the only way out of the loop other than an exception.
        int num1 = stream.ReadByte();
        if (num1 != -1)
        {
          switch (num1)
          {
            // 10 is field 1 with wire type 2 (1 << 3 | 2): a length-prefixed StatusCode message.
            case 10:
              // An existing StatusCode is merged into rather than replaced, following the protobuf
              // rule that repeated occurrences of a message field combine.
              if (instance.StatusCode == null)
              {
                instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                continue;
              }
              global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
              continue;
            // 18 is field 2 with wire type 2. Each occurrence adds one new entry to the list.
            case 18:
              instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
              continue;
            case 24:
              // 24 is field 3 as a varint. The value is read as 64 bits and then truncated, which
              // undoes the sign extension done in Serialize. For example, -1 is sent as 2^64-1 and
              // casts back to -1.
              instance.OfferId = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
              continue;
            case 34:
              // 34 is field 4 with wire type 2. Like case 10, it merges into an existing action
              // object when there is one.
              if (instance.PrivateOfferActionType == null)
              {
                instance.PrivateOfferActionType = global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Privateoffer.DataActionNetwork.DeserializeLengthDelimited(stream);
                continue;
              }
              global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Privateoffer.DataActionNetwork.DeserializeLengthDelimited(stream, instance.PrivateOfferActionType);
              continue;
            default:
              // Any other byte starts the key of an unknown field, or of a key that is longer than
              // one byte. ReadKey decodes the full field number and wire type so that SkipKey can
              // step over the value.
              global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte) num1, stream);
              if (key.Field != 0U)
              {
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                continue;
              }
              // Field number 0 is never valid in protobuf, so the stream is treated as corrupt.
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
          }
        }
        else
          break;
      }
      return instance;
    }

    public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferActionNetwork DeserializeLengthDelimited(
      global::System.IO.Stream stream,
      global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferActionNetwork instance)
    {
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // The end offset is computed after the prefix has been read, so it covers only the body. For
      // example, a prefix of 5 read at position 0 takes one byte and gives an end of 6. This
      // relies on Stream.Position, which some streams do not support.
      long num = (long) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream) + stream.Position;
      while (true)
      {
        // Stopping exactly at the end is success. Landing past it means a nested read ran beyond
        // this message's declared size.
        if (stream.Position >= num)
        {
          if (stream.Position == num)
            break;
          throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        int num1 = stream.ReadByte();
        switch (num1)
        {
          // Running out of data before the declared end is an error here, unlike in the unbounded
          // Deserialize loop.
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
          case 34:
            if (instance.PrivateOfferActionType == null)
            {
              instance.PrivateOfferActionType = global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Privateoffer.DataActionNetwork.DeserializeLengthDelimited(stream);
              continue;
            }
            global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Privateoffer.DataActionNetwork.DeserializeLengthDelimited(stream, instance.PrivateOfferActionType);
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

    public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferActionNetwork DeserializeLength(
      global::System.IO.Stream stream,
      int length,
      global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferActionNetwork instance)
    {
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // Uses the same bounds checks as DeserializeLengthDelimited, but the end is the current
      // position plus the caller's length, and no prefix is read.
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
          case 34:
            if (instance.PrivateOfferActionType == null)
            {
              instance.PrivateOfferActionType = global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Privateoffer.DataActionNetwork.DeserializeLengthDelimited(stream);
              continue;
            }
            global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Privateoffer.DataActionNetwork.DeserializeLengthDelimited(stream, instance.PrivateOfferActionType);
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
      return global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferActionNetwork.SerializeToBytes(this);
    }

    public static void Serialize(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferActionNetwork instance)
    {
      // Borrows a scratch stream from the shared ProtocolParser.Stack pool and returns it at the
      // end. Nested messages are encoded into it first because their byte count has to be written
      // before their bytes.
      global::System.IO.MemoryStream memoryStream1 = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      if (instance.StatusCode != null)
      {
        stream.WriteByte((byte) 10);
        // Clears the previous child's bytes so that Length counts only the message about to be
        // written.
        memoryStream1.SetLength(0L);
        global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize((global::System.IO.Stream) memoryStream1, instance.StatusCode);
        uint length = (uint) memoryStream1.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
        // GetBuffer exposes the whole backing array, which can be larger than the data, so only
        // length bytes are copied.
        stream.Write(memoryStream1.GetBuffer(), 0, (int) length);
      }
      if (instance.EntityUpdates != null)
      {
        // Each item gets its own tag 18 and its own length prefix. An empty list writes nothing
        // for field 2.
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
      stream.WriteByte((byte) 24);
      // The int is cast to ulong, so a negative id is sign-extended and takes ten varint bytes.
      // The decode side's int cast restores it.
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) instance.OfferId);
      if (instance.PrivateOfferActionType != null)
      {
        stream.WriteByte((byte) 34);
        memoryStream1.SetLength(0L);
        global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Privateoffer.DataActionNetwork.Serialize((global::System.IO.Stream) memoryStream1, instance.PrivateOfferActionType);
        uint length = (uint) memoryStream1.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
        stream.Write(memoryStream1.GetBuffer(), 0, (int) length);
      }
      // Returns the scratch stream to the pool so that later Serialize calls can reuse it.
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(memoryStream1);
    }

    public static byte[] SerializeToBytes(global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferActionNetwork instance)
    {
      using (global::System.IO.MemoryStream memoryStream = new global::System.IO.MemoryStream())
      {
        global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferActionNetwork.Serialize((global::System.IO.Stream) memoryStream, instance);
        // ToArray copies only the bytes that were written, not the stream's spare capacity.
        return memoryStream.ToArray();
      }
    }

    public static void SerializeLengthDelimited(
      global::System.IO.Stream stream,
      global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferActionNetwork instance)
    {
      // The body is encoded in full first because its length must be known before the prefix is
      // written. DeserializeLengthDelimited reads this layout back.
      byte[] buffer = global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferActionNetwork.SerializeToBytes(instance);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint) buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }
}
