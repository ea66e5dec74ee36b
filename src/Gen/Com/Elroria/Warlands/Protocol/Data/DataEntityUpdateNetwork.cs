/*
 * Holds one entity update and maps it to protocol buffer fields 1 to 7: two nested token messages,
 * two flags, and three repeated lists of nested messages. Before reading, each reader makes sure
 * all three lists exist. It then dispatches on the key byte: a nested token is merged into an
 * existing object when there is one, and every list element is appended. As a result, reading into
 * a reused instance adds to its contents instead of replacing them. Serialize writes the fields in
 * ascending order. It borrows one scratch MemoryStream from ProtocolParser.Stack to measure each
 * nested message before copying it out, and returns that stream to the stack at the end.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::SilentOrbit.ProtocolBuffers;
namespace Gen.Com.Elroria.Warlands.Protocol.Data {
  [global::System.Serializable]
  public class DataEntityUpdateNetwork : pb::IProtoBuf {
    public DataEntityUpdateNetwork() {}
    /// <summary>
    /// Field 1, length-delimited. Stays null when the input lacks it, and is left out of the output
    /// when null.
    /// </summary>
    public DataEntityTokenNetwork EntityToken { get; set; }
    /// <summary>
    /// Field 2, handled exactly like EntityToken but with key byte 18.
    /// </summary>
    public DataEntityTokenNetwork ParentEntityToken { get; set; }
    /// <summary>
    /// Field 3, a varint. It is always written, so a reader sees an explicit false rather than a
    /// missing field.
    /// </summary>
    public bool IsOwnEntity { get; set; }
    public bool IsFullEntityUpdate { get; set; }
    /// <summary>
    /// Field 5, repeated. Each element travels as its own length-prefixed entry with key 42, and
    /// the readers add to this list without clearing it first.
    /// </summary>
    public global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataDoubleInventoryEntryNetwork> InventoryChanges { get; set; }
    public global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.Buff.DataBuffSynchronisationDataNetwork> AddedBuffs { get; set; }
    public global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.Buff.DataBuffSynchronisationDataNetwork> RemovedBuffs { get; set; }
    /// <summary>
    /// Decodes into this instance, so any list that already holds items gets the decoded elements
    /// appended after them.
    /// </summary>
    public pb::IProtoBuf ToObject(byte[] buffer) {
      return Deserialize(buffer, this);
    }

    public static DataEntityUpdateNetwork Deserialize(global::System.IO.Stream stream) {
      var instance = new DataEntityUpdateNetwork();
      Deserialize(stream, instance);
      return instance;
    }

    public static DataEntityUpdateNetwork DeserializeLengthDelimited(global::System.IO.Stream stream) {
      var instance = new DataEntityUpdateNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static DataEntityUpdateNetwork DeserializeLength(global::System.IO.Stream stream, int length) {
      var instance = new DataEntityUpdateNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static DataEntityUpdateNetwork Deserialize(byte[] buffer) {
      var instance = new DataEntityUpdateNetwork();
      using(var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static DataEntityUpdateNetwork Deserialize(byte[] buffer, DataEntityUpdateNetwork instance) {
      using(var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Reads until the end of the stream, which suits a top-level message that occupies the rest of
    /// the stream. Nested messages are read through their DeserializeLengthDelimited instead.
    /// </summary>
    public static DataEntityUpdateNetwork Deserialize(global::System.IO.Stream stream, DataEntityUpdateNetwork instance) {
      // The lists are created before reading so the Add calls below never see null. A message with
      // no list entries still ends up with three empty lists.
      if(instance.InventoryChanges == null)
        instance.InventoryChanges = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataDoubleInventoryEntryNetwork>();
      if(instance.AddedBuffs == null)
        instance.AddedBuffs = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.Buff.DataBuffSynchronisationDataNetwork>();
      if(instance.RemovedBuffs == null)
        instance.RemovedBuffs = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.Buff.DataBuffSynchronisationDataNetwork>();
      while(true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        // Key byte = field << 3 | wire type. For example, 10 and 18 are fields 1 and 2 with wire
        // type 2 (length-delimited). 24 and 32 are fields 3 and 4 as varints. 42, 50 and 58 are
        // fields 5, 6 and 7, length-delimited (42 = 5 << 3 | 2).
        switch(keyByte)
        {
          default:
            pb::Key key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            uint fieldNumber = key.Field;
            // Field 0 cannot occur in a valid message, so it indicates a misaligned read. Other
            // unknown fields are skipped, so extra fields do not stop decoding.
            if (fieldNumber == 0)
              throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            pb::ProtocolParser.SkipKey(stream, key);
            continue;
          case 10:
            // A second copy of field 1 merges into the token already decoded instead of replacing
            // it, following the protocol buffer rule for message fields that appear twice.
            if (instance.EntityToken == null)
              instance.EntityToken = global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTokenNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTokenNetwork.DeserializeLengthDelimited(stream, instance.EntityToken);
            continue;
          case 18:
            if (instance.ParentEntityToken == null)
              instance.ParentEntityToken = global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTokenNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTokenNetwork.DeserializeLengthDelimited(stream, instance.ParentEntityToken);
            continue;
          case 24:
            // A repeated scalar field simply overwrites the earlier value, so the last one in the
            // stream wins.
            instance.IsOwnEntity = pb::ProtocolParser.ReadBool(stream);
            continue;
          case 32:
            instance.IsFullEntityUpdate = pb::ProtocolParser.ReadBool(stream);
            continue;
          case 42:
            // Each element reads its own length prefix, so one key 42 produces exactly one list
            // entry.
            instance.InventoryChanges.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataDoubleInventoryEntryNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 50:
            instance.AddedBuffs.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.Buff.DataBuffSynchronisationDataNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 58:
            instance.RemovedBuffs.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.Buff.DataBuffSynchronisationDataNetwork.DeserializeLengthDelimited(stream));
            continue;
        }
      }
      return instance;
    }

    public static DataEntityUpdateNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, DataEntityUpdateNetwork instance) {
      if(instance.InventoryChanges == null)
        instance.InventoryChanges = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataDoubleInventoryEntryNetwork>();
      if(instance.AddedBuffs == null)
        instance.AddedBuffs = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.Buff.DataBuffSynchronisationDataNetwork>();
      if(instance.RemovedBuffs == null)
        instance.RemovedBuffs = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.Buff.DataBuffSynchronisationDataNetwork>();
      // With the stream at position 100 after a prefix of 30, the limit is 130. Nested readers
      // called inside the loop each enforce their own, smaller limits within this range.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while(stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        // Reaching end of stream before the limit means the message is cut short, so this throws
        // instead of returning partial data.
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch(keyByte)
        {
          default:
            pb::Key key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            uint fieldNumber = key.Field;
            if (fieldNumber == 0)
              throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            pb::ProtocolParser.SkipKey(stream, key);
            continue;
          case 10:
            if (instance.EntityToken == null)
              instance.EntityToken = global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTokenNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTokenNetwork.DeserializeLengthDelimited(stream, instance.EntityToken);
            continue;
          case 18:
            if (instance.ParentEntityToken == null)
              instance.ParentEntityToken = global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTokenNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTokenNetwork.DeserializeLengthDelimited(stream, instance.ParentEntityToken);
            continue;
          case 24:
            instance.IsOwnEntity = pb::ProtocolParser.ReadBool(stream);
            continue;
          case 32:
            instance.IsFullEntityUpdate = pb::ProtocolParser.ReadBool(stream);
            continue;
          case 42:
            instance.InventoryChanges.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataDoubleInventoryEntryNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 50:
            instance.AddedBuffs.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.Buff.DataBuffSynchronisationDataNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 58:
            instance.RemovedBuffs.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.Buff.DataBuffSynchronisationDataNetwork.DeserializeLengthDelimited(stream));
            continue;
        }
      }
      // If a nested field ran past the limit, Position ends beyond it. This is rejected rather
      // than letting bytes of the next message be consumed.
      if (stream.Position != limit)
        throw new pb::ProtocolBufferException("Read past max limit");
      return instance;
    }

    public static DataEntityUpdateNetwork DeserializeLength(global::System.IO.Stream stream, int length, DataEntityUpdateNetwork instance) {
      if(instance.InventoryChanges == null)
        instance.InventoryChanges = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataDoubleInventoryEntryNetwork>();
      if(instance.AddedBuffs == null)
        instance.AddedBuffs = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.Buff.DataBuffSynchronisationDataNetwork>();
      if(instance.RemovedBuffs == null)
        instance.RemovedBuffs = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.Buff.DataBuffSynchronisationDataNetwork>();
      // The end position comes from the caller's length instead of a prefix read from the stream.
      long limit = stream.Position + length;
      while(stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch(keyByte)
        {
          default:
            pb::Key key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            uint fieldNumber = key.Field;
            if (fieldNumber == 0)
              throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            pb::ProtocolParser.SkipKey(stream, key);
            continue;
          case 10:
            if (instance.EntityToken == null)
              instance.EntityToken = global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTokenNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTokenNetwork.DeserializeLengthDelimited(stream, instance.EntityToken);
            continue;
          case 18:
            if (instance.ParentEntityToken == null)
              instance.ParentEntityToken = global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTokenNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTokenNetwork.DeserializeLengthDelimited(stream, instance.ParentEntityToken);
            continue;
          case 24:
            instance.IsOwnEntity = pb::ProtocolParser.ReadBool(stream);
            continue;
          case 32:
            instance.IsFullEntityUpdate = pb::ProtocolParser.ReadBool(stream);
            continue;
          case 42:
            instance.InventoryChanges.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataDoubleInventoryEntryNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 50:
            instance.AddedBuffs.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.Buff.DataBuffSynchronisationDataNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 58:
            instance.RemovedBuffs.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.Buff.DataBuffSynchronisationDataNetwork.DeserializeLengthDelimited(stream));
            continue;
        }
      }
      if (stream.Position != limit)
        throw new pb::ProtocolBufferException("Read past max limit");
      return instance;
    }

    public byte[] ToBytes()
    {
      return SerializeToBytes(this);
    }

    public static void Serialize(global::System.IO.Stream stream, DataEntityUpdateNetwork instance) {
      // A scratch stream is borrowed from the shared stack and pushed back after the last field.
      // It is reused for every nested message below.
      var msField = pb::ProtocolParser.Stack.Pop();
      if (instance.EntityToken != null)
      {
        stream.WriteByte(10);
        // Clearing the scratch stream before each nested message is required. Without it, the
        // previous field's bytes would be counted in this length and copied again.
        msField.SetLength(0);
        global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTokenNetwork.Serialize(msField, instance.EntityToken);
        // The nested message is encoded first so its size is known, because the size has to come
        // before the body on the wire. A 5-byte token goes out as 10, 5, then the 5 bytes.
        uint size_EntityToken = (uint)msField.Length;
        pb::ProtocolParser.WriteUInt32(stream, size_EntityToken);
        // GetBuffer returns the whole backing array, which can be longer than the data, so only
        // the first size bytes are copied.
        stream.Write(msField.GetBuffer(), 0, (int)size_EntityToken);
      }
      if (instance.ParentEntityToken != null)
      {
        stream.WriteByte(18);
        msField.SetLength(0);
        global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTokenNetwork.Serialize(msField, instance.ParentEntityToken);
        uint size_ParentEntityToken = (uint)msField.Length;
        pb::ProtocolParser.WriteUInt32(stream, size_ParentEntityToken);
        stream.Write(msField.GetBuffer(), 0, (int)size_ParentEntityToken);
      }
      // Both flags are always written. An update with both flags false and nothing else encodes as
      // 24, 0, 32, 0.
      stream.WriteByte(24);
      pb::ProtocolParser.WriteBool(stream, instance.IsOwnEntity);
      stream.WriteByte(32);
      pb::ProtocolParser.WriteBool(stream, instance.IsFullEntityUpdate);
      // A null list writes nothing, the same as an empty list, and reading it back gives an empty
      // list in both cases.
      if (instance.InventoryChanges != null)
      {
        // Elements are written in list order, and the reader appends them in the same order, so
        // order survives a round trip.
        foreach (var elem in instance.InventoryChanges)
        {
          stream.WriteByte(42);
          msField.SetLength(0);
          global::Gen.Com.Elroria.Warlands.Protocol.Data.DataDoubleInventoryEntryNetwork.Serialize(msField, elem);
          uint size_elem = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, size_elem);
          stream.Write(msField.GetBuffer(), 0, (int)size_elem);
        }
      }
      if (instance.AddedBuffs != null)
      {
        foreach (var elem in instance.AddedBuffs)
        {
          stream.WriteByte(50);
          msField.SetLength(0);
          global::Gen.Com.Elroria.Warlands.Protocol.Data.Buff.DataBuffSynchronisationDataNetwork.Serialize(msField, elem);
          uint size_elem = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, size_elem);
          stream.Write(msField.GetBuffer(), 0, (int)size_elem);
        }
      }
      if (instance.RemovedBuffs != null)
      {
        foreach (var elem in instance.RemovedBuffs)
        {
          stream.WriteByte(58);
          msField.SetLength(0);
          global::Gen.Com.Elroria.Warlands.Protocol.Data.Buff.DataBuffSynchronisationDataNetwork.Serialize(msField, elem);
          uint size_elem = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, size_elem);
          stream.Write(msField.GetBuffer(), 0, (int)size_elem);
        }
      }
      // Returns the scratch stream so later Serialize calls can borrow it.
      pb::ProtocolParser.Stack.Push(msField);
    }

    /// <summary>
    /// Uses a fresh MemoryStream for each call, and ToArray returns a copy holding exactly the
    /// bytes written.
    /// </summary>
    public static byte[] SerializeToBytes(DataEntityUpdateNetwork instance)
    {
      using (var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    /// <summary>
    /// The body is encoded completely first, because its varint length must be written ahead of it.
    /// For example, the four bytes 24, 1, 32, 0 go out as 4, 24, 1, 32, 0.
    /// </summary>
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, DataEntityUpdateNetwork instance)
    {
      byte[] buffer = SerializeToBytes(instance);
      pb::ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }

  }

}

#endregion
