/*
 * Converts one protocol-buffer message to and from bytes: a status code, entity updates, an area
 * id, a list of updated production slots, a production type and a response type. ToObject and the
 * Deserialize and DeserializeLength overloads all hand off to three loops that read a one-byte key
 * per field. Each loop either fills a property, appends to one of two lists or skips an unknown
 * field. The loops differ only in whether they stop at end of stream, at a length prefix or at a
 * length given by the caller. Serialize writes the fields in field-number order and stages each
 * nested message in a pooled MemoryStream so its length can be written first. ToBytes,
 * SerializeToBytes and SerializeLengthDelimited build on Serialize.
 */
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production {
    
    
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Text;
    using global::System.IO;
    using global::System.Linq;
    using global::SilentOrbit.ProtocolBuffers;
    
    /// <summary>
    /// Properties start as null, and AreaId starts at 0. Decoding creates both lists if they are
    /// missing. Encoding skips null nested messages and null lists but always writes AreaId.
    /// </summary>
    [global::System.Serializable]
    public class ResponseMilitaryProductionUpdateNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf {

        #region Construct

        /// <summary>
        /// The default constructor.
        /// </summary>
        public ResponseMilitaryProductionUpdateNetwork() {
        }
        #endregion

        /// <summary>
        /// Field 1, a nested message. It is written only when not null.
        /// </summary>
        public global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode {
            get; set;
        }

        /// <summary>
        /// Field 2, repeated. Decoded entries are appended, so reusing an instance keeps the
        /// entries it already had.
        /// </summary>
        public global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates {
            get; set;
        }
        
        /// <summary>
        /// Field 3, a varint. It is cast to ulong when written and back to int when read, so
        /// negative values survive. For example, -2 becomes 0xFFFFFFFFFFFFFFFE on the wire and -2
        /// again on read.
        /// </summary>
        public int AreaId {
            get; set;
        }

        /// <summary>
        /// Field 4, repeated. Each slot is its own length-delimited entry, and entries are appended
        /// in the order they are received.
        /// </summary>
        public global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork> UpdatedList {
            get; set;
        }

        /// <summary>
        /// Field 5, a nested message. If it arrives more than once, the later copies merge into the
        /// first.
        /// </summary>
        public global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork MilitaryType {
            get; set;
        }

        /// <summary>
        /// Field 6, a nested message. It follows the same merge rule as MilitaryType.
        /// </summary>
        public global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryResponseTypeNetwork ResponseType {
            get; set;
        }
  
        /// <summary>
        /// byte[] to object
        /// </summary>
        public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
            // Decodes into this object and returns it. Existing list entries are kept and new ones
            // are appended after them.
            return Deserialize(buffer, this);
        }

        #region Static Deserialize methods

        /// <summary>
        /// Decodes everything up to the end of the stream. No length prefix is expected.
        /// </summary>
        public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionUpdateNetwork Deserialize(global::System.IO.Stream stream) {
            global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionUpdateNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionUpdateNetwork();
            Deserialize(stream, instance);
            return instance;
        }

        /// <summary>
        /// Reads a varint length first, then exactly that many bytes of message.
        /// </summary>
        public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionUpdateNetwork DeserializeLengthDelimited(global::System.IO.Stream stream) {
            global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionUpdateNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionUpdateNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        /// <summary>
        /// Decodes a body of the given length. Nothing is read for the length itself.
        /// </summary>
        public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionUpdateNetwork DeserializeLength(global::System.IO.Stream stream, int length) {
            global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionUpdateNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionUpdateNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }


        /// <summary>
        /// Treats the buffer as exactly one message.
        /// </summary>
        public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionUpdateNetwork Deserialize(byte[] buffer) {
            global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionUpdateNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionUpdateNetwork();
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Fills the given instance instead of creating one, with the merge and append behaviour of
        /// the stream overload.
        /// </summary>
        public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionUpdateNetwork Deserialize(byte[] buffer, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionUpdateNetwork instance) {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// The loop that runs to end of stream. It suits a stream or buffer that holds this message
        /// and nothing else.
        /// </summary>
        public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionUpdateNetwork Deserialize(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionUpdateNetwork instance) {
            // Both lists have to exist before the loop, because the repeated-field cases call Add
            // with no null check.
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            if(instance.UpdatedList == null)
                instance.UpdatedList = new List<global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork>();
            while (true)
            {
                // Each key byte is (field << 3) | wire type, so fields 1 to 6 fit in one byte. For
                // example, 50 is field 6 with wire type 2 and 24 is field 3 with wire type 0.
                var key = stream.ReadByte();
                switch (key) {
                    // End of stream is the normal way out of this loop. This break leaves the
                    // switch and the break that follows it leaves the while.
                    case -1:
                        break;
                   case 10:
                        // A repeated StatusCode is merged into the existing object instead of
                        // replacing it.
                        if(instance.StatusCode == null) {
                            instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        } else {
                            global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        }
                        continue;
                   case 18:
                        instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                   case 24:
                        // The varint is read as 64 bits and truncated to int.
                        instance.AreaId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                   case 34:
                        // 34 is field 4, length-delimited. Each occurrence adds one slot to
                        // UpdatedList.
                        instance.UpdatedList.Add(global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork.DeserializeLengthDelimited(stream));
                        continue;
                   case 42:
                        // 42 is field 5. The first occurrence creates the object and later ones
                        // merge into it.
                        if(instance.MilitaryType == null) {
                            instance.MilitaryType = global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
                        } else {
                            global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.MilitaryType);
                        }
                        continue;
                   case 50:
                        // 50 is field 6, handled the same way as field 5.
                        if(instance.ResponseType == null) {
                            instance.ResponseType = global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryResponseTypeNetwork.DeserializeLengthDelimited(stream);
                        } else {
                            global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryResponseTypeNetwork.DeserializeLengthDelimited(stream, instance.ResponseType);
                        }
                        continue;
                  // Covers every key not matched above: unknown fields, known fields sent with an
                  // unexpected wire type, and keys longer than one byte. ReadKey completes the key
                  // from its first byte and SkipKey discards the value.
                  default:
                      var key1 = ProtocolParser.ReadKey((byte)key, stream);
                      uint field = key1.Field;
                      // A field number of 0 cannot occur in valid protobuf data, so decoding stops
                      // with an error.
                      if (field == 0)
                        throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                      ProtocolParser.SkipKey(stream, key1);
                      continue;
                }
                // Reached only through the -1 case; every other branch continues the loop.
                break;
            }
            return instance;
        }
        
        /// <summary>
        /// Decodes a message framed by a varint byte count, as written by SerializeLengthDelimited.
        /// </summary>
        public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionUpdateNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionUpdateNetwork instance) {
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            if(instance.UpdatedList == null)
                instance.UpdatedList = new List<global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork>();
            // Reads the length, then adds the current position to get the absolute end. For
            // example, a length of 30 read with Position at 4 gives a limit of 34. The stream must
            // report its Position.
            long limit = ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            // Decoding ends at the limit. Hitting end of stream before it means the data is cut
            // short, so the code throws.
            while (stream.Position < limit) {
                int key = stream.ReadByte();
                if (key == -1)
                    throw new EndOfStreamException();
                switch (key) {
                   case 10:
                        if(instance.StatusCode == null) {
                            instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        } else {
                            global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        }
                        continue;
                   case 18:
                        instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                   case 24:
                        instance.AreaId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                   case 34:
                        instance.UpdatedList.Add(global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork.DeserializeLengthDelimited(stream));
                        continue;
                   case 42:
                        if(instance.MilitaryType == null) {
                            instance.MilitaryType = global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
                        } else {
                            global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.MilitaryType);
                        }
                        continue;
                   case 50:
                        if(instance.ResponseType == null) {
                            instance.ResponseType = global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryResponseTypeNetwork.DeserializeLengthDelimited(stream);
                        } else {
                            global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryResponseTypeNetwork.DeserializeLengthDelimited(stream, instance.ResponseType);
                        }
                        continue;
                  default:
                      var key1 = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
                      uint field = key1.Field;
                      if (field == 0)
                        throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                      ProtocolParser.SkipKey(stream, key1);
                      continue;
                }
            }
            // A nested field whose declared length runs past this message's limit ends the loop
            // beyond it. This check turns that into an error.
            if(stream.Position != limit)
                throw new ProtocolBufferException("Read past max limit");
            return instance;
        }


        /// <summary>
        /// The same bounded loop, but the caller gives the length, for framing handled elsewhere.
        /// </summary>
        public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionUpdateNetwork DeserializeLength(global::System.IO.Stream stream, int length, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionUpdateNetwork instance) {
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            if(instance.UpdatedList == null)
                instance.UpdatedList = new List<global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork>();
            // The end is the current position plus the caller's length. No prefix is consumed.
            long limit = stream.Position + length;
            while (stream.Position < limit) {
                int key = stream.ReadByte();
                if (key == -1)
                    throw new EndOfStreamException();
                switch (key) {
                   case 10:
                        if(instance.StatusCode == null) {
                            instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        } else {
                            global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        }
                        continue;
                   case 18:
                        instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                   case 24:
                        instance.AreaId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                   case 34:
                        instance.UpdatedList.Add(global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork.DeserializeLengthDelimited(stream));
                        continue;
                   case 42:
                        if(instance.MilitaryType == null) {
                            instance.MilitaryType = global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
                        } else {
                            global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.MilitaryType);
                        }
                        continue;
                   case 50:
                        if(instance.ResponseType == null) {
                            instance.ResponseType = global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryResponseTypeNetwork.DeserializeLengthDelimited(stream);
                        } else {
                            global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryResponseTypeNetwork.DeserializeLengthDelimited(stream, instance.ResponseType);
                        }
                        continue;
                  default:
                      var key1 = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
                      uint field = key1.Field;
                      if (field == 0)
                        throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                      ProtocolParser.SkipKey(stream, key1);
                      continue;
                }
            }
            if(stream.Position != limit)
                throw new ProtocolBufferException("Read past max limit");
            return instance;
        }
        
        #endregion


        /// <summary>
        /// Encodes this instance into a new array with no length prefix.
        /// </summary>
        public byte[] ToBytes()
        {
            return SerializeToBytes(this);
        }

        #region Static Serialize methods

        /// <summary>
        /// Serialize an instance to the specified stream.
        /// </summary>
        /// <param name="stream">The stream to serialize the instance to.</param>
        /// <param name="instance">The instance to be serialized.</param>
        public static void Serialize(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionUpdateNetwork instance)
        {
            // Takes a scratch MemoryStream from the ProtocolParser.Stack pool. It is reused for
            // all six nested or repeated writes and pushed back at the end.
            var ms = ProtocolParser.Stack.Pop();
            if(instance.StatusCode != null)
            {
                // 0xa is key 10, field 1. The key is followed by the body's varint length and then
                // the body.
                stream.WriteByte(0xa);
                // Empties the scratch stream so the length covers only the message about to be
                // written.
                ms.SetLength(0);
                global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(ms, instance.StatusCode);
                // The length can be known only after serializing into the scratch stream, which is
                // why the body is not written straight to the output.
                var msLen = (uint)ms.Length;
                ProtocolParser.WriteUInt32(stream, msLen);
                // The internal buffer from GetBuffer may have spare capacity, so only msLen bytes
                // are written.
                stream.Write(ms.GetBuffer(), 0, (int)msLen);
            }
            // Each list element is written as its own field-2 entry. A null list or an empty list
            // produces no bytes.
            if(instance.EntityUpdates != null)
            {
                foreach(var xUpdate in instance.EntityUpdates)
                {
                    stream.WriteByte(0x12);
                    ms.SetLength(0);
                    global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(ms, xUpdate);
                    var msLen = (uint)ms.Length;
                    ProtocolParser.WriteUInt32(stream, msLen);
                    stream.Write(ms.GetBuffer(), 0, (int)msLen);
                }
            }
            // AreaId is always written, even when it is 0.
            stream.WriteByte(24);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
            // Each slot is written as its own field-4 entry with key 0x22 (34).
            if(instance.UpdatedList != null)
            {
                foreach(var xUpdate in instance.UpdatedList)
                {
                    stream.WriteByte(0x22);
                    ms.SetLength(0);
                    global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataIMilitaryProductionSlotNetwork.Serialize(ms, xUpdate);
                    var msLen = (uint)ms.Length;
                    ProtocolParser.WriteUInt32(stream, msLen);
                    stream.Write(ms.GetBuffer(), 0, (int)msLen);
                }
            }
            // 0x2a (42) is field 5, written only when MilitaryType is set.
            if(instance.MilitaryType != null)
            {
                stream.WriteByte(0x2a);
                ms.SetLength(0);
                global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.Serialize(ms, instance.MilitaryType);
                var msLen = (uint)ms.Length;
                ProtocolParser.WriteUInt32(stream, msLen);
                stream.Write(ms.GetBuffer(), 0, (int)msLen);
            }
            // 0x32 (50) is field 6, written only when ResponseType is set.
            if(instance.ResponseType != null)
            {
                stream.WriteByte(0x32);
                ms.SetLength(0);
                global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryResponseTypeNetwork.Serialize(ms, instance.ResponseType);
                var msLen = (uint)ms.Length;
                ProtocolParser.WriteUInt32(stream, msLen);
                stream.Write(ms.GetBuffer(), 0, (int)msLen);
            }
            // Returns the scratch stream to the pool for the next Serialize call.
            ProtocolParser.Stack.Push(ms);
        }


        /// <summary>
        /// Serializes into a fresh stream. ToArray returns exactly the written bytes.
        /// </summary>
        public static byte[] SerializeToBytes(global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionUpdateNetwork instance) {
            using (var ms = new MemoryStream())
            {
                Serialize (ms, instance);
                return ms.ToArray ();
            }
        }

        /// <summary>
        /// Writes a varint byte count and then the message, the framing DeserializeLengthDelimited
        /// reads. The array is built first because the count has to come before the bytes.
        /// </summary>
        public static void SerializeLengthDelimited(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionUpdateNetwork instance)
        {
            var data = SerializeToBytes(instance);
            ProtocolParser.WriteUInt32(stream, (uint) data.Length);
            stream.Write(data, 0, data.Length);
        }
        #endregion

    }

}
