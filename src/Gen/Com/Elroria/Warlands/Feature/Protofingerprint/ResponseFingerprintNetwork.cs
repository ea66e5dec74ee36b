/*
 * Reads and writes a fingerprint response as a protocol buffers message with three
 * length-delimited fields. Field 1 is a status code, field 2 repeats once per entity update, and
 * field 3 is a UTF-8 fingerprint string. The Deserialize overloads all reach one of three loops
 * that end at end of stream, at a varint length prefix, or at a caller-given length. Each loop
 * switches on the raw key byte and merges into the supplied instance. Serialize emits the fields
 * in order 1, 2, 3, sizing nested messages through a pooled scratch MemoryStream.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SilentOrbit.ProtocolBuffers;
using System.IO;
using System.Text;
namespace Gen.Com.Elroria.Warlands.Feature.Protofingerprint
{
  [global::System.Serializable]
  public class ResponseFingerprintNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
  {
    /// <summary>
    /// EntityUpdates starts null here. Every deserialize path creates it, and Serialize checks for
    /// null before iterating.
    /// </summary>
    public ResponseFingerprintNetwork() {}
    
    public global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }

    /// <summary>
    /// Repeated field 2: elements are appended in the order they appear on the wire.
    /// </summary>
    public List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }

    /// <summary>
    /// Field 3: null means the field is absent. An empty string is still written, as a zero-length
    /// value.
    /// </summary>
    public string Fingerprint { get; set; }
    /// <summary>
    /// Reads the buffer into this object itself, so existing values are merged with or replaced by
    /// the new ones as Deserialize(Stream, instance) describes.
    /// </summary>
    public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public static ResponseFingerprintNetwork Deserialize(Stream stream)
    {
      ResponseFingerprintNetwork instance = new ResponseFingerprintNetwork();
      Deserialize(stream, instance);
      return instance;
    }
    public static ResponseFingerprintNetwork DeserializeLengthDelimited(Stream stream)
    {
      ResponseFingerprintNetwork instance = new ResponseFingerprintNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    public static ResponseFingerprintNetwork DeserializeLength(Stream stream, int length)
    {
      ResponseFingerprintNetwork instance = new ResponseFingerprintNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }
    public static ResponseFingerprintNetwork Deserialize(byte[] buffer)
    {
      ResponseFingerprintNetwork instance = new ResponseFingerprintNetwork();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    /// <summary>
    /// Reusing a populated instance merges: the status is merged, updates are appended and
    /// Fingerprint is overwritten if present.
    /// </summary>
    public static ResponseFingerprintNetwork Deserialize(byte[] buffer, ResponseFingerprintNetwork instance)
    {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    public static ResponseFingerprintNetwork Deserialize(Stream stream, ResponseFingerprintNetwork instance)
    {
      // The list is only created when missing, so old entries survive a second deserialize into
      // the same object.
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      while (true)
      {
        // Key bytes are (field << 3) | 2, giving 10, 18 and 26 for fields 1 to 3. End of stream
        // between fields is the normal way this loop finishes.
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        
        switch (keyByte)
        {
          case 10:
            // A repeated status field merges into the object already read rather than replacing
            // it.
            if(instance.StatusCode == null)
              instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 26:
            // A later field 3 replaces an earlier one, unlike field 2, which accumulates.
            // ReadString consumes the length prefix and decodes UTF-8.
            instance.Fingerprint = ProtocolParser.ReadString(stream);
            continue;
          default:
            // Unrecognised keys, including known numbers with another wire type, are read as full
            // varint keys and their values skipped.
            Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field = key.Field;
            // Field 0 cannot occur in valid protobuf, so reading it means the stream is
            // misaligned.
            if (field == 0)
              throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            
            ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }

      return instance;
    }
    public static ResponseFingerprintNetwork DeserializeLengthDelimited(Stream stream, ResponseFingerprintNetwork instance)
    {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // The prefix is converted to an absolute end position. A prefix of 12 read when Position
      // reaches 3 gives a limit of 15. The stream must support Position.
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (true)
      {
        // Exactly reaching the limit ends the message. Overshooting means an inner value claimed
        // more bytes than the outer length allowed.
        if (stream.Position >= limit) {
          if (stream.Position == limit)
            break;
          else
            throw new ProtocolBufferException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // Inside a bounded message, a premature end of stream is an error, not a normal finish.
        if (keyByte == -1)
          throw new System.IO.EndOfStreamException();
        
        switch (keyByte)
        {
          case 10:
            if(instance.StatusCode == null)
              instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 26:
            instance.Fingerprint = ProtocolParser.ReadString(stream);
            continue;
          default:
            Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field = key.Field;
            if (field == 0)
              throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            
            ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }

      return instance;
    }
    public static ResponseFingerprintNetwork DeserializeLength(Stream stream, int length, ResponseFingerprintNetwork instance)
    {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // The caller supplies the byte count directly; no prefix is consumed before the loop.
      long limit = stream.Position + length;
      while (true)
      {
        if (stream.Position >= limit) {
          if (stream.Position == limit)
            break;
          else
            throw new ProtocolBufferException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new System.IO.EndOfStreamException();
        
        switch (keyByte)
        {
          case 10:
            if(instance.StatusCode == null)
              instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 26:
            instance.Fingerprint = ProtocolParser.ReadString(stream);
            continue;
          default:
            Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field = key.Field;
            if (field == 0)
              throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            
            ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }

      return instance;
    }
    public byte[] ToBytes()
    {
      return SerializeToBytes(this);
    }
    public static void Serialize(Stream stream, ResponseFingerprintNetwork instance)
    {
      // The pooled scratch stream receives each nested message so its length is known before the
      // length prefix is written. It is pushed back at the end.
      var msField1 = ProtocolParser.Stack.Pop();
      if(instance.StatusCode != null)
      {
        ;
        stream.WriteByte(10);
        // Truncating clears whatever the previous nested message left in the shared scratch
        // stream.
        msField1.SetLength(0);
        global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField1, instance.StatusCode);
        uint bytesField1 = (uint)msField1.Length;
        ProtocolParser.WriteUInt32(stream, bytesField1);
        // Only bytesField1 bytes are copied, because GetBuffer can return spare capacity beyond
        // the written data.
        stream.Write(msField1.GetBuffer(), 0, (int)bytesField1);
      }
      if(instance.EntityUpdates != null)
      {
        
        // Each element becomes its own key-18 record, so an empty list produces no bytes at all.
        foreach(var i in instance.EntityUpdates)
        {
          ;
          stream.WriteByte(18);
          msField1.SetLength(0);
          global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField1, i);
          uint bytesField1 = (uint)msField1.Length;
          ProtocolParser.WriteUInt32(stream, bytesField1);
          stream.Write(msField1.GetBuffer(), 0, (int)bytesField1);
        }
      }
      if(instance.Fingerprint != null)
      {
        ;
        stream.WriteByte(26);
        // The string is encoded to UTF-8 and written as a length-delimited byte field. It needs no
        // scratch stream because the byte array's length is already known.
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.Fingerprint));
      }
      // Returning the scratch stream to the pool makes it available to the next Serialize call.
      ProtocolParser.Stack.Push(msField1);
    }
    public static byte[] SerializeToBytes(ResponseFingerprintNetwork instance)
    {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    /// <summary>
    /// Builds the whole body first so its exact length can be written as a varint prefix ahead of
    /// it. DeserializeLengthDelimited reads this layout back.
    /// </summary>
    public static void SerializeLengthDelimited(Stream stream, ResponseFingerprintNetwork instance)
    {
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint) buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }
  
}
