/*
 * Represents a quest view as a protocol buffer message: a quest id, an optional nested quest state
 * message and an amount, encoded as fields 1 to 3. Serialize writes the id and amount as varints.
 * When State is set, it embeds State as a length-prefixed sub-message, built in a scratch stream
 * borrowed from the parser's shared stack. The Deserialize overloads loop over key bytes and stop
 * at end of stream, at a prefixed length or at a length the caller gives. They hand the nested
 * state to DataQuestStateNetwork's length-delimited reader.
 */
namespace Gen.Com.Elroria.Warlands.Protocol.Data.Quest {
  [global::System.Serializable]
  public class DataIQuestViewNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf {
    public DataIQuestViewNetwork() {}
    
    private int _QuestId;
    public int QuestId {
      get { return _QuestId; }
      set { _QuestId = value; }
    }
    /// <summary>
    /// Null means absent: Serialize then leaves out field 2, and reading creates the object only
    /// when that field appears.
    /// </summary>
    private DataQuestStateNetwork _State = null;
    public DataQuestStateNetwork State {
      get { return _State; }
      set { _State = value; }
    }
    private int _Amount;
    public int Amount {
      get { return _Amount; }
      set { _Amount = value; }
    }

  #region Serializer
    /// <summary>
    /// Deserializes into this instance; an existing State object is filled in rather than replaced.
    /// </summary>
    public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
    {
      return Deserialize(buffer, this);
    }

    /// <summary>
    /// Reads to the end of the stream, so the message must fill the rest of it.
    /// </summary>
    public static DataIQuestViewNetwork Deserialize(global::System.IO.Stream stream)
    {
      DataIQuestViewNetwork instance = new DataIQuestViewNetwork();
      Deserialize(stream, instance);
      return instance;
    }

    public static DataIQuestViewNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      DataIQuestViewNetwork instance = new DataIQuestViewNetwork();
      DataIQuestViewNetwork.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static DataIQuestViewNetwork DeserializeLength(global::System.IO.Stream stream, int length)
    {
      DataIQuestViewNetwork instance = new DataIQuestViewNetwork();
      DataIQuestViewNetwork.DeserializeLength(stream, length, instance);
      return instance;
    }

    public static DataIQuestViewNetwork Deserialize(byte[] buffer)
    {
      DataIQuestViewNetwork instance = new DataIQuestViewNetwork();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static DataIQuestViewNetwork Deserialize(byte[] buffer, DataIQuestViewNetwork instance)
    {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static DataIQuestViewNetwork Deserialize(global::System.IO.Stream stream, DataIQuestViewNetwork instance)
    {
      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;

        switch (keyByte)
        {
          case 8:
            instance.QuestId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          // Key 18 is field 2 with wire type 2, a length-delimited sub-message. An existing State
          // is filled in place, so values it already holds that the new bytes lack are kept.
          // Otherwise a new State is read.
          case 18:
            if (instance.State == null)
              instance.State = DataQuestStateNetwork.DeserializeLengthDelimited(stream);
            else
              DataQuestStateNetwork.DeserializeLengthDelimited(stream, instance.State);
            continue;
          case 24:
            // Key 24 is field 3 as a varint. If it appears more than once, the last value wins.
            instance.Amount = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            // Unhandled keys are decoded in full and skipped, keeping the loop aligned on the next
            // field.
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field = key.Field;
            if (field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      
      return instance;
    }

    public static DataIQuestViewNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, DataIQuestViewNetwork instance)
    {
      // Reads this message's own length prefix. The stream must report Position so the prefix can
      // be made absolute.
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch (keyByte)
        {
          case 8:
            instance.QuestId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            if (instance.State == null)
              instance.State = DataQuestStateNetwork.DeserializeLengthDelimited(stream);
            else
              DataQuestStateNetwork.DeserializeLengthDelimited(stream, instance.State);
            continue;
          case 24:
            instance.Amount = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field = key.Field;
            if (field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      
      // Catches a field, the nested state included, that ended beyond the stated length.
      if (stream.Position != limit)
        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
      return instance;
    }

    public static DataIQuestViewNetwork DeserializeLength(global::System.IO.Stream stream, int length, DataIQuestViewNetwork instance)
    {
      long limit = stream.Position + length;
      while (stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch (keyByte)
        {
          case 8:
            instance.QuestId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            if (instance.State == null)
              instance.State = DataQuestStateNetwork.DeserializeLengthDelimited(stream);
            else
              DataQuestStateNetwork.DeserializeLengthDelimited(stream, instance.State);
            continue;
          case 24:
            instance.Amount = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field = key.Field;
            if (field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      
      if (stream.Position != limit)
        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
      return instance;
    }
  
    public byte[] ToBytes()
    {
      return SerializeToBytes(this);
    }

    public static void Serialize(global::System.IO.Stream stream, DataIQuestViewNetwork instance)
    {
      // The scratch stream is needed because State's length must be written before its bytes. It
      // goes back on the shared stack at the end of the method.
      global::System.IO.MemoryStream msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      stream.WriteByte(8);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.QuestId);
      if (instance.State != null)
      {
        stream.WriteByte(18);
        // Clears bytes left from an earlier use of the pooled stream, so the length covers only
        // this State.
        msField.SetLength(0);
        DataQuestStateNetwork.Serialize(msField, instance.State);
        // Example: a State that serializes to 6 bytes writes key 18, then the varint 6, then those
        // 6 bytes.
        uint length = (uint)msField.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
        // GetBuffer exposes the stream's whole internal array, which can be longer than the data,
        // so only length bytes are copied.
        stream.Write(msField.GetBuffer(), 0, (int)length);
      }
      // Amount is written after State so the fields appear in order 1, 2, 3. The readers accept
      // fields in any order.
      stream.WriteByte(24);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Amount);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
    }

    public static byte[] SerializeToBytes(DataIQuestViewNetwork instance)
    {
      using (var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(global::System.IO.Stream stream, DataIQuestViewNetwork instance)
    {
      // Builds the body first so its exact length can be written as the varint prefix that
      // DeserializeLengthDelimited reads.
      byte[] data = SerializeToBytes(instance);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
      stream.Write(data, 0, data.Length);
    }
  #endregion
  }
}
