/*
 * Carries a single enum value between server and client in Protocol Buffers wire format, stored as
 * field 1 and encoded as a varint. The Deserialize overloads that take no instance create a fresh
 * object and pass it to the instance-taking ones, which hold the parsing loops. The byte-array
 * overloads first wrap the buffer in a MemoryStream. Writing runs the other way: SerializeToBytes
 * and SerializeLengthDelimited both build on Serialize. The three parsing loops differ only in
 * where they stop: at end of stream, at a varint length prefix, or at a caller-given length.
 */
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Tracking {
  [global::System.Serializable]
  public class DataServerToClientTrackingNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf {
    public DataServerToClientTrackingNetwork() {
    }
    /// <summary>
    /// Holds the decoded enum. A fresh instance starts at 0, which is REGISTRATION, so a message
    /// without field 1 reads back as REGISTRATION.
    /// </summary>
    public DataServerToClientTrackingNetwork.DataServerToClientTrackingType Value { get; set; }
    public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
      // Parses into this same object, so Value changes only if the buffer contains field 1;
      // otherwise the earlier value remains.
      return DataServerToClientTrackingNetwork.Deserialize(buffer, this);
    }
    public static DataServerToClientTrackingNetwork Deserialize(global::System.IO.Stream stream) {
      DataServerToClientTrackingNetwork instance = new DataServerToClientTrackingNetwork();
      DataServerToClientTrackingNetwork.Deserialize(stream, instance);
      return instance;
    }
    public static DataServerToClientTrackingNetwork DeserializeLengthDelimited(global::System.IO.Stream stream) {
      DataServerToClientTrackingNetwork instance = new DataServerToClientTrackingNetwork();
      DataServerToClientTrackingNetwork.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static DataServerToClientTrackingNetwork DeserializeLength(global::System.IO.Stream stream, int length) {
      DataServerToClientTrackingNetwork instance = new DataServerToClientTrackingNetwork();
      DataServerToClientTrackingNetwork.DeserializeLength(stream, length, instance);
      return instance;
    }
    public static DataServerToClientTrackingNetwork Deserialize(byte[] buffer) {
      DataServerToClientTrackingNetwork instance = new DataServerToClientTrackingNetwork();
      using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
        DataServerToClientTrackingNetwork.Deserialize(ms, instance);
      return instance;
    }
    public static DataServerToClientTrackingNetwork Deserialize(byte[] buffer, DataServerToClientTrackingNetwork instance) {
      using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
        DataServerToClientTrackingNetwork.Deserialize(ms, instance);
      return instance;
    }
    /// <summary>
    /// Reads fields until ReadByte returns -1, so the stream must hold this one message with
    /// nothing after it. If field 1 appears more than once, each occurrence overwrites Value and
    /// the last one wins.
    /// </summary>
    public static DataServerToClientTrackingNetwork Deserialize(global::System.IO.Stream stream, DataServerToClientTrackingNetwork instance) {
      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        switch (keyByte) {
        // Key byte 8 is field 1 with wire type 0 (varint), since (1 << 3) | 0 = 8; for example,
        // the bytes 08 01 set Value to PAY_USER.
        case 8:
          // The varint is cast straight to the enum, with no check that it is one of the declared
          // members.
          instance.Value = (DataServerToClientTrackingNetwork.DataServerToClientTrackingType) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
          continue;
        default: {
          // Any other first byte is decoded as a full key, which may take further bytes from the
          // stream.
          global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
          switch(key.Field) {
            default:
              // Unknown fields are skipped rather than rejected, so messages that carry extra
              // fields still parse.
              global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
              break;
            case 0:
              // Field number 0 is never valid in the format, so reaching it means the stream is
              // misaligned or corrupt.
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
          }
          continue;
        }
        } // switch
      }
      return instance;
    }
    /// <summary>
    /// Reads a varint length prefix, then parses exactly that many bytes, which needs a stream with
    /// Position. Example: reading the prefix 02 from position 0 leaves Position at 1, so limit is
    /// 3; the bytes 08 01 then end at 3 and the loop stops.
    /// </summary>
    public static DataServerToClientTrackingNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, DataServerToClientTrackingNetwork instance) {
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (true)
      {
        // Landing exactly on the limit ends the message. Overshooting means a field ran past the
        // declared length, which is an error.
        if (stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          else
            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // Unlike the plain Deserialize, running out of input before the limit is an error here,
        // because the prefix promised more bytes.
        if (keyByte == -1)
          throw new System.IO.EndOfStreamException();
        switch (keyByte) {
        case 8:
          instance.Value = (DataServerToClientTrackingNetwork.DataServerToClientTrackingType) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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

    /// <summary>
    /// Uses the same bounded loop as DeserializeLengthDelimited, but the caller supplies the length
    /// instead of it being read from the stream.
    /// </summary>
    public static DataServerToClientTrackingNetwork DeserializeLength(global::System.IO.Stream stream, int length, DataServerToClientTrackingNetwork instance) {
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
        case 8:
          instance.Value = (DataServerToClientTrackingNetwork.DataServerToClientTrackingType) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
      return DataServerToClientTrackingNetwork.SerializeToBytes(this);
    }
    /// <summary>
    /// Writes field 1 every time, even when Value is 0, so PAY_USER becomes 08 01 and REGISTRATION
    /// becomes 08 00.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, DataServerToClientTrackingNetwork instance) {
      global::System.IO.MemoryStream ms = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      
      stream.WriteByte((byte)8);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) instance.Value);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
    }

    /// <summary>
    /// A fresh MemoryStream is used so that ToArray returns exactly the bytes Serialize wrote.
    /// </summary>
    public static byte[] SerializeToBytes(DataServerToClientTrackingNetwork instance) {
      using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream()) {
        DataServerToClientTrackingNetwork.Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    /// <summary>
    /// Serializes to an array first to learn its length, then writes that length as a varint ahead
    /// of the bytes. PAY_USER gives 02 08 01, which DeserializeLengthDelimited reads back.
    /// </summary>
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, DataServerToClientTrackingNetwork instance) {
      byte[] vals = SerializeToBytes(instance);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)vals.Length);
      stream.Write(vals, 0, vals.Length);
    }
    /// <summary>
    /// These integers are the wire values, since Serialize casts through ulong, so both ends must
    /// agree on the numbers.
    /// </summary>
    public enum DataServerToClientTrackingType {
            REGISTRATION = 0,
            PAY_USER = 1,
    }
  }
}
