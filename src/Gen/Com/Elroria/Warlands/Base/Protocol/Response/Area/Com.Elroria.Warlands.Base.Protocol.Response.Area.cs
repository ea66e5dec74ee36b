/*
 * Converts a response message holding a status code, a list of entity updates and a list of
 * battles to and from the protocol buffers wire format. Every reader funnels into one of three
 * loops: one runs to end of stream, one stops at a varint length prefix read from the stream, and
 * one stops at a length the caller passes. Each loop matches one-byte field keys and skips unknown
 * fields. Writing goes through Serialize, which borrows a scratch MemoryStream from the shared
 * ProtocolParser.Stack pool so each nested message can be measured before its length prefix is
 * written. The length-delimited writer and ToBytes both go through SerializeToBytes.
 */
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area {
  [global::System.Serializable]
  public class ResponseBattlesInfoNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
  {

  #region object supertype
    public ResponseBattlesInfoNetwork() {
    }
  #endregion

    /// <summary>
    /// Field 1, written under key byte 10: field number 1 shifted left three bits, plus wire type
    /// 2, which marks a length-delimited nested message.
    /// </summary>
    public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
    /// <summary>
    /// Field 2 (key byte 18), repeated: each element is its own length-delimited entry, and
    /// decoding appends entries in stream order.
    /// </summary>
    public System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
    /// <summary>
    /// Field 3 (key byte 26), repeated the same way as EntityUpdates.
    /// </summary>
    public System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataBattleNetwork> Battles { get; set; }

    /// <summary>
    /// Decodes into this existing object rather than a fresh one, so lists it already holds keep
    /// their items and gain the decoded ones.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }

    public static ResponseBattlesInfoNetwork Deserialize(System.IO.Stream stream) {
      var instance = new ResponseBattlesInfoNetwork();
      Deserialize(stream, instance);
      return instance;
    }

    public static ResponseBattlesInfoNetwork DeserializeLengthDelimited(System.IO.Stream stream) {
      ResponseBattlesInfoNetwork instance = new ResponseBattlesInfoNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static ResponseBattlesInfoNetwork DeserializeLength(System.IO.Stream stream, int length) {
      ResponseBattlesInfoNetwork instance = new ResponseBattlesInfoNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    /// <summary>
    /// The MemoryStream wraps the whole array, so the unbounded reader stops exactly at the array's
    /// end.
    /// </summary>
    public static ResponseBattlesInfoNetwork Deserialize(byte[] buffer) {
      var instance = new ResponseBattlesInfoNetwork();
      using (var ms = new System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static ResponseBattlesInfoNetwork Deserialize(byte[] buffer, ResponseBattlesInfoNetwork instance) {
      using (var ms = new System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Reads fields until ReadByte reports end of stream, so the message must fill the rest of the
    /// stream; a length-prefixed message embedded in a larger stream needs
    /// DeserializeLengthDelimited instead.
    /// </summary>
    public static ResponseBattlesInfoNetwork Deserialize(System.IO.Stream stream, ResponseBattlesInfoNetwork instance) {
      // Lists are created only when missing, so Add below never sees null and items already
      // present are kept.
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      if(instance.Battles == null)
        instance.Battles = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataBattleNetwork>();
      while (true)
      {
        // A key below 128 fits in one byte, so the switch can compare that raw byte against the
        // precomputed keys.
        int field = stream.ReadByte();
        if (field == -1)
          break;
        switch (field)
        {
          default:
            // Any byte that matches no case is a key for another field number, a key longer than
            // one byte, or a known field with an unexpected wire type; the full varint key is
            // decoded and its value skipped.
            var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)field, stream);
            if(key.Field == 0)
              throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
          case 10:
            // If field 1 occurs more than once, later occurrences merge into the existing
            // StatusCode instead of replacing it.
            if(instance.StatusCode == null)
              instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 26:
            instance.Battles.Add(Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataBattleNetwork.DeserializeLengthDelimited(stream));
            continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// Reads a varint byte count, then parses only that many bytes, leaving the stream at the first
    /// byte after the message.
    /// </summary>
    public static ResponseBattlesInfoNetwork DeserializeLengthDelimited(System.IO.Stream stream, ResponseBattlesInfoNetwork instance) {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      if(instance.Battles == null)
        instance.Battles = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataBattleNetwork>();
      // Example: if the prefix decodes to 40 and the stream is at position 100 after reading it,
      // limit is 140. The stream's Position must be readable.
      long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (stream.Position < limit)
      {
        int field = stream.ReadByte();
        // End of stream before the limit means the message was truncated, so this throws instead
        // of returning a partial message.
        if (field == -1)
          throw new System.IO.EndOfStreamException();
        switch (field)
        {
          default:
            var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)field, stream);
            if(key.Field == 0)
              throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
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
            instance.Battles.Add(Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataBattleNetwork.DeserializeLengthDelimited(stream));
            continue;
        }
      }
      // If the last field ran past the limit, position ends above it and the message is rejected.
      if(stream.Position != limit)
        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
      return instance;
    }

    public static ResponseBattlesInfoNetwork DeserializeLength(System.IO.Stream stream, int length, ResponseBattlesInfoNetwork instance) {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      if(instance.Battles == null)
        instance.Battles = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataBattleNetwork>();
      // Same as the length-delimited reader, except the caller supplies the byte count instead of
      // reading a prefix.
      long limit = stream.Position + length;
      while (stream.Position < limit)
      {
        int field = stream.ReadByte();
        if (field == -1)
          throw new System.IO.EndOfStreamException();
        switch (field)
        {
          default:
            var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)field, stream);
            if(key.Field == 0)
              throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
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
            instance.Battles.Add(Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataBattleNetwork.DeserializeLengthDelimited(stream));
            continue;
        }
      }
      if(stream.Position != limit)
        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
      return instance;
    }


    public byte[] ToBytes() {
      return SerializeToBytes(this);
    }

    /// <summary>
    /// Writes fields in field-number order. A null StatusCode or list produces no bytes, and an
    /// empty list writes nothing.
    /// </summary>
    public static void Serialize(System.IO.Stream stream, ResponseBattlesInfoNetwork instance) {
      // Borrows a scratch stream from the shared pool; it is pushed back at the end of this
      // method.
      var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();

      if(instance.StatusCode != null)
      {
        stream.WriteByte(10);
        // Clearing the scratch stream before each nested message keeps the previous message's
        // bytes out of its length and content.
        msField.SetLength(0);
        Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
        // Example: a nested message of 5 bytes writes key 26, then length 5 as a one-byte varint,
        // then the 5 bytes.
        uint length = (uint)msField.Length;
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
        // GetBuffer returns the internal array, which can be longer than the data, so only the
        // first length bytes are copied.
        stream.Write(msField.GetBuffer(), 0, (int)length);
      }
      if(instance.EntityUpdates != null)
      {
        foreach(var elem in instance.EntityUpdates)
        {
          stream.WriteByte(18);
          msField.SetLength(0);
          Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, elem);
          uint length = (uint)msField.Length;
          SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      if(instance.Battles != null)
      {
        foreach(var elem in instance.Battles)
        {
          stream.WriteByte(26);
          msField.SetLength(0);
          Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataBattleNetwork.Serialize(msField, elem);
          uint length = (uint)msField.Length;
          SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }

      // Returns the scratch stream to the pool so a later Serialize call can reuse it.
      SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
    }


    public static byte[] SerializeToBytes(ResponseBattlesInfoNetwork instance) {
      using (var ms = new System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        // ToArray copies only the written bytes, unlike GetBuffer.
        return ms.ToArray();
      }
    }

    /// <summary>
    /// Builds the full message first because its byte count must be written as a varint before the
    /// content.
    /// </summary>
    public static void SerializeLengthDelimited(System.IO.Stream stream, ResponseBattlesInfoNetwork instance) {
      byte[] buffer = SerializeToBytes(instance);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }

  }

}
