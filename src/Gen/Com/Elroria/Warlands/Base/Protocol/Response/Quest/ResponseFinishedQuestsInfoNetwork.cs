/*
 * Converts a response message between objects and protocol-buffer wire bytes; the message holds a
 * status code, a list of entity updates and a list of integer quest ids. The Deserialize overloads
 * create or receive an instance and make sure both lists exist. They then run one of three read
 * loops, which end at stream end, at a varint length prefix read from the stream, or at a length
 * the caller passes. Serialize writes fields 1 to 3 in order, using a pooled buffer for nested
 * messages, and the byte-array and length-prefixed writers wrap it.
 */
#pragma warning disable 1591

#region Designer generated code

using scg = global::System.Collections.Generic;
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Quest {
  #region Messages
  [global::System.Serializable]
  public class ResponseFinishedQuestsInfoNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
    /// <summary>
    /// Reads into this object, so both lists keep their current items and grow by whatever the
    /// bytes contain; reusing an instance therefore accumulates entries.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }

    public static ResponseFinishedQuestsInfoNetwork Deserialize(global::System.IO.Stream stream) {
      var instance = new ResponseFinishedQuestsInfoNetwork();
      ResponseFinishedQuestsInfoNetwork.Deserialize(stream, instance);
      return instance;
    }

    public static ResponseFinishedQuestsInfoNetwork DeserializeLengthDelimited(global::System.IO.Stream stream) {
      var instance = new ResponseFinishedQuestsInfoNetwork();
      ResponseFinishedQuestsInfoNetwork.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static ResponseFinishedQuestsInfoNetwork DeserializeLength(global::System.IO.Stream stream, int length) {
      var instance = new ResponseFinishedQuestsInfoNetwork();
      ResponseFinishedQuestsInfoNetwork.DeserializeLength(stream, length, instance);
      return instance;
    }

    public static ResponseFinishedQuestsInfoNetwork Deserialize(byte[] buffer) {
      var instance = new ResponseFinishedQuestsInfoNetwork();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        ResponseFinishedQuestsInfoNetwork.Deserialize(ms, instance);
      return instance;
    }

    public static ResponseFinishedQuestsInfoNetwork Deserialize(byte[] buffer, ResponseFinishedQuestsInfoNetwork instance)
    {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        ResponseFinishedQuestsInfoNetwork.Deserialize(ms, instance);
      return instance;
    }

    public static ResponseFinishedQuestsInfoNetwork Deserialize(global::System.IO.Stream stream, ResponseFinishedQuestsInfoNetwork instance)
    {
      // Both lists are made non-null before reading, so a message with no entries still yields
      // empty lists rather than null.
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new scg::List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      if (instance.FinishedQuestIds == null)
        instance.FinishedQuestIds = new scg::List<int>();
      while (true)
      {
        // The keys this message knows are single bytes: 10 and 18 are fields 1 and 2 as
        // length-delimited data (wire type 2), and 24 is field 3 as a varint (3<<3|0). End of
        // stream between fields ends the message normally.
        int i=stream.ReadByte();
        if (i==-1)
          break;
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
          case 24:
            // Each occurrence of key 24 adds one id, so duplicates are kept and the order follows
            // the bytes. The 64-bit varint is cast to int, keeping its low 32 bits. Field 3 sent
            // in packed form would arrive under key 26 and fall to the default branch.
            instance.FinishedQuestIds.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
            continue;
          default:
            // A byte that matches no case begins a key that ReadKey completes, and SkipKey then
            // steps over its value. A field number of 0 means the stream is misaligned, and the
            // read stops with an exception.
            var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)i, stream);
            if (key.Field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      return instance;
    }

    public static ResponseFinishedQuestsInfoNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, ResponseFinishedQuestsInfoNetwork instance)
    {
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new scg::List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      if (instance.FinishedQuestIds == null)
        instance.FinishedQuestIds = new scg::List<int>();
      // Requires a stream that reports Position. The limit becomes the offset right after the
      // body: a prefix of 12 read at offset 40 leaves Position at 41, so reading stops at 53.
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (true) {
        if (stream.Position >= limit)
        {
          // Stopping anywhere other than exactly at the limit means a nested length ran past the
          // body.
          if (stream.Position==limit)
            break;
          else
            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        int i=stream.ReadByte();
        // End of stream before the limit is an error here, because the prefix promised more bytes.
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
          case 24:
            instance.FinishedQuestIds.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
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

    public static ResponseFinishedQuestsInfoNetwork DeserializeLength(global::System.IO.Stream stream, int length, ResponseFinishedQuestsInfoNetwork instance)
    {
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new scg::List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      if (instance.FinishedQuestIds == null)
        instance.FinishedQuestIds = new scg::List<int>();
      // The caller gives the body length directly, so nothing is read before the loop.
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
          case 24:
            instance.FinishedQuestIds.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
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

    public static void Serialize(global::System.IO.Stream stream, ResponseFinishedQuestsInfoNetwork instance)
    {
      // Nested messages are staged in this pooled MemoryStream so their size can be written before
      // their bytes. It is pushed back to the pool once all fields have been written.
      var ms = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      if (instance.StatusCode != null)
      {
        stream.WriteByte(10);
        ms.SetLength(0);
        Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(ms, instance.StatusCode);
        uint pbytes = (uint)ms.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, pbytes);
        // Only the first pbytes bytes of GetBuffer are valid data, because the array may be
        // larger.
        stream.Write(ms.GetBuffer(), 0, (int)pbytes);
      }
      if (instance.EntityUpdates != null)
      {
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
      if (instance.FinishedQuestIds != null)
      {
        // Ids are written one tag and one varint each, not packed, which is the form the read
        // loops expect. A negative id is sign-extended to 64 bits and takes ten bytes. A null list
        // writes nothing.
        foreach (var i in instance.FinishedQuestIds)
        {
          stream.WriteByte(24);
          global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)i);
        }
      }
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
    }

    public static byte[] SerializeToBytes(ResponseFinishedQuestsInfoNetwork instance)
    {
      using(var ms = new global::System.IO.MemoryStream())
      {
        ResponseFinishedQuestsInfoNetwork.Serialize(ms, instance);
        // ToArray returns a copy sized to exactly the written bytes.
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(global::System.IO.Stream stream, ResponseFinishedQuestsInfoNetwork instance)
    {
      // Serializes to an array first so that the length prefix can be written ahead of the data.
      byte[] data = SerializeToBytes(instance);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
      stream.Write(data, 0, data.Length);
    }

    public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }

    public scg::List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }

    /// <summary>
    /// Repeated integer field 3, which is non-null after any Deserialize call.
    /// </summary>
    public scg::List<int> FinishedQuestIds { get; set; }
  }
  
  #endregion
  
}

#endregion Designer generated code
