/*
 * Carries one private offer's data as a protocol buffer message: a description, a list of offer
 * descriptions and seven integer fields for quest, iteration, timing and state. Serialize writes
 * each field as a key byte followed by its value. The Deserialize family reads those key bytes
 * back in a loop and dispatches on them in a switch. The three read modes differ only in where
 * they stop: at end of stream, at a varint length prefix read first, or at a byte count the caller
 * gives. The byte-array, ToObject and ToBytes helpers wrap these around a MemoryStream.
 */
namespace Gen.Com.Elroria.Warlands.Base.Privateoffers {
  [global::System.Serializable]
  public class DataIPrivateOfferInfoNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf {
    public DataIPrivateOfferInfoNetwork() {}
    
    /// <summary>
    /// Written only when not null, and left null by reading if the stream has no field 1.
    /// </summary>
    private string _Description;
    public string Description {
      get { return _Description; }
      set { _Description = value; }
    }
    /// <summary>
    /// Integer fields go on the wire as varints after a cast to ulong. A negative value is
    /// sign-extended to 64 bits, which takes ten bytes. The (int) cast on reading keeps the low 32
    /// bits, so a value such as -1 survives the round trip.
    /// </summary>
    private int _Duration;
    public int Duration {
      get { return _Duration; }
      set { _Duration = value; }
    }
    /// <summary>
    /// Repeated field: each entry is written with its own key, and reading appends. Deserializing
    /// into an instance that already holds entries therefore adds to them rather than replacing
    /// them.
    /// </summary>
    private global::System.Collections.Generic.List<string> _OfferDescriptions;
    public System.Collections.Generic.List<string> OfferDescriptions {
      get { return _OfferDescriptions; }
      set { _OfferDescriptions = value; }
    }
    
    private int _QuestId;
    public int QuestId {
      get { return _QuestId; }
      set { _QuestId = value; }
    }
    private int _Iteration;
    public int Iteration {
      get { return _Iteration; }
      set { _Iteration = value; }
    }
    private int _LastQuestStateChange;
    public int LastQuestStateChange {
      get { return _LastQuestStateChange; }
      set { _LastQuestStateChange = value; }
    }
    private int _RemainingSeconds;
    public int RemainingSeconds {
      get { return _RemainingSeconds; }
      set { _RemainingSeconds = value; }
    }
    private int _SecondsToNextStatusCheck;
    public int SecondsToNextStatusCheck {
      get { return _SecondsToNextStatusCheck; }
      set { _SecondsToNextStatusCheck = value; }
    }
    private int _StateId;
    public int StateId {
      get { return _StateId; }
      set { _StateId = value; }
    }

  #region Serializer
    /// <summary>
    /// Fills this instance rather than a new one, so fields absent from the buffer keep their
    /// current values and OfferDescriptions gains entries; returns this.
    /// </summary>
    public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
    {
      return Deserialize(buffer, this);
    }

    /// <summary>
    /// Reads until the stream ends, so the message must take up the rest of the stream. When more
    /// data follows it, use a length-delimited reader.
    /// </summary>
    public static DataIPrivateOfferInfoNetwork Deserialize(global::System.IO.Stream stream)
    {
      DataIPrivateOfferInfoNetwork instance = new DataIPrivateOfferInfoNetwork();
      Deserialize(stream, instance);
      return instance;
    }

    public static DataIPrivateOfferInfoNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      DataIPrivateOfferInfoNetwork instance = new DataIPrivateOfferInfoNetwork();
      DataIPrivateOfferInfoNetwork.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static DataIPrivateOfferInfoNetwork DeserializeLength(global::System.IO.Stream stream, int length)
    {
      DataIPrivateOfferInfoNetwork instance = new DataIPrivateOfferInfoNetwork();
      DataIPrivateOfferInfoNetwork.DeserializeLength(stream, length, instance);
      return instance;
    }

    /// <summary>
    /// Wraps the whole array in a MemoryStream, so every byte of the buffer is read as part of this
    /// one message.
    /// </summary>
    public static DataIPrivateOfferInfoNetwork Deserialize(byte[] buffer)
    {
      DataIPrivateOfferInfoNetwork instance = new DataIPrivateOfferInfoNetwork();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static DataIPrivateOfferInfoNetwork Deserialize(byte[] buffer, DataIPrivateOfferInfoNetwork instance)
    {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static DataIPrivateOfferInfoNetwork Deserialize(global::System.IO.Stream stream, DataIPrivateOfferInfoNetwork instance)
    {
      // The list is created before the loop so case 26 can append without a null check. An
      // instance passed in with a list keeps that list and extends it.
      if(instance.OfferDescriptions == null)
        instance.OfferDescriptions = new System.Collections.Generic.List<string>();
      while (true)
      {
        // Every field handled here has a number of 15 or less, so its key fits in one byte: the
        // field number shifted left by three, ORed with the wire type. For example, 26 is field 3
        // with wire type 2 (length-delimited), and 72 is field 9 with wire type 0 (varint).
        int keyByte = stream.ReadByte();
        // In this mode, end of stream is the normal end of a message, not an error.
        if (keyByte == -1)
          break;

        switch (keyByte)
        {
          case 10:
            instance.Description = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          case 16:
            // When a scalar field appears twice, the last value read wins.
            instance.Duration = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 26:
            instance.OfferDescriptions.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream));
            continue;
          case 32:
            instance.QuestId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 40:
            instance.Iteration = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 48:
            instance.LastQuestStateChange = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 56:
            instance.RemainingSeconds = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 64:
            instance.SecondsToNextStatusCheck = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 72:
            instance.StateId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            // Any other byte starts a key not handled above, possibly one longer than a byte.
            // ReadKey decodes the full key from this byte onward, so SkipKey can step over the
            // value by its wire type and the loop resumes at the next field.
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field = key.Field;
            // Field number 0 is never valid in protocol buffers, so it means the stream is corrupt
            // or misaligned.
            if (field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      
      return instance;
    }

    public static DataIPrivateOfferInfoNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, DataIPrivateOfferInfoNetwork instance)
    {
      if(instance.OfferDescriptions == null)
        instance.OfferDescriptions = new System.Collections.Generic.List<string>();
      // The message is preceded by its byte length as a varint. Adding the current position turns
      // that length into an absolute end offset, so the stream must support Position. Example: a
      // prefix of 12 read with Position then at 40 gives a limit of 52.
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        // Here, running out of data before the limit is an error, because the prefix promised more
        // bytes.
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch (keyByte)
        {
          case 10:
            instance.Description = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          case 16:
            instance.Duration = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 26:
            instance.OfferDescriptions.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream));
            continue;
          case 32:
            instance.QuestId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 40:
            instance.Iteration = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 48:
            instance.LastQuestStateChange = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 56:
            instance.RemainingSeconds = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 64:
            instance.SecondsToNextStatusCheck = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 72:
            instance.StateId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
      
      // The loop stops once Position reaches or passes the limit. A field whose value runs past
      // the limit leaves Position above it and is rejected here.
      if (stream.Position != limit)
        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
      return instance;
    }

    public static DataIPrivateOfferInfoNetwork DeserializeLength(global::System.IO.Stream stream, int length, DataIPrivateOfferInfoNetwork instance)
    {
      if(instance.OfferDescriptions == null)
        instance.OfferDescriptions = new System.Collections.Generic.List<string>();
      // Works like the length-delimited reader, except the caller supplies the byte count instead
      // of a prefix being read from the stream.
      long limit = stream.Position + length;
      while (stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch (keyByte)
        {
          case 10:
            instance.Description = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          case 16:
            instance.Duration = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 26:
            instance.OfferDescriptions.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream));
            continue;
          case 32:
            instance.QuestId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 40:
            instance.Iteration = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 48:
            instance.LastQuestStateChange = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 56:
            instance.RemainingSeconds = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 64:
            instance.SecondsToNextStatusCheck = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 72:
            instance.StateId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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

    public static void Serialize(global::System.IO.Stream stream, DataIPrivateOfferInfoNetwork instance)
    {
      // A scratch MemoryStream is taken from the parser's shared stack and pushed back at the end
      // of the method.
      global::System.IO.MemoryStream msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      // A null Description is left out entirely. An empty string is still written, as key 10
      // followed by a zero length.
      if (instance.Description != null)
      {
        stream.WriteByte(10);
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.Description));
      }
      // Integer fields are written even when zero, so every serialized message carries all seven
      // of them.
      stream.WriteByte(16);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Duration);
      if (instance.OfferDescriptions != null)
      {
        // Each entry is written in list order as key 26 plus length-prefixed UTF-8 bytes. An empty
        // or null list writes nothing. A null entry makes Encoding.GetBytes throw
        // ArgumentNullException.
        foreach (string lstValue in instance.OfferDescriptions)
        {
          stream.WriteByte(26);
          global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(lstValue));
          
        }
      }
      stream.WriteByte(32);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.QuestId);
      stream.WriteByte(40);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Iteration);
      stream.WriteByte(48);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.LastQuestStateChange);
      stream.WriteByte(56);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.RemainingSeconds);
      stream.WriteByte(64);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.SecondsToNextStatusCheck);
      stream.WriteByte(72);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.StateId);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
    }

    public static byte[] SerializeToBytes(DataIPrivateOfferInfoNetwork instance)
    {
      // Serializes into a fresh MemoryStream, then ToArray copies out only the bytes written.
      using (var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(global::System.IO.Stream stream, DataIPrivateOfferInfoNetwork instance)
    {
      // The body is built first so its length is known. The length goes out as a varint before the
      // body, which is the form DeserializeLengthDelimited expects.
      byte[] data = SerializeToBytes(instance);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
      stream.Write(data, 0, data.Length);
    }
  #endregion
  }
}
