/*
 * Converts a response message between objects and protocol-buffer wire bytes. The message holds a
 * status code, a list of entity updates, a production type and two integer level ids. Every
 * Deserialize overload either creates an instance or fills a given one, then runs one of three
 * read loops that differ only in where they stop: at stream end, at a varint length prefix, or at
 * a length the caller passes. Serialize writes the fields in tag order, staging nested messages in
 * a pooled buffer so their length can be written first. SerializeToBytes, SerializeLengthDelimited
 * and ToBytes all go through Serialize.
 */
#pragma warning disable 1591

#region Designer generated code

using scg = global::System.Collections.Generic;
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Upgrade {
  #region Messages
  [global::System.Serializable]
  public class ResponseFinishMilitaryUpgradeNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
    /// <summary>
    /// Fills this same object rather than a new one, so values already set stay unless the bytes
    /// overwrite them, and entity updates are appended to the existing list.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }

    public static ResponseFinishMilitaryUpgradeNetwork Deserialize(global::System.IO.Stream stream) {
      var instance = new ResponseFinishMilitaryUpgradeNetwork();
      ResponseFinishMilitaryUpgradeNetwork.Deserialize(stream, instance);
      return instance;
    }

    public static ResponseFinishMilitaryUpgradeNetwork DeserializeLengthDelimited(global::System.IO.Stream stream) {
      var instance = new ResponseFinishMilitaryUpgradeNetwork();
      ResponseFinishMilitaryUpgradeNetwork.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static ResponseFinishMilitaryUpgradeNetwork DeserializeLength(global::System.IO.Stream stream, int length) {
      var instance = new ResponseFinishMilitaryUpgradeNetwork();
      ResponseFinishMilitaryUpgradeNetwork.DeserializeLength(stream, length, instance);
      return instance;
    }

    public static ResponseFinishMilitaryUpgradeNetwork Deserialize(byte[] buffer) {
      var instance = new ResponseFinishMilitaryUpgradeNetwork();
      // The buffer must hold exactly one message with no length prefix, because the stream-end
      // loop reads every byte up to the end.
      using (var ms = new global::System.IO.MemoryStream(buffer))
        ResponseFinishMilitaryUpgradeNetwork.Deserialize(ms, instance);
      return instance;
    }

    public static ResponseFinishMilitaryUpgradeNetwork Deserialize(byte[] buffer, ResponseFinishMilitaryUpgradeNetwork instance)
    {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        ResponseFinishMilitaryUpgradeNetwork.Deserialize(ms, instance);
      return instance;
    }

    public static ResponseFinishMilitaryUpgradeNetwork Deserialize(global::System.IO.Stream stream, ResponseFinishMilitaryUpgradeNetwork instance)
    {
      // The list is created up front so field 2 can always Add to it; an instance passed in with a
      // list already keeps its items and gets new ones appended.
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new scg::List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      while (true)
      {
        // Every key this message knows fits in one byte, so the byte is compared directly with the
        // full key: 10 is field 1 with wire type 2 (1<<3|2), 18 is field 2 and 26 is field 3,
        // while 32 and 40 are fields 4 and 5 as varints (4<<3|0). Reaching end of stream between
        // fields is the normal exit.
        int i=stream.ReadByte();
        if (i==-1)
          break;
        switch (i) {
          case 10:
            // A repeated field 1 merges into the status already held instead of replacing it, as
            // protocol buffers specify for embedded messages.
            if (instance.StatusCode == null)
              instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 26:
            if (instance.Type == null)
              instance.Type = Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
            continue;
          case 32:
            // The varint is read as 64 bits and cast to int, keeping the low 32 bits. A negative
            // id that Serialize wrote in its sign-extended 64-bit form comes back unchanged: -1
            // travels as ten bytes and is read back as -1.
            instance.OldXmlLevelId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 40:
            instance.NewXmlLevelId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            // Any other byte starts a key not handled above, including multi-byte keys for field
            // numbers of 16 or more. ReadKey finishes decoding the key from that first byte and
            // SkipKey discards its value, so unknown fields are passed over. Field 0 is never
            // valid, so reading stops with an exception.
            var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)i, stream);
            if (key.Field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      return instance;
    }

    public static ResponseFinishMilitaryUpgradeNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, ResponseFinishMilitaryUpgradeNetwork instance)
    {
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new scg::List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // The stream must report Position. The prefix is read first, so limit is the offset just
      // past the body: a prefix of 5 read at offset 0 leaves Position at 1 and gives a limit of 6.
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (true) {
        if (stream.Position >= limit)
        {
          // Landing exactly on the limit ends the message; going beyond it means some field's
          // length claimed bytes past the message body.
          if (stream.Position==limit)
            break;
          else
            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        int i=stream.ReadByte();
        // Unlike the stream-end loop, running out of bytes here is an error, because the limit
        // promised more.
        if (i==-1)
          throw new global::System.IO.EndOfStreamException();
        switch (i) {
          case 10:
            if (instance.StatusCode == null)
              instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 26:
            if (instance.Type == null)
              instance.Type = Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
            continue;
          case 32:
            instance.OldXmlLevelId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 40:
            instance.NewXmlLevelId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)i, stream);
            if (key.Field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      return instance;
    }

    public static ResponseFinishMilitaryUpgradeNetwork DeserializeLength(global::System.IO.Stream stream, int length, ResponseFinishMilitaryUpgradeNetwork instance)
    {
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new scg::List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // Works like the length-delimited loop, except the caller supplies the body length, so no
      // prefix is read from the stream.
      long limit = stream.Position + length;
      while (true) {
        if (stream.Position >= limit)
        {
          if (stream.Position==limit)
            break;
          else
            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        int i=stream.ReadByte();
        if (i==-1)
          throw new global::System.IO.EndOfStreamException();
        switch (i) {
          case 10:
            if (instance.StatusCode == null)
              instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 26:
            if (instance.Type == null)
              instance.Type = Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
            continue;
          case 32:
            instance.OldXmlLevelId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 40:
            instance.NewXmlLevelId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)i, stream);
            if (key.Field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      return instance;
    }
    
    public byte[] ToBytes() {
      return SerializeToBytes(this);
    }

    public static void Serialize(global::System.IO.Stream stream, ResponseFinishMilitaryUpgradeNetwork instance)
    {
      // A nested message has to be written after its byte length, which is unknown until it is
      // serialized. Each one is therefore first written into this pooled MemoryStream and then
      // copied out, and the buffer goes back to the pool at the end.
      var ms = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      if (instance.StatusCode != null)
      {
        stream.WriteByte(10);
        // Clears the previous field's bytes so that the length measured below covers only this
        // field.
        ms.SetLength(0);
        Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(ms, instance.StatusCode);
        uint pbytes = (uint)ms.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, pbytes);
        // GetBuffer returns the whole backing array, which can be longer than the data, so only
        // pbytes bytes are copied.
        stream.Write(ms.GetBuffer(), 0, (int)pbytes);
      }
      if (instance.EntityUpdates != null)
      {
        // Each entry is written as its own tagged, length-prefixed record, and the reader rebuilds
        // the list in the same order. A null list writes nothing.
        foreach (var i in instance.EntityUpdates)
        {
          stream.WriteByte(18);
          ms.SetLength(0);
          Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(ms, i);
          uint pbytes = (uint)ms.Length;
          global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, pbytes);
          stream.Write(ms.GetBuffer(), 0, (int)pbytes);
        }
      }
      if (instance.Type != null)
      {
        stream.WriteByte(26);
        ms.SetLength(0);
        Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.Serialize(ms, instance.Type);
        uint pbytes = (uint)ms.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, pbytes);
        stream.Write(ms.GetBuffer(), 0, (int)pbytes);
      }
      // Fields 4 and 5 are written on every call, even when they are zero, unlike the nullable
      // fields above.
      stream.WriteByte(32);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.OldXmlLevelId);
      stream.WriteByte(40);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.NewXmlLevelId);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
    }

    public static byte[] SerializeToBytes(ResponseFinishMilitaryUpgradeNetwork instance)
    {
      using(var ms = new global::System.IO.MemoryStream())
      {
        ResponseFinishMilitaryUpgradeNetwork.Serialize(ms, instance);
        // ToArray copies just the written bytes, so the result has no spare capacity.
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(global::System.IO.Stream stream, ResponseFinishMilitaryUpgradeNetwork instance)
    {
      // The whole message is serialized first because its length prefix has to come before it.
      byte[] data = SerializeToBytes(instance);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
      stream.Write(data, 0, data.Length);
    }

    /// <summary>
    /// Null means field 1 is not written. After reading, it stays null if the bytes had no field 1.
    /// </summary>
    public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }

    public scg::List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }

    public Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork Type { get; set; }

    public int OldXmlLevelId { get; set; }

    public int NewXmlLevelId { get; set; }
  }
  
  #endregion
  
}

#endregion Designer generated code
