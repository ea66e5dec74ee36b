/*
 * Encodes and decodes a world-map movable object in the protocol-buffer wire format. The object is
 * an integer entity id plus four nested messages for entity type, object type, hex position and
 * status. The movement view message embeds it as its field 1: it reads the object through
 * DeserializeLengthDelimited and writes it through Serialize into its scratch stream. As in that
 * message, every other Deserialize overload creates or takes an instance and hands it to one of
 * three loops, which stop at end of stream, at a varint length prefix's bound or at a caller-given
 * length. Serialize borrows a scratch stream from ProtocolParser.Stack to measure each nested
 * message before its prefix.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Xml.Object;
using Gen.Com.Elroria.Warlands.Worldmap.Util;

namespace Gen.Com.Elroria.Warlands.Worldmap.Entity.Api
{
    /// <summary>
    /// Field numbers 1 to 5 follow property order. There is no repeated field, so unlike the
    /// movement view no loop has to create a list first.
    /// </summary>
    [global::System.Serializable]
    public class DataIWorldMapMovableNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        /// <summary>
        /// All four nested properties start null, and EntityId starts at 0.
        /// </summary>
        public DataIWorldMapMovableNetwork()
        {
        }
		
        /// <summary>
        /// Field 1, key byte 8 = (1 &lt;&lt; 3) | 0, a varint; written on every Serialize.
        /// </summary>
        public int EntityId { get; set; }
        /// <summary>
        /// Field 2, key byte 18 = (2 &lt;&lt; 3) | 2, a length-prefixed nested message; left out
        /// when null.
        /// </summary>
        public DataEntityTypeNetwork Type { get; set; }
        /// <summary>
        /// Field 3, key byte 26 = (3 &lt;&lt; 3) | 2, length-prefixed; left out when null.
        /// </summary>
        public DataWorldMapObjectTypeNetwork WorldMapObjectType { get; set; }
        /// <summary>
        /// Field 4, key byte 34 = (4 &lt;&lt; 3) | 2, a length-prefixed hex point; left out when
        /// null.
        /// </summary>
        public DataHexPointNetwork Position { get; set; }
        /// <summary>
        /// Field 5, key byte 42 = (5 &lt;&lt; 3) | 2. This is the same byte as StartPosition in the
        /// movement view, because key bytes only have meaning within one message type.
        /// </summary>
        public DataWorldMapObjectStatusNetwork WorldMapObjectStatus { get; set; }

        /// <summary>
        /// Deserializes into this instance itself. Nested objects already set are updated in place
        /// rather than replaced, and EntityId is overwritten only if field 1 is present.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }

        /// <summary>
        /// Consumes the stream to its end, so it fits only when this object is the last thing in
        /// the stream.
        /// </summary>
        public static DataIWorldMapMovableNetwork Deserialize(Stream stream)
        {
            var instance = new DataIWorldMapMovableNetwork();
            Deserialize(stream, instance);
            return instance;
        }

        /// <summary>
        /// The movement view calls this when its field 1 first appears. Reading stops at this
        /// child's declared end, so the parent loop resumes on the next parent key.
        /// </summary>
        public static DataIWorldMapMovableNetwork DeserializeLengthDelimited(Stream stream)
        {
            var instance = new DataIWorldMapMovableNetwork();
            DataIWorldMapMovableNetwork.DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        /// <summary>
        /// Bounded by a caller-given count instead of a prefix read from the stream.
        /// </summary>
        public static DataIWorldMapMovableNetwork DeserializeLength(Stream stream, int length)
        {
            var instance = new DataIWorldMapMovableNetwork();
            DataIWorldMapMovableNetwork.DeserializeLength(stream, length, instance);
            return instance;
        }

        /// <summary>
        /// Treats the whole array as one message.
        /// </summary>
        public static DataIWorldMapMovableNetwork Deserialize(byte[] buffer)
        {
            var instance = new DataIWorldMapMovableNetwork();
            using(var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static DataIWorldMapMovableNetwork Deserialize(byte[] buffer, DataIWorldMapMovableNetwork instance)
        {
            using(var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Core loop that stops at end of stream. Known key bytes are matched whole, because each
        /// of these five fields fits its number and wire type in a single byte.
        /// </summary>
        public static DataIWorldMapMovableNetwork Deserialize(Stream stream, DataIWorldMapMovableNetwork instance)
        {
            while(true)
            {
                // A result of -1 is end of data and the normal exit.
                int keyByte = stream.ReadByte();
                if (keyByte == -1) {
                    break;
                }
                
                switch(keyByte)
                {
                    default:
                        if (keyByte == 8)
                        {
                            // A later field 1 overwrites an earlier one; the last value wins.
                            instance.EntityId = (global::System.Int32)ProtocolParser.ReadUInt64(stream);
                            continue;
                        }

                        if (keyByte == 18) {
                            // If Type already exists, the nested reader fills it in place, so
                            // fields missing from the new data keep their old values.
                            if(instance.Type == null)
                                instance.Type = DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
                            else
                                DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
                            continue;
                        }

                        if (keyByte == 26) {
                            if(instance.WorldMapObjectType == null)
                                instance.WorldMapObjectType = DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream);
                            else
                                DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream, instance.WorldMapObjectType);
                            continue;
                        }

                        if (keyByte == 34) {
                            if(instance.Position == null)
                                instance.Position = DataHexPointNetwork.DeserializeLengthDelimited(stream);
                            else
                                DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.Position);
                            continue;
                        }

                        if (keyByte == 42) {
                            if(instance.WorldMapObjectStatus == null)
                                instance.WorldMapObjectStatus = DataWorldMapObjectStatusNetwork.DeserializeLengthDelimited(stream);
                            else
                                DataWorldMapObjectStatusNetwork.DeserializeLengthDelimited(stream, instance.WorldMapObjectStatus);
                            continue;
                        }

                        // Every unmatched key byte is decoded fully here, whether it is a new
                        // field, a multi-byte key or a known number sent with another wire type.
                        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
					    uint field = key.Field;
                        if (field == 0) {
                            // Field 0 can only come from a corrupt or misaligned stream, so
                            // decoding stops with an exception.
                            throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        }
					    
						// Reads past the unknown value according to its wire type without storing
						// it.
						ProtocolParser.SkipKey(stream, key);
                    continue;
                }
            }       
     
            return instance;
        }

        /// <summary>
        /// The movement view calls this when its child object already exists. The stream must
        /// expose Position, because the bound is an absolute position.
        /// </summary>
        public static DataIWorldMapMovableNetwork DeserializeLengthDelimited(Stream stream, DataIWorldMapMovableNetwork instance)
        {
            long limit = ProtocolParser.ReadUInt32(stream);
            // Example: a prefix of 12 that leaves the stream at position 20 gives a limit of 32.
            limit += stream.Position;
            while(true)
            {
                // Stopping exactly at the limit ends the message. Going past it means a nested
                // field overran its parent and is rejected.
                if (stream.Position >= limit) {
                    if(stream.Position == limit)
                        break;
                    else
                        throw new ProtocolBufferException("Read past max limit");
                }
                // Data ending before the limit is an error here, unlike in the end-of-stream loop.
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                
                switch(keyByte)
                {
                    default:
                        if (keyByte == 8)
                        {
                            instance.EntityId = (global::System.Int32)ProtocolParser.ReadUInt64(stream);
                            continue;
                        }

                        if (keyByte == 18) {
                            if(instance.Type == null)
                                instance.Type = DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
                            else
                                DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
                            continue;
                        }

                        if (keyByte == 26) {
                            if(instance.WorldMapObjectType == null)
                                instance.WorldMapObjectType = DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream);
                            else
                                DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream, instance.WorldMapObjectType);
                            continue;
                        }

                        if (keyByte == 34) {
                            if(instance.Position == null)
                                instance.Position = DataHexPointNetwork.DeserializeLengthDelimited(stream);
                            else
                                DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.Position);
                            continue;
                        }

                        if (keyByte == 42) {
                            if(instance.WorldMapObjectStatus == null)
                                instance.WorldMapObjectStatus = DataWorldMapObjectStatusNetwork.DeserializeLengthDelimited(stream);
                            else
                                DataWorldMapObjectStatusNetwork.DeserializeLengthDelimited(stream, instance.WorldMapObjectStatus);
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
        /// Same field handling as above, with the end supplied by the caller.
        /// </summary>
        public static DataIWorldMapMovableNetwork DeserializeLength(Stream stream, int length, DataIWorldMapMovableNetwork instance)
        {
            // Computed before any read, so length counts bytes from the current position. A length
            // of 0 returns at once, and a negative one throws before any read.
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
                        if (keyByte == 8)
                        {
                            instance.EntityId = (global::System.Int32)ProtocolParser.ReadUInt64(stream);
                            continue;
                        }

                        if (keyByte == 18) {
                            if(instance.Type == null)
                                instance.Type = DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
                            else
                                DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
                            continue;
                        }

                        if (keyByte == 26) {
                            if(instance.WorldMapObjectType == null)
                                instance.WorldMapObjectType = DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream);
                            else
                                DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream, instance.WorldMapObjectType);
                            continue;
                        }

                        if (keyByte == 34) {
                            if(instance.Position == null)
                                instance.Position = DataHexPointNetwork.DeserializeLengthDelimited(stream);
                            else
                                DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.Position);
                            continue;
                        }

                        if (keyByte == 42) {
                            if(instance.WorldMapObjectStatus == null)
                                instance.WorldMapObjectStatus = DataWorldMapObjectStatusNetwork.DeserializeLengthDelimited(stream);
                            else
                                DataWorldMapObjectStatusNetwork.DeserializeLengthDelimited(stream, instance.WorldMapObjectStatus);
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
        /// Produces this message's bytes alone, without a length prefix.
        /// </summary>
        public byte[] ToBytes()
        {
            return DataIWorldMapMovableNetwork.SerializeToBytes(this);
        }
 
        /// <summary>
        /// Writes field 1 unconditionally, then each non-null nested field in number order, using a
        /// scratch stream borrowed from the shared stack and returned at the end.
        /// </summary>
        public static void Serialize(Stream stream, DataIWorldMapMovableNetwork instance)
        {
            // When called from the movement view, this pops a second scratch stream, separate from
            // the one the parent passed in as the target stream.
            var stateForChildrenMessages = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            
			
            // No presence check on EntityId, so an id of 0 is still written, as bytes 08 00.
            stream.WriteByte((byte) 8);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.EntityId);


            if(instance.Type != null)
            {	
                stream.WriteByte(18);
                // Clears bytes from the previous nested field before this one is written.
                stateForChildrenMessages.SetLength(0);
                DataEntityTypeNetwork.Serialize(stateForChildrenMessages, instance.Type);
                // Measured after writing, because the prefix must equal the child's actual encoded
                // size.
                uint msgLength18 = (uint)stateForChildrenMessages.Length;
                ProtocolParser.WriteUInt32(stream, msgLength18);
                // Copies only the used part of the scratch array, since GetBuffer can return extra
                // capacity.
                stream.Write(stateForChildrenMessages.GetBuffer(), 0, (int)msgLength18);
			}

            if(instance.WorldMapObjectType != null)
            {	
                stream.WriteByte(26);
                stateForChildrenMessages.SetLength(0);
                DataWorldMapObjectTypeNetwork.Serialize(stateForChildrenMessages, instance.WorldMapObjectType);
                uint msgLength26 = (uint)stateForChildrenMessages.Length;
                ProtocolParser.WriteUInt32(stream, msgLength26);
                stream.Write(stateForChildrenMessages.GetBuffer(), 0, (int)msgLength26);
			}

            // A null Position writes nothing, so a reader sees no field 4 and leaves its own
            // Position as it was.
            if(instance.Position != null)
            {	
                stream.WriteByte(34);
                stateForChildrenMessages.SetLength(0);
                DataHexPointNetwork.Serialize(stateForChildrenMessages, instance.Position);
                uint msgLength34 = (uint)stateForChildrenMessages.Length;
                ProtocolParser.WriteUInt32(stream, msgLength34);
                stream.Write(stateForChildrenMessages.GetBuffer(), 0, (int)msgLength34);
			}

            if(instance.WorldMapObjectStatus != null)
            {	
                stream.WriteByte(42);
                stateForChildrenMessages.SetLength(0);
                DataWorldMapObjectStatusNetwork.Serialize(stateForChildrenMessages, instance.WorldMapObjectStatus);
                uint msgLength42 = (uint)stateForChildrenMessages.Length;
                ProtocolParser.WriteUInt32(stream, msgLength42);
                stream.Write(stateForChildrenMessages.GetBuffer(), 0, (int)msgLength42);
			}

            // Putting the scratch stream back keeps the pool available to later Serialize calls.
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(stateForChildrenMessages);
        }

        /// <summary>
        /// ToArray returns just the bytes written to the fresh stream.
        /// </summary>
        static public byte[] SerializeToBytes(DataIWorldMapMovableNetwork instance)
        {
            using(var ms = new MemoryStream())
            {
                DataIWorldMapMovableNetwork.Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Builds a separate array so the prefix can carry the exact length. The movement view does
        /// not use this path; it measures this object in its own scratch stream instead.
        /// </summary>
        public static void SerializeLengthDelimited(Stream stream, DataIWorldMapMovableNetwork instance)
        {
            byte[] buffer = DataIWorldMapMovableNetwork.SerializeToBytes(instance);
            ProtocolParser.WriteUInt32(stream, (uint) buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }
    }
}
