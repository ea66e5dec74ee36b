/*
 * Carries a list of DataDoubleInventoryEntryNetwork entries in Protocol Buffers wire format as
 * repeated field 1, with each entry written as a length-prefixed sub-message. The instance-less
 * and byte-array Deserialize overloads create or wrap their inputs and pass them to the three
 * instance-taking loops. Those loops differ only in whether they stop at end of stream, at a
 * varint length prefix, or at a caller-given length. Each entry is read through the entry type's
 * DeserializeLengthDelimited. It is written by that type's Serialize into a scratch MemoryStream
 * borrowed from ProtocolParser.Stack.
 */
namespace Gen.Com.Elroria.Warlands.Protocol.Data {
  [global::System.Serializable]
  public class DataSendableInventoryNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf {
    public DataSendableInventoryNetwork() {
    }
    /// <summary>
    /// Stays null on an instance built by the constructor. Every Deserialize overload replaces null
    /// with an empty list, so a parsed message never has null Entries, even when it holds no
    /// entries.
    /// </summary>
    public System.Collections.Generic.List<DataDoubleInventoryEntryNetwork> Entries { get; set; }
    public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
      // Parses into this instance, so entries from the buffer are added to any already in Entries
      // instead of replacing them.
      return DataSendableInventoryNetwork.Deserialize(buffer, this);
    }
    public static DataSendableInventoryNetwork Deserialize(global::System.IO.Stream stream) {
      DataSendableInventoryNetwork instance = new DataSendableInventoryNetwork();
      DataSendableInventoryNetwork.Deserialize(stream, instance);
      return instance;
    }
    public static DataSendableInventoryNetwork DeserializeLengthDelimited(global::System.IO.Stream stream) {
      DataSendableInventoryNetwork instance = new DataSendableInventoryNetwork();
      DataSendableInventoryNetwork.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static DataSendableInventoryNetwork DeserializeLength(global::System.IO.Stream stream, int length) {
      DataSendableInventoryNetwork instance = new DataSendableInventoryNetwork();
      DataSendableInventoryNetwork.DeserializeLength(stream, length, instance);
      return instance;
    }
    public static DataSendableInventoryNetwork Deserialize(byte[] buffer) {
      DataSendableInventoryNetwork instance = new DataSendableInventoryNetwork();
      using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
        DataSendableInventoryNetwork.Deserialize(ms, instance);
      return instance;
    }
    public static DataSendableInventoryNetwork Deserialize(byte[] buffer, DataSendableInventoryNetwork instance) {
      using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
        DataSendableInventoryNetwork.Deserialize(ms, instance);
      return instance;
    }
    public static DataSendableInventoryNetwork Deserialize(global::System.IO.Stream stream, DataSendableInventoryNetwork instance) {
      // Existing entries are kept, and parsed ones are appended after them.
      if(instance.Entries == null)
        instance.Entries = new global::System.Collections.Generic.List<DataDoubleInventoryEntryNetwork>();
      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        switch (keyByte) {
        // Key byte 10 is field 1 with wire type 2 (length-delimited), since (1 << 3) | 2 = 10.
        case 10:
          // Each entry is read by the entry type's DeserializeLengthDelimited, which matches the
          // length prefix that Serialize writes before each entry. Entries keep the order they
          // have on the wire.
          instance.Entries.Add(DataDoubleInventoryEntryNetwork.DeserializeLengthDelimited(stream));
          continue;
        default: {
          global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
          switch(key.Field) {
            default:
              // Unknown fields are skipped, so extra fields sent by the other end do not stop
              // parsing.
              global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
              break;
            case 0:
              // Field 0 never occurs in valid input, so seeing it means the stream is misaligned.
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
          }
          continue;
        }
        } // switch
      }
      return instance;
    }
    public static DataSendableInventoryNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, DataSendableInventoryNetwork instance) {
      if(instance.Entries == null)
        instance.Entries = new global::System.Collections.Generic.List<DataDoubleInventoryEntryNetwork>();
      // The limit is the position just past this message. For example, a prefix of 12 that
      // finishes reading at Position 1 gives a limit of 13, and the nested entry reads must end
      // exactly there.
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (true)
      {
        if (stream.Position >= limit)
        {
          // Stopping exactly at the limit ends the message. An entry that reads past it means the
          // lengths disagree, which is reported as an error.
          if (stream.Position == limit)
            break;
          else
            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // Input that ends before the limit is an error, because the prefix promised more bytes.
        if (keyByte == -1)
          throw new System.IO.EndOfStreamException();
        switch (keyByte) {
        case 10:
          instance.Entries.Add(DataDoubleInventoryEntryNetwork.DeserializeLengthDelimited(stream));
          continue;
        default: {
          global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
          switch(key.Field) {
            default:
              global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
              break;
            case 0:
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
          }
          continue;
        }
        } // switch
      }
      return instance;
    }

    public static DataSendableInventoryNetwork DeserializeLength(global::System.IO.Stream stream, int length, DataSendableInventoryNetwork instance) {
      if(instance.Entries == null)
        instance.Entries = new global::System.Collections.Generic.List<DataDoubleInventoryEntryNetwork>();
      // Runs the same bounded loop, with the length supplied by the caller instead of read from
      // the stream.
      long limit = stream.Position + length;
      while (true)
      {
        if (stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          else
            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new System.IO.EndOfStreamException();
        switch (keyByte) {
        case 10:
          instance.Entries.Add(DataDoubleInventoryEntryNetwork.DeserializeLengthDelimited(stream));
          continue;
        default: {
          global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
          switch(key.Field) {
            default:
              global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
              break;
            case 0:
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
          }
          continue;
        }
        } // switch
      }
      return instance;
    }
    public byte[] ToBytes() {
      return DataSendableInventoryNetwork.SerializeToBytes(this);
    }
    public static void Serialize(global::System.IO.Stream stream, DataSendableInventoryNetwork instance) {
      // The scratch stream is reused for every entry and returned to the shared stack after the
      // loop.
      global::System.IO.MemoryStream ms = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      
      // Null or empty Entries write nothing, and that reads back as an empty list.
      if (instance.Entries != null) {
        foreach(DataDoubleInventoryEntryNetwork element in instance.Entries)  {
        stream.WriteByte((byte)10);
        // Clears the previous entry's bytes so that the length below counts only this entry.
        ms.SetLength(0);
        DataDoubleInventoryEntryNetwork.Serialize(ms, element);
        // An entry's length must be known before its bytes go out, which is why it is serialized
        // into scratch first. For example, entries of 3 and 5 bytes produce 0A 03 … 0A 05 …, which
        // is 12 bytes in all.
        uint packedLength = (uint)ms.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, packedLength);
        // GetBuffer returns the underlying array, which can be longer than the data, so only
        // packedLength bytes are copied.
        stream.Write(ms.GetBuffer(), 0, (int)packedLength);
        } // foreach
      } // if
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
    }

    public static byte[] SerializeToBytes(DataSendableInventoryNetwork instance) {
      using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream()) {
        DataSendableInventoryNetwork.Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    /// <summary>
    /// Prefixes the whole message with its byte count so that DeserializeLengthDelimited can find
    /// where it ends. With the 12-byte example above, the output starts with 0C.
    /// </summary>
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, DataSendableInventoryNetwork instance) {
      byte[] vals = SerializeToBytes(instance);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)vals.Length);
      stream.Write(vals, 0, vals.Length);
    }
  }
}
