/*
 * Converts one event-start message to and from protobuf wire format: an optional status code,
 * entity updates, an optional event description in Type, two integer counters and a list of
 * key-value parameters. The three read paths stop at end of stream, at a varint length prefix, or
 * at a caller-given length, and all decode the same six keys, merging into the instance passed in
 * and skipping other fields. Serialize writes fields in number order, sizing nested messages in a
 * scratch stream borrowed from the parser's shared stack. Instances are also decoded as entries of
 * the list in ResponseSpecialEventStartAllNetwork.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::SilentOrbit.ProtocolBuffers;
using System;
using System.Collections.Generic;
using System.IO;
namespace Gen.Com.Elroria.Warlands.Protocol.Event
{
  /// <summary>
  /// Fields 1, 2, 3 and 6 are length-delimited messages and fields 4 and 5 are varint integers;
  /// only RemainingTime and Duration have no null state.
  /// </summary>
  [global::System.Serializable]
  public class ResponseSpecialEventStartNetwork : pb::IProtoBuf
  {

    private Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork _StatusCode = null;
    public Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode
    {
      get { return _StatusCode; }
      set { _StatusCode = value; }
    }

    private List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> _EntityUpdates;
    public List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates
    {
      get { return _EntityUpdates; }
      set { _EntityUpdates = value; }
    }

    /// <summary>
    /// Null means field 3 is absent and is not written; a decoded field 3 is merged into an
    /// existing object rather than replacing it.
    /// </summary>
    private DataSpecialEventNetwork _Type = null;
    public DataSpecialEventNetwork Type
    {
      get { return _Type; }
      set { _Type = value; }
    }

    /// <summary>
    /// Defaults to 0, yet Serialize writes it even then; when field 4 appears more than once, the
    /// last value read wins.
    /// </summary>
    private int _RemainingTime = default(int);
    public int RemainingTime
    {
      get { return _RemainingTime; }
      set { _RemainingTime = value; }
    }

    private int _Duration = default(int);
    public int Duration
    {
      get { return _Duration; }
      set { _Duration = value; }
    }

    /// <summary>
    /// Null on a new instance until a Deserialize overload sets an empty list; decoded pairs are
    /// appended in stream order.
    /// </summary>
    private List<Com.Elroria.Warlands.Protocol.Data.DataSpecialEventKeyValuePairNetwork> _Params;
    public List<Com.Elroria.Warlands.Protocol.Data.DataSpecialEventKeyValuePairNetwork> Params
    {
      get { return _Params; }
      set { _Params = value; }
    }

    /// <summary>
    /// Decodes into this instance, so repeated calls append to the lists and overwrite the two
    /// integers.
    /// </summary>
    public pb::IProtoBuf ToObject(byte[] buffer)
    {
      return Deserialize(buffer,this);
    }

    public static ResponseSpecialEventStartNetwork Deserialize(Stream stream)
    {
      var instance = new ResponseSpecialEventStartNetwork();
      Deserialize(stream, instance);
      return instance;
    }

    public static ResponseSpecialEventStartNetwork DeserializeLengthDelimited(Stream stream)
    {
      var instance = new ResponseSpecialEventStartNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static ResponseSpecialEventStartNetwork DeserializeLength(Stream stream, int length)
    {
      var instance = new ResponseSpecialEventStartNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static ResponseSpecialEventStartNetwork Deserialize(byte[] buffer)
    {
      var instance = new ResponseSpecialEventStartNetwork();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static ResponseSpecialEventStartNetwork Deserialize(byte[] buffer, ResponseSpecialEventStartNetwork instance)
    {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Unbounded loop that returns when ReadByte reports end of stream, so any bytes after this
    /// message would be read as more fields.
    /// </summary>
    public static ResponseSpecialEventStartNetwork Deserialize(Stream stream, ResponseSpecialEventStartNetwork instance)
    {
      // Both lists are created only when null and never cleared, so after a successful call they
      // are non-null but may still carry entries from an earlier decode.
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      if (instance.Params == null)
        instance.Params = new List<Com.Elroria.Warlands.Protocol.Data.DataSpecialEventKeyValuePairNetwork>();
      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        // Keys 10, 18, 26 and 50 are fields 1, 2, 3 and 6 with wire type 2; 32 and 40 are fields 4
        // and 5 with wire type 0, a bare varint with no length.
        switch (keyByte)
        {
					case 10:
            if(instance.StatusCode == null)
              instance.StatusCode = Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
          continue;
					case 18:
            instance.EntityUpdates.Add(Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
          continue;
					case 26:
            if(instance.Type == null)
              instance.Type = DataSpecialEventNetwork.DeserializeLengthDelimited(stream);
            else
              DataSpecialEventNetwork.DeserializeLengthDelimited(stream, instance.Type);
          continue;
					case 32:
            // Read as a 64-bit varint and truncated to int, undoing the sign extension done on
            // write: -1 travels as the ten-byte varint of 0xFFFFFFFFFFFFFFFF and its low 32 bits
            // give -1 again.
            instance.RemainingTime = (int)pb::ProtocolParser.ReadUInt64(stream);
          continue;
					case 40:
            instance.Duration = (int)pb::ProtocolParser.ReadUInt64(stream);
          continue;
					case 50:
            instance.Params.Add(Com.Elroria.Warlands.Protocol.Data.DataSpecialEventKeyValuePairNetwork.DeserializeLengthDelimited(stream));
          continue;
				}
        // Any other key, one byte or longer, is decoded fully here and its field skipped by wire
        // type; field number 0 aborts the read.
        var keyFlag = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
        uint field = keyFlag.Field;
        if(field == 0)
          throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        pb::ProtocolParser.SkipKey(stream, keyFlag);
      }
      return instance;
    }

    public static ResponseSpecialEventStartNetwork DeserializeLengthDelimited(Stream stream, ResponseSpecialEventStartNetwork instance)
    {
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      if (instance.Params == null)
        instance.Params = new List<Com.Elroria.Warlands.Protocol.Data.DataSpecialEventKeyValuePairNetwork>();
      // Converts the varint prefix into an absolute end offset; the stream must have a usable
      // Position.
      long limit = (long)pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while(stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        // Ending before the limit throws, unlike the unbounded loop, which treats end of stream as
        // completion.
        if(keyByte == -1)
          throw new System.IO.EndOfStreamException();
        switch (keyByte)
        {
          case 10:
            if(instance.StatusCode == null)
              instance.StatusCode = Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
          continue;
					case 18:
            instance.EntityUpdates.Add(Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
          continue;
					case 26:
            if(instance.Type == null)
              instance.Type = DataSpecialEventNetwork.DeserializeLengthDelimited(stream);
            else
              DataSpecialEventNetwork.DeserializeLengthDelimited(stream, instance.Type);
          continue;
					case 32:
            instance.RemainingTime = (int)pb::ProtocolParser.ReadUInt64(stream);
          continue;
					case 40:
            instance.Duration = (int)pb::ProtocolParser.ReadUInt64(stream);
          continue;
					case 50:
            instance.Params.Add(Com.Elroria.Warlands.Protocol.Data.DataSpecialEventKeyValuePairNetwork.DeserializeLengthDelimited(stream));
          continue;
				}
        var keyFlag = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
        uint field = keyFlag.Field;
        if(field == 0)
          throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        pb::ProtocolParser.SkipKey(stream, keyFlag);
      }
      // Rejects a nested read that overran the declared body end.
      if (stream.Position != limit)
        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");

      return instance;
    }

    public static ResponseSpecialEventStartNetwork DeserializeLength(Stream stream, int length, ResponseSpecialEventStartNetwork instance)
    {
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      if (instance.Params == null)
        instance.Params = new List<Com.Elroria.Warlands.Protocol.Data.DataSpecialEventKeyValuePairNetwork>();
      // The caller gives the body length, so no prefix is consumed.
      long limit = stream.Position + length;
      while(stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new System.IO.EndOfStreamException();
        switch (keyByte)
        {
					case 10:
            if(instance.StatusCode == null)
              instance.StatusCode = Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
          continue;
					case 18:
            instance.EntityUpdates.Add(Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
          continue;
					case 26:
            if(instance.Type == null)
              instance.Type = DataSpecialEventNetwork.DeserializeLengthDelimited(stream);
            else
              DataSpecialEventNetwork.DeserializeLengthDelimited(stream, instance.Type);
          continue;
					case 32:
            instance.RemainingTime = (int)pb::ProtocolParser.ReadUInt64(stream);
          continue;
					case 40:
            instance.Duration = (int)pb::ProtocolParser.ReadUInt64(stream);
          continue;
					case 50:
            instance.Params.Add(Com.Elroria.Warlands.Protocol.Data.DataSpecialEventKeyValuePairNetwork.DeserializeLengthDelimited(stream));
          continue;
				}
        var keyFlag = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
        uint field = keyFlag.Field;
        if(field == 0)
          throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        pb::ProtocolParser.SkipKey(stream, keyFlag);
      }
      if (stream.Position != limit)
        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");

      return instance;
    }

    public byte[] ToBytes()
    {
      return SerializeToBytes(this);
    }

    /// <summary>
    /// Each nested message is sized in msField before writing so its varint length can precede the
    /// body.
    /// </summary>
    public static void Serialize(Stream stream, ResponseSpecialEventStartNetwork instance)
    {
      var msField = pb::ProtocolParser.Stack.Pop();
      if(instance.StatusCode != null)
      {
        stream.WriteByte(10);
        // Emptied before each nested body because the one scratch stream is reused for every field
        // in this call.
        msField.SetLength(0);
        Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
        uint msLen = (uint)msField.Length;
        pb::ProtocolParser.WriteUInt32(stream, msLen);
        // Only the first msLen bytes of the underlying array are valid data.
        stream.Write(msField.GetBuffer(), 0, (int)msLen);
      }
      if(instance.EntityUpdates != null)
      {
        foreach(var item in instance.EntityUpdates)
        {
          stream.WriteByte(18);
          msField.SetLength(0);
          Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, item);
          uint msLen = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, msLen);
          stream.Write(msField.GetBuffer(), 0, (int)msLen);
        }
      }
      if(instance.Type != null)
      {
        stream.WriteByte(26);
        msField.SetLength(0);
        DataSpecialEventNetwork.Serialize(msField, instance.Type);
        uint msLen = (uint)msField.Length;
        pb::ProtocolParser.WriteUInt32(stream, msLen);
        stream.Write(msField.GetBuffer(), 0, (int)msLen);
      }
      // Both integers are written unconditionally. Example: Duration 300 becomes key 40, then
      // varint 0xAC 0x02, the low seven bits 0x2C with the continuation bit set, then 300 >> 7 =
      // 2.
      stream.WriteByte(32);
      // The int is cast to ulong, so a negative value is sign-extended and takes ten bytes on the
      // wire.
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.RemainingTime);
      stream.WriteByte(40);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Duration);
      if(instance.Params != null)
      {
        foreach(var item in instance.Params)
        {
          stream.WriteByte(50);
          msField.SetLength(0);
          Com.Elroria.Warlands.Protocol.Data.DataSpecialEventKeyValuePairNetwork.Serialize(msField, item);
          uint msLen = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, msLen);
          stream.Write(msField.GetBuffer(), 0, (int)msLen);
        }
      }
      // Returns the borrowed stream to the shared stack for the next Serialize.
      pb::ProtocolParser.Stack.Push(msField);
    }

    public static byte[] SerializeToBytes(ResponseSpecialEventStartNetwork instance)
    {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    /// <summary>
    /// Writes a varint byte count before the body, the framing DeserializeLengthDelimited reads and
    /// the same one ResponseSpecialEventStartAllNetwork produces for each list entry.
    /// </summary>
    public static void SerializeLengthDelimited(Stream stream, ResponseSpecialEventStartNetwork instance)
    {
      byte[] buffer = SerializeToBytes(instance);
      pb::ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }

}

#endregion
