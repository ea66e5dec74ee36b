/*
 * Maps a ranking response message to and from the protocol buffers wire format using the
 * SilentOrbit ProtocolBuffers parser. The ten properties match field numbers 1 through 10. Nested
 * messages are read and written by their own types' static methods, while the ints and the string
 * are handled here. Each read entry point ends in one of three loops, which stop at the end of the
 * stream, at a varint length prefix, or at a length the caller gives; all three share the same key
 * switch and merge into an instance. Serialize writes fields in ascending number order, borrowing
 * a scratch MemoryStream from the parser's shared stack to size each nested message.
 */
namespace Gen.Com.Elroria.Warlands.Protocol.Response.Ranking
{
  /// <summary>
  /// Serializable for .NET serialization; IProtoBuf is the library interface, and ToObject and
  /// ToBytes below offer byte-array entry points.
  /// </summary>
  [global::System.Serializable]
  public class ResponseGetPlayerRankingNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
  {
    /// <summary>
    /// Field 1. Null means absent: Serialize skips it, and decoding creates it only when key 10
    /// appears.
    /// </summary>
    public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
    /// <summary>
    /// Field 2, repeated. Every read path creates this list if it is null before decoding.
    /// </summary>
    public System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
    /// <summary>
    /// Field 3, repeated ranking rows, handled the same way as EntityUpdates.
    /// </summary>
    public System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.Ranking.DataPlayerRankingRowNetwork> Result { get; set; }
    /// <summary>
    /// Field 4, a varint. Unlike the nullable fields, it is written on every serialize, even when
    /// zero.
    /// </summary>
    public int Index { get; set; }
    public string TargetName { get; set; }
    public Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork PointType { get; set; }
    public Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork Filter { get; set; }
    public int FilterParam { get; set; }
    public int EventId { get; set; }
    public int XmlKingdomId { get; set; }
    /// <summary>
    /// Decodes into this same object rather than a new one. Existing nested messages are merged
    /// into, and both lists keep their old items with new ones appended.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    /// <summary>
    /// Creates a fresh instance and reads until the stream reports end, so the stream must hold
    /// exactly one message and nothing after it.
    /// </summary>
    public static Gen.Com.Elroria.Warlands.Protocol.Response.Ranking.ResponseGetPlayerRankingNetwork Deserialize(global::System.IO.Stream stream)
    {
      var instance = new Gen.Com.Elroria.Warlands.Protocol.Response.Ranking.ResponseGetPlayerRankingNetwork();
      Deserialize(stream, instance);
      return instance;
    }

    /// <summary>
    /// Expects a varint byte count before the message, as written by SerializeLengthDelimited. It
    /// stops after that many bytes, leaving the stream positioned at whatever follows.
    /// </summary>
    public static Gen.Com.Elroria.Warlands.Protocol.Response.Ranking.ResponseGetPlayerRankingNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      var instance = new Gen.Com.Elroria.Warlands.Protocol.Response.Ranking.ResponseGetPlayerRankingNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    /// <summary>
    /// For callers that already know the message size; no prefix is read from the stream.
    /// </summary>
    public static Gen.Com.Elroria.Warlands.Protocol.Response.Ranking.ResponseGetPlayerRankingNetwork DeserializeLength(global::System.IO.Stream stream, int length)
    {
      var instance = new Gen.Com.Elroria.Warlands.Protocol.Response.Ranking.ResponseGetPlayerRankingNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    /// <summary>
    /// Wraps the array in a MemoryStream, so the whole array is read as one message; the stream is
    /// disposed once decoding returns.
    /// </summary>
    public static Gen.Com.Elroria.Warlands.Protocol.Response.Ranking.ResponseGetPlayerRankingNetwork Deserialize(byte[] buffer)
    {
      var instance = new Gen.Com.Elroria.Warlands.Protocol.Response.Ranking.ResponseGetPlayerRankingNetwork();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Same as the array overload above, but merges into the given instance instead of a new one.
    /// </summary>
    public static Gen.Com.Elroria.Warlands.Protocol.Response.Ranking.ResponseGetPlayerRankingNetwork Deserialize(byte[] buffer, Gen.Com.Elroria.Warlands.Protocol.Response.Ranking.ResponseGetPlayerRankingNetwork instance)
    {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static Gen.Com.Elroria.Warlands.Protocol.Response.Ranking.ResponseGetPlayerRankingNetwork Deserialize(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Protocol.Response.Ranking.ResponseGetPlayerRankingNetwork instance)
    {
      // Lists are created only when missing and are never cleared, so decoding into a reused
      // instance appends repeated fields to what was there.
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      if(instance.Result == null)
        instance.Result = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.Ranking.DataPlayerRankingRowNetwork>();
      while (true)
      {
        // The key is first read as one byte because all ten known keys fit in a single byte, which
        // lets the switch match them directly. Here -1 is the normal end of a message that fills
        // the stream.
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        switch (keyByte)
        {
          // Key 10 is field 1 with wire type 2 (1 << 3 | 2), a length-delimited nested message. An
          // existing StatusCode is merged into rather than replaced, following protobuf's rule for
          // a message field that appears more than once.
          case 10:
            if(instance.StatusCode == null)
              instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          // Key 18 is field 2 with wire type 2. Each occurrence adds one element, which is how
          // repeated message fields appear on the wire.
          case 18:
            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          // Key 26 is field 3, handled the same way: one ranking row per occurrence.
          case 26:
            instance.Result.Add(Gen.Com.Elroria.Warlands.Protocol.Data.Ranking.DataPlayerRankingRowNetwork.DeserializeLengthDelimited(stream));
            continue;
          // Key 32 is field 4 with wire type 0 (varint). The unchecked cast keeps the low 32 bits,
          // so -1, written as the ten-byte varint for 0xFFFFFFFFFFFFFFFF, comes back as -1.
          case 32:
            instance.Index = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          // Key 42 is field 5 with wire type 2: a length followed by UTF-8 bytes. A later
          // occurrence overwrites the earlier string.
          case 42:
            instance.TargetName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          // Key 50 is field 6; it uses the same merge-or-create handling as field 1.
          case 50:
            if(instance.PointType == null)
              instance.PointType = Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.DeserializeLengthDelimited(stream, instance.PointType);
            continue;
          // Key 58 is field 7, also merged into an existing Filter when one is present.
          case 58:
            if(instance.Filter == null)
              instance.Filter = Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.DeserializeLengthDelimited(stream, instance.Filter);
            continue;
          // Keys 64, 72 and 80 are fields 8, 9 and 10 as varints, truncated to int like field 4.
          case 64:
            instance.FilterParam = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 72:
            instance.EventId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 80:
            instance.XmlKingdomId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          // Any other byte is an unknown key or the first byte of a multi-byte key. ReadKey
          // decodes the rest of the varint key from that byte, and SkipKey passes over the value
          // according to its wire type, so fields this type doesn't know are ignored rather than
          // rejected. Field number 0 is never valid in protobuf, so it means the reader is
          // misaligned.
          default:
            var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field = key.Field;
            if(field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      
      return instance;
    }

    /// <summary>
    /// Merging form of the prefixed read; all three bounded and unbounded loops share the same case
    /// handling.
    /// </summary>
    public static Gen.Com.Elroria.Warlands.Protocol.Response.Ranking.ResponseGetPlayerRankingNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Protocol.Response.Ranking.ResponseGetPlayerRankingNetwork instance)
    {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      if(instance.Result == null)
        instance.Result = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.Ranking.DataPlayerRankingRowNetwork>();
      // The prefix counts bytes from the position just after it, so the absolute end is found by
      // adding Position. For example, a stream at 0 whose prefix byte is 20 is at position 1 after
      // reading it, giving an end of 21. This needs a stream whose Position can be read.
      long length = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      length += stream.Position;
      while (stream.Position < length)
      {
        int keyByte = stream.ReadByte();
        // Unlike the unbounded loop, running out of data here means the declared length promised
        // bytes that do not exist, so it is an error.
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch (keyByte)
        {
          case 10:
            if(instance.StatusCode == null)
              instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 26:
            instance.Result.Add(Gen.Com.Elroria.Warlands.Protocol.Data.Ranking.DataPlayerRankingRowNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 32:
            instance.Index = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 42:
            instance.TargetName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          case 50:
            if(instance.PointType == null)
              instance.PointType = Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.DeserializeLengthDelimited(stream, instance.PointType);
            continue;
          case 58:
            if(instance.Filter == null)
              instance.Filter = Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.DeserializeLengthDelimited(stream, instance.Filter);
            continue;
          case 64:
            instance.FilterParam = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 72:
            instance.EventId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 80:
            instance.XmlKingdomId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field = key.Field;
            if(field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      // A field whose value runs past the end leaves the loop beyond the limit. For example, a
      // nested message whose own length carries the position from 19 to 24 when the end is 21.
      // This check turns that case into an exception instead of quietly returning.
      if(stream.Position != length)
        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
      
      return instance;
    }

    /// <summary>
    /// The same bounded loop as the prefixed read, but the byte count comes from the caller.
    /// </summary>
    public static Gen.Com.Elroria.Warlands.Protocol.Response.Ranking.ResponseGetPlayerRankingNetwork DeserializeLength(global::System.IO.Stream stream, int length, Gen.Com.Elroria.Warlands.Protocol.Response.Ranking.ResponseGetPlayerRankingNetwork instance)
    {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      if(instance.Result == null)
        instance.Result = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.Ranking.DataPlayerRankingRowNetwork>();
      // The limit is an absolute position. A length of 0 reads nothing and returns the instance
      // with only its lists ensured.
      long limit = stream.Position + length;
      while (stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch (keyByte)
        {
          case 10:
            if(instance.StatusCode == null)
              instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 26:
            instance.Result.Add(Gen.Com.Elroria.Warlands.Protocol.Data.Ranking.DataPlayerRankingRowNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 32:
            instance.Index = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 42:
            instance.TargetName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          case 50:
            if(instance.PointType == null)
              instance.PointType = Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.DeserializeLengthDelimited(stream, instance.PointType);
            continue;
          case 58:
            if(instance.Filter == null)
              instance.Filter = Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.DeserializeLengthDelimited(stream, instance.Filter);
            continue;
          case 64:
            instance.FilterParam = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 72:
            instance.EventId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 80:
            instance.XmlKingdomId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field = key.Field;
            if(field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      // The same overshoot check as in the prefixed read.
      if(stream.Position != limit)
        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
      
      return instance;
    }

    /// <summary>
    /// Each call returns a new array built by SerializeToBytes.
    /// </summary>
    public byte[] ToBytes()
    {
      return SerializeToBytes(this);
    }

    public static void Serialize(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Protocol.Response.Ranking.ResponseGetPlayerRankingNetwork instance)
    {
      // The scratch stream is taken from the parser's shared Stack and pushed back at the end, so
      // it must not be kept or used after this method returns.
      var msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      if(instance.StatusCode != null)
      {
        stream.WriteByte(10);
        // The scratch stream is reset before each nested message so that its Length is just that
        // message's size. That size must be known before the length prefix can be written.
        msField.SetLength(0);
        Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
        uint length = (uint)msField.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
        // GetBuffer exposes the underlying array, which may be longer than the data, so only the
        // first length bytes are copied.
        stream.Write(msField.GetBuffer(), 0, (int)length);
      }
      // A null list writes nothing, and so does an empty one; both read back as an empty list.
      if(instance.EntityUpdates != null)
      {
        foreach(var i45Element in instance.EntityUpdates)
        {
          stream.WriteByte(18);
          msField.SetLength(0);
          Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, i45Element);
          uint length = (uint)msField.Length;
          global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      if(instance.Result != null)
      {
        foreach(var i26Element in instance.Result)
        {
          stream.WriteByte(26);
          msField.SetLength(0);
          Gen.Com.Elroria.Warlands.Protocol.Data.Ranking.DataPlayerRankingRowNetwork.Serialize(msField, i26Element);
          uint length = (uint)msField.Length;
          global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      // Int fields are written on every call, even when zero. A negative value is sign-extended by
      // the cast to ulong and takes ten varint bytes.
      stream.WriteByte(32);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Index);
      // A null name writes no field, so it stays null after decoding. An empty name writes key 42
      // with a zero length and reads back as an empty string.
      if(instance.TargetName != null)
      {
        stream.WriteByte(42);
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.TargetName));
      }
      // Field 6 is written only when present, using the scratch stream to size it first.
      if(instance.PointType != null)
      {
        stream.WriteByte(50);
        msField.SetLength(0);
        Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.Serialize(msField, instance.PointType);
        uint length = (uint)msField.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
        stream.Write(msField.GetBuffer(), 0, (int)length);
      }
      if(instance.Filter != null)
      {
        stream.WriteByte(58);
        msField.SetLength(0);
        Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.Serialize(msField, instance.Filter);
        uint length = (uint)msField.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
        stream.Write(msField.GetBuffer(), 0, (int)length);
      }
      // Fields 8 to 10 are always written as well, which keeps the output in ascending field
      // order.
      stream.WriteByte(64);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.FilterParam);
      stream.WriteByte(72);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.EventId);
      stream.WriteByte(80);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.XmlKingdomId);
      // Returns the borrowed scratch stream to the shared stack for the next Serialize call.
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
    }

    /// <summary>
    /// MemoryStream grows as needed, and ToArray copies out exactly the written bytes.
    /// </summary>
    public static byte[] SerializeToBytes(Gen.Com.Elroria.Warlands.Protocol.Response.Ranking.ResponseGetPlayerRankingNetwork instance)
    {
      using (var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    /// <summary>
    /// Serializes into a separate array first, because the varint prefix needs the total size
    /// before any body byte is written. The output is the form DeserializeLengthDelimited reads.
    /// </summary>
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Protocol.Response.Ranking.ResponseGetPlayerRankingNetwork instance)
    {
      var data = SerializeToBytes(instance);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
      stream.Write(data, 0, data.Length);
    }
  }

}
