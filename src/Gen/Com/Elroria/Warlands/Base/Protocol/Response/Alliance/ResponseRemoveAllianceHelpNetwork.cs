/*
 * Converts an alliance help removal response between objects and protocol buffer wire bytes: a
 * status code, a list of entity updates and an integer help id. Reading runs through one of two
 * loops: Deserialize(Stream, instance) reads until the stream ends, while DeserializeLength stops
 * at a byte limit and is used by the length-prefixed entry points. The other Deserialize overloads
 * only create an instance or wrap a byte array before calling one of these loops. Writing goes
 * through Serialize, which borrows a scratch stream from the library's shared stack to measure
 * nested messages, and the byte-array and length-prefixed writers both call it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::SilentOrbit.ProtocolBuffers;
using System;
using System.Collections.Generic;
using System.IO;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance {
  /// <summary>
  /// Keys follow the standard protobuf layout (field number shifted left by three, plus wire type),
  /// so 10 and 18 are fields 1 and 2 as length-delimited messages and 24 is field 3 as a varint.
  /// </summary>
  [global::System.Serializable]
  public class ResponseRemoveAllianceHelpNetwork : pb::IProtoBuf {

    public ResponseRemoveAllianceHelpNetwork() {}
    
    /// <summary>
    ///  Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork
    /// </summary>
    public global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode {
      get;
      set;
    }

    /// <summary>
    ///  Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork
    /// </summary>
    public List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates {
      get;
      set;
    }

    /// <summary>
    ///  int
    /// </summary>
    public int HelpId {
      get;
      set;
    }

    /// <summary>
    /// Reads into this existing object rather than a new one, so the entity update list keeps its
    /// current entries and new ones are appended after them.
    /// </summary>
    public pb::IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    /// <summary>
    /// Creates a new object of type T.
    /// </summary>
    public static ResponseRemoveAllianceHelpNetwork Deserialize(byte[] buffer) {
      var instance = new ResponseRemoveAllianceHelpNetwork();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static ResponseRemoveAllianceHelpNetwork Deserialize(byte[] buffer, ResponseRemoveAllianceHelpNetwork instance) { using (var ms = new MemoryStream(buffer)) return Deserialize(ms, instance); }
    public static ResponseRemoveAllianceHelpNetwork Deserialize(Stream stream) { ResponseRemoveAllianceHelpNetwork instance = new ResponseRemoveAllianceHelpNetwork(); Deserialize(stream, instance); return instance; }
    public static ResponseRemoveAllianceHelpNetwork DeserializeLengthDelimited(Stream stream) { ResponseRemoveAllianceHelpNetwork instance = new ResponseRemoveAllianceHelpNetwork(); DeserializeLengthDelimited(stream, instance); return instance; }
    public static ResponseRemoveAllianceHelpNetwork DeserializeLength(Stream stream, int length) { ResponseRemoveAllianceHelpNetwork instance = new ResponseRemoveAllianceHelpNetwork(); DeserializeLength(stream, length, instance); return instance; }
    /// <summary>
    /// Reads keys until ReadByte reports end of stream, so the stream must hold exactly one message
    /// with nothing after it.
    /// </summary>
    public static ResponseRemoveAllianceHelpNetwork Deserialize(Stream stream, ResponseRemoveAllianceHelpNetwork instance) {
      // Creating the list up front lets case 18 call Add without a null check, and a message with
      // no updates still comes back with an empty list rather than null.
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      while(true){
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        switch (keyByte) {
      
          case 10:
            // The first status code creates a new object; a repeated field 1 is merged into that
            // same object instead of replacing it.
            if (instance.StatusCode == null) {
              instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
              break;
            }
            Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            break;
          case 18:
            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            break;
          case 24:
            // HelpId is written as a 64-bit varint, so a negative id such as -5 arrives as ten
            // bytes; casting back to int keeps the low 32 bits and restores -5.
            instance.HelpId = (int)pb::ProtocolParser.ReadUInt64(stream);
            break;
          default: {
            // Unknown keys may be several bytes long, so ReadKey finishes the varint that started
            // with this byte; a field number of 0 can only come from corrupt input.
            pb::Key key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field = key.Field;
            if (field == 0)
              throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            // Skipped fields are not stored, so Serialize never writes them back out.
            pb::ProtocolParser.SkipKey(stream, key);
            break;
          }
        }
      }
      return instance;
    }
    /// <summary>
    /// The varint length prefix decides how many following bytes belong to this message.
    /// </summary>
    public static ResponseRemoveAllianceHelpNetwork DeserializeLengthDelimited(Stream stream, ResponseRemoveAllianceHelpNetwork instance) { long length = pb::ProtocolParser.ReadUInt32(stream); return DeserializeLength(stream, (int)length, instance); }
    public static ResponseRemoveAllianceHelpNetwork DeserializeLength(Stream stream, int length, ResponseRemoveAllianceHelpNetwork instance) {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      long limit = stream.Position + length;
      while(true){
        // A nested read that crossed the limit means the length prefix and the contents disagree,
        // which is an error; landing exactly on the limit is the normal end.
        if (stream.Position >= limit) {
          if (stream.Position == limit)
            break;
          throw new pb::ProtocolBufferException("Read past max limit");
        }
        // Inside a bounded message, running out of bytes before the limit is an error rather than
        // a normal end.
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new System.IO.EndOfStreamException();
        switch (keyByte) {
      
          case 10:
            if (instance.StatusCode == null) {
              instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
              break;
            }
            Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            break;
          case 18:
            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            break;
          case 24:
            instance.HelpId = (int)pb::ProtocolParser.ReadUInt64(stream);
            break;
          default: {
            pb::Key key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field = key.Field;
            if (field == 0)
              throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            pb::ProtocolParser.SkipKey(stream, key);
            break;
          }
        }
      }
      return instance;
    }

    public byte[] ToBytes()
    {
      return ResponseRemoveAllianceHelpNetwork.SerializeToBytes(this);
    }
    public static void Serialize(global::System.IO.Stream stream, ResponseRemoveAllianceHelpNetwork instance)
    {
      // Each nested message is first serialized into this scratch stream so that its byte length
      // is known, because the length must be written before the bytes.
      var msField = pb::ProtocolParser.Stack.Pop();
      
      if (instance.StatusCode != null) {
      
        //Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork
        stream.WriteByte((byte)10);
        // Truncating before each use stops bytes from an earlier nested message from leaking into
        // the next one.
        msField.SetLength(0);
        Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
        uint length = (uint)msField.Length;
        pb::ProtocolParser.WriteUInt32(stream, length);
        // Only the first length bytes of the scratch buffer are copied, because the buffer can be
        // larger than the data it holds.
        stream.Write(msField.GetBuffer(), 0, (int)length);
      }
      if (instance.EntityUpdates != null) {
        foreach (var kvp in instance.EntityUpdates) {
          //Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork
          stream.WriteByte((byte)18);
          msField.SetLength(0);
          Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, kvp);
          uint length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      //int
      stream.WriteByte((byte)24);
      // HelpId has no presence check and is written even when it is 0.
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.HelpId);
      // Returns the borrowed scratch stream to the shared stack so that other Serialize calls can
      // reuse it.
      pb::ProtocolParser.Stack.Push(msField);
    }

    public static byte[] SerializeToBytes(ResponseRemoveAllianceHelpNetwork instance)
    {
      using (var ms = new MemoryStream()) { Serialize(ms, instance); return ms.ToArray(); }
    }

    public static void SerializeLengthDelimited(Stream stream, ResponseRemoveAllianceHelpNetwork instance)
    {
      // Serializes into a separate array first, because the length prefix has to be written before
      // the body.
      var bytes = ResponseRemoveAllianceHelpNetwork.SerializeToBytes(instance);
      pb::ProtocolParser.WriteUInt32(stream, (uint)bytes.Length);
      stream.Write(bytes, 0, bytes.Length);
    }

  }

}

#endregion

#pragma warning restore 1591, 0612, 3021
