/*
 * Holds the reply to a single alliance ranking lookup and converts it to and from protocol buffer
 * bytes. All the static Deserialize overloads lead into three readers that differ only in where a
 * message ends: at the end of the stream, at a varint length prefix, or at a length the caller
 * gives. Each reader switches on one-byte keys, merges nested messages into any existing
 * instances, appends to EntityUpdates and skips unknown fields. Serialize writes fields in
 * ascending field-number order, borrowing a scratch MemoryStream from ProtocolParser.Stack to
 * measure each nested message and pushing it back at the end.
 */
using System.Collections.Generic;

namespace Gen.Com.Elroria.Warlands.Protocol.Response.Ranking
{
#region Messages
  /// <summary>
  /// The response of the 'Get AllianceRank' request
  /// </summary>
  [global::System.Serializable]
  public class ResponseGetSingleAllianceRankNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
  {

    /// <summary>
    /// Leaves EntityUpdates null; each reader creates the list before parsing and Serialize skips a
    /// null list, so a freshly constructed instance can be serialized as is.
    /// </summary>
    public ResponseGetSingleAllianceRankNetwork() {}


    #region Properties

    /// <summary>
    /// Field 1, a nested message under key byte 10 (field 1 shifted left by three, plus wire type
    /// 2); left out of the output when null.
    /// </summary>
    public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }

    /// <summary>
    /// Field 2, repeated; each entry is written as its own length-delimited record under key byte
    /// 18, and reading appends entries rather than replacing the list.
    /// </summary>
    public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
    /// <summary>
    /// Field 3, a nested message under key byte 26 (3 shifted left by three is 24, plus wire type
    /// 2).
    /// </summary>
    public Gen.Com.Elroria.Warlands.Protocol.Data.Ranking.DataAllianceRankingRowNetwork Result { get; set; }

    /// <summary>
    /// Field 4, a varint under key byte 32 (4 shifted left by three, wire type 0); always written,
    /// even when zero.
    /// </summary>
    public int TargetId { get; set; }

    /// <summary>
    /// Field 5, a nested message under key byte 42.
    /// </summary>
    public Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork PointType { get; set; }

    /// <summary>
    /// Field 6, a nested message under key byte 50.
    /// </summary>
    public Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork Filter { get; set; }

    /// <summary>
    /// Field 7, a varint under key byte 56.
    /// </summary>
    public int FilterParam { get; set; }

    /// <summary>
    /// Field 8, a varint under key byte 64.
    /// </summary>
    public int EventId { get; set; }
    #endregion

    /// <summary>
    /// Fills this instance rather than a new one, so nested messages and list entries it already
    /// holds are kept and added to.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
    {
      return Deserialize(buffer, this);
    }

    #region Static Serialization
    /// <summary>
    /// Reads until the stream ends, so the stream must hold exactly one message and nothing after
    /// it.
    /// </summary>
    static public ResponseGetSingleAllianceRankNetwork Deserialize(global::System.IO.Stream stream)
    {
      ResponseGetSingleAllianceRankNetwork instance = new ResponseGetSingleAllianceRankNetwork();
      Deserialize(stream, instance);
      return instance;
    }

    /// <summary>
    /// Expects a varint byte count before the message body and stops at that count, so several
    /// messages can follow one another in one stream.
    /// </summary>
    static public ResponseGetSingleAllianceRankNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      ResponseGetSingleAllianceRankNetwork instance = new ResponseGetSingleAllianceRankNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    /// <summary>
    /// The caller supplies the body length instead of a prefix being read; the stream must report a
    /// usable Position.
    /// </summary>
    static public ResponseGetSingleAllianceRankNetwork DeserializeLength(global::System.IO.Stream stream, int length)
    {
      ResponseGetSingleAllianceRankNetwork instance = new ResponseGetSingleAllianceRankNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    /// <summary>
    /// Wraps the array in a MemoryStream so the whole array is parsed as one message.
    /// </summary>
    static public ResponseGetSingleAllianceRankNetwork Deserialize(byte[] buffer)
    {
      ResponseGetSingleAllianceRankNetwork instance = new ResponseGetSingleAllianceRankNetwork();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Same as above, but fills the caller's instance, combining with whatever it already holds.
    /// </summary>
    static public ResponseGetSingleAllianceRankNetwork Deserialize(byte[] buffer, ResponseGetSingleAllianceRankNetwork instance)
    {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

public static ResponseGetSingleAllianceRankNetwork Deserialize(global::System.IO.Stream stream, ResponseGetSingleAllianceRankNetwork instance)
    {
      // The list is created up front so case 18 can append without a null check for every entry.
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      while (true)
      {
        // The key is first read as a single byte; for field numbers up to 15 the whole varint key
        // fits in one byte, which the cases below match directly.
        int key = stream.ReadByte();
        // End of stream is the only way out of this loop, and here it is a normal end, not an
        // error.
        if (key == -1)
        {
          break;
        }
        switch (key)
        {
          case 10:
            // An existing StatusCode is updated in place, so a sub-field absent from this record
            // keeps the value it had before.
            if (instance.StatusCode == null)
              instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 26:
            if (instance.Result == null)
              instance.Result = Gen.Com.Elroria.Warlands.Protocol.Data.Ranking.DataAllianceRankingRowNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Protocol.Data.Ranking.DataAllianceRankingRowNetwork.DeserializeLengthDelimited(stream, instance.Result);
            continue;
          case 32:
            // The varint is read as 64 bits and cast down; a negative int written sign-extended
            // comes back unchanged, e.g. 0xFFFFFFFFFFFFFFFF truncates to -1.
            instance.TargetId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 42:
            if (instance.PointType == null)
              instance.PointType = Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.DeserializeLengthDelimited(stream, instance.PointType);
            continue;
          case 50:
            if (instance.Filter == null)
              instance.Filter = Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.DeserializeLengthDelimited(stream, instance.Filter);
            continue;
          case 56:
            instance.FilterParam = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 64:
            instance.EventId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            // Any other key, including multi-byte keys for field numbers above 15, is decoded
            // here, using the byte already read as the first varint byte.
            var key1 = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
            uint field = key1.Field;
            // Field number zero is never valid, so meeting it means the reader is out of step with
            // the message boundaries.
            if (field == 0)
              throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            // Unknown fields are skipped according to their wire type and not kept, so serializing
            // this instance again leaves them out.
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key1);
            continue;
        }
      }

      return instance;
    }
    
    public static ResponseGetSingleAllianceRankNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, ResponseGetSingleAllianceRankNetwork instance)
    {
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // Reads the varint length prefix and turns it into an absolute end position; e.g. a prefix
      // of 20 whose last byte leaves Position at 5 gives a limit of 25.
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (true)
      {
        // Reaching the limit exactly ends the message; being past it means a nested read consumed
        // bytes beyond this message's end, which is thrown rather than accepted.
        if (stream.Position >= limit)
        {
          if (stream.Position == limit)
          {
            break;
          }
          else
          {
            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
          }
        }
        // Unlike the unbounded reader, end of stream before the limit means the message is cut
        // short, so it throws.
        int key = stream.ReadByte();
        if (key == -1)
          throw new System.IO.EndOfStreamException();
        switch (key)
        {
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
            if (instance.Result == null)
              instance.Result = Gen.Com.Elroria.Warlands.Protocol.Data.Ranking.DataAllianceRankingRowNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Protocol.Data.Ranking.DataAllianceRankingRowNetwork.DeserializeLengthDelimited(stream, instance.Result);
            continue;
          case 32:
            instance.TargetId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 42:
            if (instance.PointType == null)
              instance.PointType = Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.DeserializeLengthDelimited(stream, instance.PointType);
            continue;
          case 50:
            if (instance.Filter == null)
              instance.Filter = Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.DeserializeLengthDelimited(stream, instance.Filter);
            continue;
          case 56:
            instance.FilterParam = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 64:
            instance.EventId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            var key1 = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
            uint field = key1.Field;
            if (field == 0)
              throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key1);
            continue;
        }
      }

      return instance;
    }
    public static ResponseGetSingleAllianceRankNetwork DeserializeLength(global::System.IO.Stream stream, int length, ResponseGetSingleAllianceRankNetwork instance)
    {
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // Same bounded loop as the length-delimited reader, but the end comes from the caller's
      // length and no prefix is read.
      long limit = stream.Position + length;
      while (true)
      {
        if (stream.Position >= limit)
    		{
          if (stream.Position == limit)
          {
            break;
          }
          else
          {
            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
          }
        }
        int key = stream.ReadByte();
        if (key == -1)
          throw new System.IO.EndOfStreamException();
        switch (key)
        {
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
              if (instance.Result == null)
                instance.Result = Gen.Com.Elroria.Warlands.Protocol.Data.Ranking.DataAllianceRankingRowNetwork.DeserializeLengthDelimited(stream);
              else
                Gen.Com.Elroria.Warlands.Protocol.Data.Ranking.DataAllianceRankingRowNetwork.DeserializeLengthDelimited(stream, instance.Result);
              continue;
            case 32:
              instance.TargetId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
              continue;
            case 42:
              if (instance.PointType == null)
                instance.PointType = Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.DeserializeLengthDelimited(stream);
              else
                Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.DeserializeLengthDelimited(stream, instance.PointType);
              continue;
            case 50:
              if (instance.Filter == null)
                instance.Filter = Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.DeserializeLengthDelimited(stream);
              else
                Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.DeserializeLengthDelimited(stream, instance.Filter);
              continue;
            case 56:
              instance.FilterParam = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
              continue;
            case 64:
              instance.EventId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
              continue;
          default:
            var key1 = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
            uint field = key1.Field;
            if (field == 0)
              throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key1);
            continue;
        }
      }

      return instance;
    }
    #endregion


    #region Serialize

    /// <summary>
    /// Returns a new array holding this instance's encoding.
    /// </summary>
    public byte[] ToBytes()
    {
      return SerializeToBytes(this);
    }

    public static void Serialize(global::System.IO.Stream stream, ResponseGetSingleAllianceRankNetwork instance)
    {
      // Borrows a scratch stream from the shared pool; the same one is reused for every nested
      // field and pushed back once all fields are written.
      var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      if (instance.StatusCode != null)
      {
        stream.WriteByte(10);
        // Clearing the scratch stream before each nested message makes its Length equal that
        // message's byte count, which becomes the length prefix.
        msField.SetLength(0);
        Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
        uint key = (uint)msField.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, key);
        // GetBuffer exposes the underlying array, which can be longer than the data written, so
        // only the first key bytes are copied.
        stream.Write(msField.GetBuffer(), 0, (int)key);
      }

      if (instance.EntityUpdates != null)
      {
        // Each list entry becomes its own key, length and body; an empty list writes nothing at
        // all.
        foreach (var i18 in instance.EntityUpdates)
        {
        stream.WriteByte(18);
        msField.SetLength(0);
        Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, i18);
        uint key = (uint)msField.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, key);
        stream.Write(msField.GetBuffer(), 0, (int)key);
        
        }
      }

      if (instance.Result != null)
      {
        stream.WriteByte(26);
        msField.SetLength(0);
        Gen.Com.Elroria.Warlands.Protocol.Data.Ranking.DataAllianceRankingRowNetwork.Serialize(msField, instance.Result);
        uint key = (uint)msField.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, key);
        stream.Write(msField.GetBuffer(), 0, (int)key);
      }

      // Scalar fields are written without a check, so a zero TargetId still costs two bytes: key
      // 32 and varint 0.
      stream.WriteByte(32);
      // The cast to ulong sign-extends negative ints, so they take ten varint bytes; the (int)
      // cast on read restores them.
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.TargetId);

      if (instance.PointType != null)
      {
        stream.WriteByte(42);
        msField.SetLength(0);
        Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.Serialize(msField, instance.PointType);
        uint key = (uint)msField.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, key);
        stream.Write(msField.GetBuffer(), 0, (int)key);
      }

      if (instance.Filter != null)
      {
        stream.WriteByte(50);
        msField.SetLength(0);
        Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.Serialize(msField, instance.Filter);
        uint key = (uint)msField.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, key);
        stream.Write(msField.GetBuffer(), 0, (int)key);
      }

      stream.WriteByte(56);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.FilterParam);
      stream.WriteByte(64);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.EventId);
      // Returns the scratch stream to the pool so the next Serialize call can reuse it.
      SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
    }


    static public byte[] SerializeToBytes(ResponseGetSingleAllianceRankNetwork instance)
    {
      using (var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        // ToArray copies only the bytes written, giving an array of exactly the encoded length.
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(global::System.IO.Stream stream, ResponseGetSingleAllianceRankNetwork instance)
    {
      // The whole message is serialized first because its byte count must be known before the
      // prefix can be written.
      byte[] buffer = SerializeToBytes(instance);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
    #endregion
  }
#endregion

}
