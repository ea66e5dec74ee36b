/*
 * Converts the response to a repair-all-buildings request between objects and protocol buffer wire
 * bytes: a status code, a list of entity updates, an integer area id and a list of building views.
 * Deserialize(Stream, instance) reads fields until the stream ends, and DeserializeLength reads
 * until a byte limit set by a length prefix; the remaining Deserialize overloads only allocate an
 * instance or wrap a byte array before calling one of these loops. Both loops dispatch on the same
 * four keys and skip any others. Serialize writes fields 1 to 4 in order, using a scratch stream
 * from the library's shared stack to measure each nested message, and SerializeToBytes and
 * SerializeLengthDelimited build on it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::SilentOrbit.ProtocolBuffers;
using System;
using System.Collections.Generic;
using System.IO;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area {
  /// <summary>
  /// Wire keys use the standard protobuf layout: 10, 18 and 34 are fields 1, 2 and 4 as
  /// length-delimited messages, and 24 is field 3 as a varint, since (4 &lt;&lt; 3) | 2 = 34 and (3
  /// &lt;&lt; 3) | 0 = 24.
  /// </summary>
  [global::System.Serializable]
  public class ResponseRepairAllBuildingsNetwork : pb::IProtoBuf {

    public ResponseRepairAllBuildingsNetwork() {}
    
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
    public int AreaId {
      get;
      set;
    }

    /// <summary>
    ///  Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork
    /// </summary>
    public List<global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork> Buildings {
      get;
      set;
    }

    /// <summary>
    /// Deserializes into this object, so both lists keep their existing entries and new ones are
    /// appended, and a status code already present receives the merged fields.
    /// </summary>
    public pb::IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    /// <summary>
    /// Creates a new object of type T.
    /// </summary>
    public static ResponseRepairAllBuildingsNetwork Deserialize(byte[] buffer) {
      var instance = new ResponseRepairAllBuildingsNetwork();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static ResponseRepairAllBuildingsNetwork Deserialize(byte[] buffer, ResponseRepairAllBuildingsNetwork instance) { using (var ms = new MemoryStream(buffer)) return Deserialize(ms, instance); }
    public static ResponseRepairAllBuildingsNetwork Deserialize(Stream stream) { ResponseRepairAllBuildingsNetwork instance = new ResponseRepairAllBuildingsNetwork(); Deserialize(stream, instance); return instance; }
    public static ResponseRepairAllBuildingsNetwork DeserializeLengthDelimited(Stream stream) { ResponseRepairAllBuildingsNetwork instance = new ResponseRepairAllBuildingsNetwork(); DeserializeLengthDelimited(stream, instance); return instance; }
    public static ResponseRepairAllBuildingsNetwork DeserializeLength(Stream stream, int length) { ResponseRepairAllBuildingsNetwork instance = new ResponseRepairAllBuildingsNetwork(); DeserializeLength(stream, length, instance); return instance; }
    /// <summary>
    /// This loop ends only at end of stream, so it suits a buffer that holds exactly this one
    /// message.
    /// </summary>
    public static ResponseRepairAllBuildingsNetwork Deserialize(Stream stream, ResponseRepairAllBuildingsNetwork instance) {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // Both lists are created before reading so that cases 18 and 34 can call Add directly, and
      // an empty message still gives empty lists rather than null.
      if(instance.Buildings == null)
        instance.Buildings = new List<Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork>();
      while(true){
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        switch (keyByte) {
      
          case 10:
            // A second field 1 is merged into the status code already read instead of replacing
            // it, which follows protobuf rules for repeated embedded messages.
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
            instance.AreaId = (int)pb::ProtocolParser.ReadUInt64(stream);
            break;
          case 34:
            // Each field 4 entry adds one building, so the list keeps the order in which the
            // entries appear on the wire.
            instance.Buildings.Add(Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream));
            break;
          default: {
            // Any other key is decoded in full to find its wire type and skipped; its data is
            // dropped, and field number 0 is treated as corrupt input.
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
    /// <summary>
    /// Reads the varint length prefix and then parses exactly that many bytes, for example when
    /// this message is nested inside another.
    /// </summary>
    public static ResponseRepairAllBuildingsNetwork DeserializeLengthDelimited(Stream stream, ResponseRepairAllBuildingsNetwork instance) { long length = pb::ProtocolParser.ReadUInt32(stream); return DeserializeLength(stream, (int)length, instance); }
    public static ResponseRepairAllBuildingsNetwork DeserializeLength(Stream stream, int length, ResponseRepairAllBuildingsNetwork instance) {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      if(instance.Buildings == null)
        instance.Buildings = new List<Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork>();
      // The end position is worked out from the current Position, so the stream must report its
      // position; for example, starting at 20 with length 15 gives a limit of 35.
      long limit = stream.Position + length;
      while(true){
        // Reaching the limit exactly ends the message; being past it means a nested field overran
        // the declared length, and an exception is thrown.
        if (stream.Position >= limit) {
          if (stream.Position == limit)
            break;
          throw new pb::ProtocolBufferException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // End of stream before the limit means the message was cut short, so this is an error
        // here, unlike in the unbounded loop.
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
            instance.AreaId = (int)pb::ProtocolParser.ReadUInt64(stream);
            break;
          case 34:
            instance.Buildings.Add(Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream));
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
      return ResponseRepairAllBuildingsNetwork.SerializeToBytes(this);
    }
    public static void Serialize(global::System.IO.Stream stream, ResponseRepairAllBuildingsNetwork instance)
    {
      // The scratch stream is shared by every nested field below; it is taken once here and
      // returned at the end.
      var msField = pb::ProtocolParser.Stack.Pop();
      
      if (instance.StatusCode != null) {
      
        //Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork
        stream.WriteByte((byte)10);
        // Clearing the scratch stream before each nested write keeps one message's bytes from
        // mixing with the next.
        msField.SetLength(0);
        Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
        uint length = (uint)msField.Length;
        pb::ProtocolParser.WriteUInt32(stream, length);
        // The length prefix written just before this must match the number of bytes copied, so
        // only length bytes of the buffer are written.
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
      // AreaId is always written, even when it is 0, so every message produced here contains field
      // 3.
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
      // A null Buildings list writes nothing, and so does an empty one; readers then get an empty
      // list back.
      if (instance.Buildings != null) {
        foreach (var kvp in instance.Buildings) {
          //Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork
          stream.WriteByte((byte)34);
          msField.SetLength(0);
          Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.Serialize(msField, kvp);
          uint length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      // Returns the scratch stream to the shared stack so that later Serialize calls can reuse it.
      pb::ProtocolParser.Stack.Push(msField);
    }

    public static byte[] SerializeToBytes(ResponseRepairAllBuildingsNetwork instance)
    {
      // ToArray copies only the bytes written, so the result is exactly the encoded message.
      using (var ms = new MemoryStream()) { Serialize(ms, instance); return ms.ToArray(); }
    }

    public static void SerializeLengthDelimited(Stream stream, ResponseRepairAllBuildingsNetwork instance)
    {
      // The whole body is serialized first because its byte count is needed for the varint prefix
      // written ahead of it.
      var bytes = ResponseRepairAllBuildingsNetwork.SerializeToBytes(instance);
      pb::ProtocolParser.WriteUInt32(stream, (uint)bytes.Length);
      stream.Write(bytes, 0, bytes.Length);
    }

  }

}

#endregion

#pragma warning restore 1591, 0612, 3021
