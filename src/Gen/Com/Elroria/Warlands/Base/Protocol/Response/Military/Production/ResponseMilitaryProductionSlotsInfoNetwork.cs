/*
 * Converts one protocol-buffer message to and from bytes: a status code, a list of entity updates,
 * an area id and a military production view. Every decode entry point ends up in one of three
 * loops. Each loop reads a one-byte key, picks the field from it and then fills a property,
 * appends to the list or skips an unknown field. The loops differ only in how they find the end of
 * the message. Encoding writes the fields in field-number order and stages each nested message in
 * a pooled MemoryStream, so that its byte length can be written ahead of it.
 */
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production {
    
    
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Text;
    using global::System.IO;
    using global::System.Linq;
    using global::SilentOrbit.ProtocolBuffers;
    
    /// <summary>
    /// A new instance has null properties and an AreaId of 0. The decode methods create the list
    /// when they need it. Encoding leaves out any null nested message or null list, but it always
    /// writes AreaId.
    /// </summary>
    [global::System.Serializable]
    public class ResponseMilitaryProductionSlotsInfoNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf {

        #region Construct

        /// <summary>
        /// The default constructor.
        /// </summary>
        public ResponseMilitaryProductionSlotsInfoNetwork() {
        }
        #endregion

        /// <summary>
        /// Field 1, a nested message. It is left out of the encoded bytes while null.
        /// </summary>
        public global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode {
            get; set;
        }

        /// <summary>
        /// Field 2, repeated. Each element goes on the wire as its own key, length and body.
        /// Decoding only appends to this list, so decoding twice into the same instance gives the
        /// entries of both messages.
        /// </summary>
        public global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates {
            get; set;
        }
        
        /// <summary>
        /// Field 3, a varint. A negative value is widened with its sign to 64 bits when written and
        /// cut back to 32 bits when read. For example, -1 is written as 0xFFFFFFFFFFFFFFFF and
        /// still reads back as -1.
        /// </summary>
        public int AreaId {
            get; set;
        }

        /// <summary>
        /// Field 4, a nested message. If the field appears more than once, the later occurrences
        /// merge into the object that is already there.
        /// </summary>
        public global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaMilitaryProductionViewNetwork MilitaryProduction {
            get; set;
        }
  
        /// <summary>
        /// byte[] to object
        /// </summary>
        public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
            // Decodes into this instance instead of a new one and returns it. Set scalars are
            // overwritten, nested objects are merged and list entries are appended.
            return Deserialize(buffer, this);
        }

        #region Static Deserialize methods

        /// <summary>
        /// Takes everything up to the end of the stream as one message. No length prefix is read.
        /// </summary>
        public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionSlotsInfoNetwork Deserialize(global::System.IO.Stream stream) {
            global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionSlotsInfoNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionSlotsInfoNetwork();
            Deserialize(stream, instance);
            return instance;
        }

        /// <summary>
        /// Expects a varint byte count in front of the message body, which is what
        /// SerializeLengthDelimited writes.
        /// </summary>
        public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionSlotsInfoNetwork DeserializeLengthDelimited(global::System.IO.Stream stream) {
            global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionSlotsInfoNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionSlotsInfoNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        /// <summary>
        /// The caller supplies the body length, so no prefix is read from the stream.
        /// </summary>
        public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionSlotsInfoNetwork DeserializeLength(global::System.IO.Stream stream, int length) {
            global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionSlotsInfoNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionSlotsInfoNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }


        /// <summary>
        /// The whole buffer is decoded as exactly one message.
        /// </summary>
        public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionSlotsInfoNetwork Deserialize(byte[] buffer) {
            global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionSlotsInfoNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionSlotsInfoNetwork();
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Lets a caller decode into an existing object. The same merge and append rules as
        /// ToObject apply.
        /// </summary>
        public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionSlotsInfoNetwork Deserialize(byte[] buffer, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionSlotsInfoNetwork instance) {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// The unbounded loop. It stops only when ReadByte reports end of stream, so any bytes that
        /// follow this message would be read as more of its fields.
        /// </summary>
        public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionSlotsInfoNetwork Deserialize(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionSlotsInfoNetwork instance) {
            // The list is created before the loop so that case 18 can call Add without a null
            // check. A list that already exists is kept with its entries.
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            while (true)
            {
                // A protobuf key is (field number << 3) | wire type. For field numbers 1 to 15 it
                // fits in one byte, so the switch can match the whole key. For example, 10 is
                // field 1 with wire type 2 (length-delimited).
                var key = stream.ReadByte();
                switch (key) {
                    // A read of -1 is a normal end here. This break only leaves the switch; the
                    // break after the switch then leaves the loop.
                    case -1:
                        break;
                   case 10:
                        // The first occurrence creates the object. A later one is decoded into the
                        // same object, so its fields merge instead of replacing it.
                        if(instance.StatusCode == null) {
                            instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        } else {
                            global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        }
                        continue;
                   case 18:
                        instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                   // 24 is field 3 with wire type 0, a varint.
                   case 24:
                        instance.AreaId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                   case 34:
                        if(instance.MilitaryProduction == null) {
                            instance.MilitaryProduction = global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaMilitaryProductionViewNetwork.DeserializeLengthDelimited(stream);
                        } else {
                            global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaMilitaryProductionViewNetwork.DeserializeLengthDelimited(stream, instance.MilitaryProduction);
                        }
                        continue;
                  // Any other key reaches this branch. That includes unknown fields, a known field
                  // sent with a different wire type, and keys longer than one byte. The key is
                  // decoded in full starting from the byte already read, and then its value is
                  // skipped, so extra fields do not stop decoding.
                  default:
                      var key1 = ProtocolParser.ReadKey((byte)key, stream);
                      uint field = key1.Field;
                      // Protobuf never uses field number 0, so a key with field 0 means the reader
                      // has lost its place in the bytes.
                      if (field == 0)
                        throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                      ProtocolParser.SkipKey(stream, key1);
                      continue;
                }
                // Only the -1 case reaches this line, because every other case ends with continue.
                break;
            }
            return instance;
        }
        
        /// <summary>
        /// Reads a message whose size is given by a varint prefix. This is how a message is
        /// embedded inside another message.
        /// </summary>
        public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionSlotsInfoNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionSlotsInfoNetwork instance) {
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            // The prefix holds a length, and the next line turns it into an absolute end position.
            // For example, a prefix of 12 that leaves Position at 5 gives a limit of 17. The
            // stream must support reading Position.
            long limit = ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            // The message stops at the limit and not at the end of the stream. Running out of
            // bytes before the limit means the message is truncated, so it throws.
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
                        if(instance.MilitaryProduction == null) {
                            instance.MilitaryProduction = global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaMilitaryProductionViewNetwork.DeserializeLengthDelimited(stream);
                        } else {
                            global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaMilitaryProductionViewNetwork.DeserializeLengthDelimited(stream, instance.MilitaryProduction);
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
            // A nested read with an oversized inner length can move past the limit. That raises an
            // error here instead of quietly consuming the bytes of whatever follows.
            if(stream.Position != limit)
                throw new ProtocolBufferException("Read past max limit");
            return instance;
        }


        /// <summary>
        /// Uses the same bounded loop as DeserializeLengthDelimited, but the length comes from the
        /// caller because the framing is done outside this message.
        /// </summary>
        public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionSlotsInfoNetwork DeserializeLength(global::System.IO.Stream stream, int length, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionSlotsInfoNetwork instance) {
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            // The limit is set from the current position, with no prefix read first.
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
                        if(instance.MilitaryProduction == null) {
                            instance.MilitaryProduction = global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaMilitaryProductionViewNetwork.DeserializeLengthDelimited(stream);
                        } else {
                            global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaMilitaryProductionViewNetwork.DeserializeLengthDelimited(stream, instance.MilitaryProduction);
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
        /// Returns a new array that holds only this message, with no length prefix.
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
        public static void Serialize(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionSlotsInfoNetwork instance)
        {
            // Borrows one scratch MemoryStream from ProtocolParser.Stack and reuses it for every
            // nested field below. It goes back to the pool at the end.
            var ms = ProtocolParser.Stack.Pop();
            if(instance.StatusCode != null)
            {
                // Each nested field is written as its key byte, then a varint length, then the
                // body.
                stream.WriteByte(0xa);
                // Clearing the scratch stream makes sure the measured length covers only this
                // nested message.
                ms.SetLength(0);
                global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(ms, instance.StatusCode);
                // The length is known only after the body has been serialized. That is why the
                // body is staged in the scratch stream instead of being written straight to the
                // output.
                var msLen = (uint)ms.Length;
                ProtocolParser.WriteUInt32(stream, msLen);
                // GetBuffer returns the internal array, which can be longer than the data. Only
                // msLen bytes are copied.
                stream.Write(ms.GetBuffer(), 0, (int)msLen);
            }
            // An empty list or a null list writes nothing. Otherwise each element gets its own key
            // and length.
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
            // AreaId is written even when it is 0, unlike the nested fields.
            stream.WriteByte(24);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
            if(instance.MilitaryProduction != null)
            {
                stream.WriteByte(0x22);
                ms.SetLength(0);
                global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIAreaMilitaryProductionViewNetwork.Serialize(ms, instance.MilitaryProduction);
                var msLen = (uint)ms.Length;
                ProtocolParser.WriteUInt32(stream, msLen);
                stream.Write(ms.GetBuffer(), 0, (int)msLen);
            }
            // Returns the scratch stream to the pool so later Serialize calls can reuse it.
            ProtocolParser.Stack.Push(ms);
        }


        /// <summary>
        /// Uses a fresh stream. ToArray copies exactly the bytes that were written.
        /// </summary>
        public static byte[] SerializeToBytes(global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionSlotsInfoNetwork instance) {
            using (var ms = new MemoryStream())
            {
                Serialize (ms, instance);
                return ms.ToArray ();
            }
        }

        /// <summary>
        /// The counterpart of DeserializeLengthDelimited. The message is serialized to an array
        /// first because its byte count has to be written before it.
        /// </summary>
        public static void SerializeLengthDelimited(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionSlotsInfoNetwork instance)
        {
            var data = SerializeToBytes(instance);
            ProtocolParser.WriteUInt32(stream, (uint) data.Length);
            stream.Write(data, 0, data.Length);
        }
        #endregion

    }

}
