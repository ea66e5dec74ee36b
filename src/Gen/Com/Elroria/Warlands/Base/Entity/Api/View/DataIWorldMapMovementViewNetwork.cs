/*
 * Encodes and decodes a movement record in the protocol-buffer wire format. The record holds a
 * nested movable object, next and start hex positions, two integers and a repeated list of
 * integers. Every other Deserialize overload creates or takes an instance and hands it to one of
 * three loops, which differ only in where they stop: at end of stream, after a varint length
 * prefix's worth of bytes, or after a caller-given length. Each loop dispatches on the key byte,
 * merges nested messages into any child object already present and skips unknown fields. Serialize
 * writes fields in number order and borrows a pooled scratch stream from ProtocolParser.Stack to
 * measure each nested message before writing its length prefix.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api;
using Gen.Com.Elroria.Warlands.Worldmap.Util;

namespace Gen.Com.Elroria.Warlands.Base.Entity.Api.View
{
    /// <summary>
    /// Wire field numbers 1 to 6 follow property order. The reference-typed properties may be null
    /// and are then left out of the output, while the two integers always have a value and are
    /// always written.
    /// </summary>
    [global::System.Serializable]
    public class DataIWorldMapMovementViewNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        /// <summary>
        /// Leaves every reference property null; Directions is only created once a deserialize loop
        /// runs.
        /// </summary>
        public DataIWorldMapMovementViewNetwork()
        {
        }
		
        /// <summary>
        /// Field 1, key byte 10 = (1 &lt;&lt; 3) | 2, meaning a length-prefixed nested message;
        /// left out of the output when null.
        /// </summary>
        public DataIWorldMapMovableNetwork MovableWorldMapObject { get; set; }
        /// <summary>
        /// Field 2, key byte 18 = (2 &lt;&lt; 3) | 2, a length-prefixed hex point; left out when
        /// null.
        /// </summary>
        public DataHexPointNetwork NextPosition { get; set; }
        /// <summary>
        /// Field 3, key byte 24 = (3 &lt;&lt; 3) | 0, a varint; written on every Serialize, even
        /// when zero.
        /// </summary>
        public int MovementSpeed { get; set; }
        /// <summary>
        /// Field 4, key byte 32 = (4 &lt;&lt; 3) | 0, a varint; always written.
        /// </summary>
        public int ArrivalTimeDelta { get; set; }
        /// <summary>
        /// Field 5, key byte 42 = (5 &lt;&lt; 3) | 2, a length-prefixed hex point; left out when
        /// null.
        /// </summary>
        public DataHexPointNetwork StartPosition { get; set; }
        /// <summary>
        /// Field 6, repeated: each element gets its own key byte 48 and varint, with no packed
        /// form. Reading appends to this list, so deserializing into a reused instance keeps the
        /// old entries ahead of the new ones.
        /// </summary>
        public List<int> Directions { get; set; }

        /// <summary>
        /// Reads into this same instance rather than a new one, so existing values are merged with,
        /// not cleared: integers present in the buffer are overwritten, nested objects are updated
        /// in place and Directions grows.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }

        /// <summary>
        /// Reads until the stream reports end of data, so the message must fill the rest of the
        /// stream. For a message followed by other data, use a length-delimited or length-bounded
        /// overload.
        /// </summary>
        public static DataIWorldMapMovementViewNetwork Deserialize(Stream stream)
        {
            var instance = new DataIWorldMapMovementViewNetwork();
            Deserialize(stream, instance);
            return instance;
        }

        /// <summary>
        /// Expects a varint byte count before the body and leaves the stream just past that body.
        /// </summary>
        public static DataIWorldMapMovementViewNetwork DeserializeLengthDelimited(Stream stream)
        {
            var instance = new DataIWorldMapMovementViewNetwork();
            DataIWorldMapMovementViewNetwork.DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        /// <summary>
        /// The caller supplies the byte count, so no prefix is read from the stream.
        /// </summary>
        public static DataIWorldMapMovementViewNetwork DeserializeLength(Stream stream, int length)
        {
            var instance = new DataIWorldMapMovementViewNetwork();
            DataIWorldMapMovementViewNetwork.DeserializeLength(stream, length, instance);
            return instance;
        }

        /// <summary>
        /// Wrapping the array in a MemoryStream makes the whole array count as one message.
        /// </summary>
        public static DataIWorldMapMovementViewNetwork Deserialize(byte[] buffer)
        {
            var instance = new DataIWorldMapMovementViewNetwork();
            using(var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static DataIWorldMapMovementViewNetwork Deserialize(byte[] buffer, DataIWorldMapMovementViewNetwork instance)
        {
            using(var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Core end-of-stream loop. Each of the six known keys fits its field number and wire type
        /// in one byte, so it is matched directly without decoding.
        /// </summary>
        public static DataIWorldMapMovementViewNetwork Deserialize(Stream stream, DataIWorldMapMovementViewNetwork instance)
        {
            // Gives the Add below a list. After any deserialize, Directions is non-null even if no
            // field 6 was present.
            if(instance.Directions == null)
                instance.Directions = new List<int>();
            while(true)
            {
                // A result of -1 means end of stream, which is the only normal way out of this
                // loop.
                int keyByte = stream.ReadByte();
                if (keyByte == -1) {
                    break;
                }
                
                switch(keyByte)
                {
                    default:
                        if (keyByte == 10) {
                            // An existing child is filled in place by the child's own
                            // length-delimited reader. A repeated field 1 therefore merges with
                            // the earlier one instead of replacing it.
                            if(instance.MovableWorldMapObject == null)
                                instance.MovableWorldMapObject = DataIWorldMapMovableNetwork.DeserializeLengthDelimited(stream);
                            else
                                DataIWorldMapMovableNetwork.DeserializeLengthDelimited(stream, instance.MovableWorldMapObject);
                            continue;
                        }

                        if (keyByte == 18) {
                            if(instance.NextPosition == null)
                                instance.NextPosition = DataHexPointNetwork.DeserializeLengthDelimited(stream);
                            else
                                DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.NextPosition);
                            continue;
                        }

                        if (keyByte == 24)
                        {
                            // ReadUInt64 decodes the varint, and a later occurrence of the same
                            // field overwrites an earlier one. For example, 300 arrives as bytes
                            // AC 02 and reads back as 300.
                            instance.MovementSpeed = (global::System.Int32)ProtocolParser.ReadUInt64(stream);
                            continue;
                        }

                        if (keyByte == 32)
                        {
                            instance.ArrivalTimeDelta = (global::System.Int32)ProtocolParser.ReadUInt64(stream);
                            continue;
                        }

                        if (keyByte == 42) {
                            if(instance.StartPosition == null)
                                instance.StartPosition = DataHexPointNetwork.DeserializeLengthDelimited(stream);
                            else
                                DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.StartPosition);
                            continue;
                        }

                        if (keyByte == 48)
                        {
                            // Each key 48 appends one element, so list order matches stream order.
                            instance.Directions.Add((global::System.Int32)ProtocolParser.ReadUInt64(stream));
                            continue;
                        }

                        // Any other key byte lands here, including a known field number sent with
                        // a different wire type or a key that needs more than one byte. ReadKey is
                        // given the byte already read and decodes the rest of the key.
                        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
					    uint field = key.Field;
                        // No valid encoder writes field number 0, so it signals a misaligned or
                        // corrupt stream.
                        if (field == 0) {
                            throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        }
					    
						// Consumes the unknown field's value according to its wire type and
						// discards it, so a message with extra fields still decodes.
						ProtocolParser.SkipKey(stream, key);
                    continue;
                }
            }       
     
            return instance;
        }

        /// <summary>
        /// Reads a varint length prefix, then reads fields until exactly that many bytes are
        /// consumed. The stream must support reading Position.
        /// </summary>
        public static DataIWorldMapMovementViewNetwork DeserializeLengthDelimited(Stream stream, DataIWorldMapMovementViewNetwork instance)
        {
            if(instance.Directions == null)
                instance.Directions = new List<int>();
            long limit = ProtocolParser.ReadUInt32(stream);
            // Turns the relative count into an absolute end position. For example, if a prefix of
            // 7 leaves the stream at 4, the limit is 11.
            limit += stream.Position;
            while(true)
            {
                // Landing exactly on the limit is success. Overshooting means a field ran past the
                // declared length, and that is rejected.
                if (stream.Position >= limit) {
                    if(stream.Position == limit)
                        break;
                    else
                        throw new ProtocolBufferException("Read past max limit");
                }
                // Unlike the end-of-stream loop, running out of data before the limit is an error
                // here.
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                
                switch(keyByte)
                {
                    default:
                        if (keyByte == 10) {
                            if(instance.MovableWorldMapObject == null)
                                instance.MovableWorldMapObject = DataIWorldMapMovableNetwork.DeserializeLengthDelimited(stream);
                            else
                                DataIWorldMapMovableNetwork.DeserializeLengthDelimited(stream, instance.MovableWorldMapObject);
                            continue;
                        }

                        if (keyByte == 18) {
                            if(instance.NextPosition == null)
                                instance.NextPosition = DataHexPointNetwork.DeserializeLengthDelimited(stream);
                            else
                                DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.NextPosition);
                            continue;
                        }

                        if (keyByte == 24)
                        {
                            instance.MovementSpeed = (global::System.Int32)ProtocolParser.ReadUInt64(stream);
                            continue;
                        }

                        if (keyByte == 32)
                        {
                            instance.ArrivalTimeDelta = (global::System.Int32)ProtocolParser.ReadUInt64(stream);
                            continue;
                        }

                        if (keyByte == 42) {
                            if(instance.StartPosition == null)
                                instance.StartPosition = DataHexPointNetwork.DeserializeLengthDelimited(stream);
                            else
                                DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.StartPosition);
                            continue;
                        }

                        if (keyByte == 48)
                        {
                            instance.Directions.Add((global::System.Int32)ProtocolParser.ReadUInt64(stream));
                            continue;
                        }

                        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
					    uint field = key.Field;
                        if (field == 0) {
                            throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        }
					    
						ProtocolParser.SkipKey(stream, key);
                    continue;
                }
            }       
     
            return instance;
        }

        /// <summary>
        /// Same loop as the length-delimited one, but bounded by the caller's count. A length of 0
        /// returns at once, and a negative one throws "Read past max limit" before any read.
        /// </summary>
        public static DataIWorldMapMovementViewNetwork DeserializeLength(Stream stream, int length, DataIWorldMapMovementViewNetwork instance)
        {
            if(instance.Directions == null)
                instance.Directions = new List<int>();
            long limit = stream.Position + length;
            while(true)
            {
                if (stream.Position >= limit) {
                    if(stream.Position == limit)
                        break;
                    else
                        throw new ProtocolBufferException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                
                switch(keyByte)
                {
                    default:
                        if (keyByte == 10) {
                            if(instance.MovableWorldMapObject == null)
                                instance.MovableWorldMapObject = DataIWorldMapMovableNetwork.DeserializeLengthDelimited(stream);
                            else
                                DataIWorldMapMovableNetwork.DeserializeLengthDelimited(stream, instance.MovableWorldMapObject);
                            continue;
                        }

                        if (keyByte == 18) {
                            if(instance.NextPosition == null)
                                instance.NextPosition = DataHexPointNetwork.DeserializeLengthDelimited(stream);
                            else
                                DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.NextPosition);
                            continue;
                        }

                        if (keyByte == 24)
                        {
                            instance.MovementSpeed = (global::System.Int32)ProtocolParser.ReadUInt64(stream);
                            continue;
                        }

                        if (keyByte == 32)
                        {
                            instance.ArrivalTimeDelta = (global::System.Int32)ProtocolParser.ReadUInt64(stream);
                            continue;
                        }

                        if (keyByte == 42) {
                            if(instance.StartPosition == null)
                                instance.StartPosition = DataHexPointNetwork.DeserializeLengthDelimited(stream);
                            else
                                DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.StartPosition);
                            continue;
                        }

                        if (keyByte == 48)
                        {
                            instance.Directions.Add((global::System.Int32)ProtocolParser.ReadUInt64(stream));
                            continue;
                        }

                        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
					    uint field = key.Field;
                        if (field == 0) {
                            throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        }
					    
						ProtocolParser.SkipKey(stream, key);
                    continue;
                }
            }       
     
            return instance;
        }

        /// <summary>
        /// Returns a fresh array holding just this message, with no length prefix.
        /// </summary>
        public byte[] ToBytes()
        {
            return DataIWorldMapMovementViewNetwork.SerializeToBytes(this);
        }
 
        /// <summary>
        /// Writes fields in number order. The scratch stream popped here holds each nested message
        /// so its length is known before the prefix is written, and it goes back on the stack at
        /// the end.
        /// </summary>
        public static void Serialize(Stream stream, DataIWorldMapMovementViewNetwork instance)
        {
            // Child Serialize calls such as DataIWorldMapMovableNetwork.Serialize pop their own
            // scratch stream, so a child writing into this one does not disturb it.
            var stateForChildrenMessages = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            
			
            if(instance.MovableWorldMapObject != null)
            {	
                // Each nested field is written in this order: key byte, varint length, then the
                // body copied from scratch.
                stream.WriteByte(10);
                // Clears data left from the previous child before the next one is measured.
                stateForChildrenMessages.SetLength(0);
                DataIWorldMapMovableNetwork.Serialize(stateForChildrenMessages, instance.MovableWorldMapObject);
                uint msgLength10 = (uint)stateForChildrenMessages.Length;
                ProtocolParser.WriteUInt32(stream, msgLength10);
                // GetBuffer exposes the underlying array, which can be longer than the data, so
                // only msgLength bytes are copied.
                stream.Write(stateForChildrenMessages.GetBuffer(), 0, (int)msgLength10);
			}

            if(instance.NextPosition != null)
            {	
                stream.WriteByte(18);
                stateForChildrenMessages.SetLength(0);
                DataHexPointNetwork.Serialize(stateForChildrenMessages, instance.NextPosition);
                uint msgLength18 = (uint)stateForChildrenMessages.Length;
                ProtocolParser.WriteUInt32(stream, msgLength18);
                stream.Write(stateForChildrenMessages.GetBuffer(), 0, (int)msgLength18);
			}

            // Neither integer has a presence check. A zero speed is still written, as bytes 18 00.
            stream.WriteByte(24);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.MovementSpeed);


            stream.WriteByte(32);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.ArrivalTimeDelta);


            if(instance.StartPosition != null)
            {	
                stream.WriteByte(42);
                stateForChildrenMessages.SetLength(0);
                DataHexPointNetwork.Serialize(stateForChildrenMessages, instance.StartPosition);
                uint msgLength42 = (uint)stateForChildrenMessages.Length;
                ProtocolParser.WriteUInt32(stream, msgLength42);
                stream.Write(stateForChildrenMessages.GetBuffer(), 0, (int)msgLength42);
			}

            // An empty list writes nothing, so it reads back the same way a null list does: as an
            // empty list.
            if(instance.Directions != null)
            {	
                foreach(var i48 in instance.Directions)
                {
                    stream.WriteByte(48);
                    ProtocolParser.WriteUInt64(stream, (ulong)i48);
				}
			}

            // Returning the scratch stream lets the next Serialize call reuse it.
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(stateForChildrenMessages);
        }

        /// <summary>
        /// ToArray copies only the bytes written, unlike GetBuffer above.
        /// </summary>
        static public byte[] SerializeToBytes(DataIWorldMapMovementViewNetwork instance)
        {
            using(var ms = new MemoryStream())
            {
                DataIWorldMapMovementViewNetwork.Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Serializes into a whole array first, because the varint prefix needs the final byte
        /// count before any of the body is written.
        /// </summary>
        public static void SerializeLengthDelimited(Stream stream, DataIWorldMapMovementViewNetwork instance)
        {
            byte[] buffer = DataIWorldMapMovementViewNetwork.SerializeToBytes(instance);
            ProtocolParser.WriteUInt32(stream, (uint) buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }
    }
}
