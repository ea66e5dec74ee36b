/*
 * Converts one message holding a status code, a list of entity updates and a list of nested
 * event-start messages to and from protobuf wire format, using the SilentOrbit parser helpers. The
 * read overloads funnel into three loops that differ only in where they stop: at end of stream, at
 * a varint length prefix read first, or at a length the caller gives. Each loop merges into the
 * instance it is handed and skips unknown fields. Writing goes through Serialize, which borrows a
 * scratch stream from the parser's shared stack to size each nested message before copying it out.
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
  /// All three fields are length-delimited messages; each AllEventStartResponses entry is read and
  /// written through the ResponseSpecialEventStartNetwork type's own methods.
  /// </summary>
  [global::System.Serializable]
  public class ResponseSpecialEventStartAllNetwork : pb::IProtoBuf
  {

    /// <summary>
    /// Null means field 1 is absent: Serialize writes nothing for it, and a read creates the object
    /// only when it is still null.
    /// </summary>
    private Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork _StatusCode = null;
    public Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode
    {
      get { return _StatusCode; }
      set { _StatusCode = value; }
    }

    /// <summary>
    /// No initializer, so a new instance holds null here until a Deserialize overload sets an empty
    /// list; Serialize writes no entries for null or empty alike.
    /// </summary>
    private List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> _EntityUpdates;
    public List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates
    {
      get { return _EntityUpdates; }
      set { _EntityUpdates = value; }
    }

    private List<ResponseSpecialEventStartNetwork> _AllEventStartResponses;
    public List<ResponseSpecialEventStartNetwork> AllEventStartResponses
    {
      get { return _AllEventStartResponses; }
      set { _AllEventStartResponses = value; }
    }

    /// <summary>
    /// Merges into this instance rather than a new one, so lists already filled keep their entries
    /// and gain the decoded ones.
    /// </summary>
    public pb::IProtoBuf ToObject(byte[] buffer)
    {
      return Deserialize(buffer,this);
    }

    public static ResponseSpecialEventStartAllNetwork Deserialize(Stream stream)
    {
      var instance = new ResponseSpecialEventStartAllNetwork();
      Deserialize(stream, instance);
      return instance;
    }

    public static ResponseSpecialEventStartAllNetwork DeserializeLengthDelimited(Stream stream)
    {
      var instance = new ResponseSpecialEventStartAllNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static ResponseSpecialEventStartAllNetwork DeserializeLength(Stream stream, int length)
    {
      var instance = new ResponseSpecialEventStartAllNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static ResponseSpecialEventStartAllNetwork Deserialize(byte[] buffer)
    {
      var instance = new ResponseSpecialEventStartAllNetwork();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static ResponseSpecialEventStartAllNetwork Deserialize(byte[] buffer, ResponseSpecialEventStartAllNetwork instance)
    {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Reads until ReadByte reports end of stream, so the stream must hold this message and nothing
    /// after it; ending there is not an error.
    /// </summary>
    public static ResponseSpecialEventStartAllNetwork Deserialize(Stream stream, ResponseSpecialEventStartAllNetwork instance)
    {
      // Lists are created only when null and never cleared, so decoding into a used instance
      // appends; after a successful call both lists are non-null.
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      if (instance.AllEventStartResponses == null)
        instance.AllEventStartResponses = new List<ResponseSpecialEventStartNetwork>();
      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        // Each case is a one-byte protobuf key, field number shifted left three bits plus wire
        // type: 10, 18 and 26 are fields 1, 2 and 3 with wire type 2, length-delimited.
        switch (keyByte)
        {
					case 10:
            // A repeated field 1 is merged into the existing status object instead of replacing
            // it.
            if(instance.StatusCode == null)
              instance.StatusCode = Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
          continue;
					case 18:
            instance.EntityUpdates.Add(Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
          continue;
					case 26:
            instance.AllEventStartResponses.Add(ResponseSpecialEventStartNetwork.DeserializeLengthDelimited(stream));
          continue;
				}
        // Unmatched keys, including multi-byte keys for higher field numbers, are decoded in full
        // here, so the byte already consumed is passed in.
        var keyFlag = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
        uint field = keyFlag.Field;
        // Field number 0 is invalid in protobuf; key bytes 0 to 7 end up here and abort the read.
        if(field == 0)
          throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        // Skipping by wire type keeps the stream aligned on the next key.
        pb::ProtocolParser.SkipKey(stream, keyFlag);
      }
      return instance;
    }

    public static ResponseSpecialEventStartAllNetwork DeserializeLengthDelimited(Stream stream, ResponseSpecialEventStartAllNetwork instance)
    {
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      if (instance.AllEventStartResponses == null)
        instance.AllEventStartResponses = new List<ResponseSpecialEventStartNetwork>();
      // Turns the varint prefix into an absolute end offset, so the stream must support Position:
      // a one-byte prefix of 12 read from offset 4 leaves Position at 5 and limit at 17.
      long limit = (long)pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while(stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        // Unlike the unbounded loop, running out of bytes before the limit is an error.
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
            instance.AllEventStartResponses.Add(ResponseSpecialEventStartNetwork.DeserializeLengthDelimited(stream));
          continue;
				}
        var keyFlag = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
        uint field = keyFlag.Field;
        if(field == 0)
          throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        pb::ProtocolParser.SkipKey(stream, keyFlag);
      }
      // A nested read that consumed bytes past the declared end leaves Position beyond limit; the
      // message is rejected rather than leaving the caller misaligned.
      if (stream.Position != limit)
        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");

      return instance;
    }

    public static ResponseSpecialEventStartAllNetwork DeserializeLength(Stream stream, int length, ResponseSpecialEventStartAllNetwork instance)
    {
      if (instance.EntityUpdates == null)
        instance.EntityUpdates = new List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      if (instance.AllEventStartResponses == null)
        instance.AllEventStartResponses = new List<ResponseSpecialEventStartNetwork>();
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
            instance.AllEventStartResponses.Add(ResponseSpecialEventStartNetwork.DeserializeLengthDelimited(stream));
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
    /// Fields are written in field-number order as key byte, varint length, body; each body goes
    /// into the scratch stream first because its length must be written before it.
    /// </summary>
    public static void Serialize(Stream stream, ResponseSpecialEventStartAllNetwork instance)
    {
      var msField = pb::ProtocolParser.Stack.Pop();
      if(instance.StatusCode != null)
      {
        stream.WriteByte(10);
        // One scratch stream serves every nested message, so it is emptied first; otherwise
        // earlier bodies would be counted and copied again.
        msField.SetLength(0);
        Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
        uint msLen = (uint)msField.Length;
        pb::ProtocolParser.WriteUInt32(stream, msLen);
        // GetBuffer returns the underlying array, which can be longer than the data, so only msLen
        // bytes are copied.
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
      if(instance.AllEventStartResponses != null)
      {
        foreach(var item in instance.AllEventStartResponses)
        {
          stream.WriteByte(26);
          msField.SetLength(0);
          ResponseSpecialEventStartNetwork.Serialize(msField, item);
          uint msLen = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, msLen);
          stream.Write(msField.GetBuffer(), 0, (int)msLen);
        }
      }
      // Returns the scratch stream to the shared stack for later calls.
      pb::ProtocolParser.Stack.Push(msField);
    }

    public static byte[] SerializeToBytes(ResponseSpecialEventStartAllNetwork instance)
    {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    /// <summary>
    /// Serializes to a temporary array so its length can precede it as a varint; a 300-byte body
    /// gets the two-byte prefix 0xAC 0x02.
    /// </summary>
    public static void SerializeLengthDelimited(Stream stream, ResponseSpecialEventStartAllNetwork instance)
    {
      byte[] buffer = SerializeToBytes(instance);
      pb::ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }

}

#endregion
