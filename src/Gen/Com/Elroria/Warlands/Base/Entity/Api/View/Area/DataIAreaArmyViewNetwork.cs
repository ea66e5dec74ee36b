/*
 * Converts an area's army view, made of an integer AreaId and two repeated lists of inventory
 * entries, to and from the protocol buffer wire format. Serialize writes field 1 as a varint and
 * each list element as its own length-delimited record under fields 2 and 3. Each element's bytes
 * are built in a pooled scratch stream so that their length can be written ahead of them, and
 * SerializeToBytes and SerializeLengthDelimited wrap this. Every Deserialize overload ends in one
 * of three loops that share the same per-key handling and differ only in where they stop: at end
 * of stream, after a length the caller gives, or after a varint length prefix read first. All
 * three loops fill the instance they are handed, so reading into an object that already holds
 * entries appends to its lists instead of replacing them.
 */
namespace Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area {
    [global::System.Serializable]
    public class DataIAreaArmyViewNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf {

        public DataIAreaArmyViewNetwork() {
        }

        #region Properties

        /// <summary>
        /// Field 1 on the wire. It is always written, even when it is 0. A negative value is
        /// sign-extended when cast to ulong, so -1 goes out as the 64-bit all-ones varint, which
        /// takes ten bytes, and the (int) cast on read truncates it back to -1.
        /// </summary>
        public int AreaId {
            get;
            set;
        }

        /// <summary>
        /// DataIntInventoryEntryNetwork
        /// </summary>
        public global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork> SoldierArmy {
            // Field 2, key byte 18. Each element is written as a separate length-prefixed record
            // and is not packed. A null list writes nothing, and every deserialize path replaces
            // null with an empty list before reading, so the list is non-null after any read.
            get;
            set;
        }

        /// <summary>
        /// DataIntInventoryEntryNetwork
        /// </summary>
        public global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork> ToolsArmy {
            // Field 3, key byte 26, handled exactly like SoldierArmy. Both lists share one element
            // type, so only the field number separates a soldier entry from a tool entry on the
            // wire.
            get;
            set;
        }

        #endregion

        public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
            // Merges into this instance instead of a fresh one. AreaId is overwritten, both lists
            // keep their existing entries and gain the decoded ones, and the object returned is
            // this one.
            return Deserialize(buffer, this);
        }
        #region Serialize

        /// <summary>
        /// Helper: Serialize to a MemoryStream and return its Byte[]
        /// </summary>
        public byte[] ToBytes() {
            // Produces the same bytes as Serialize, with no length prefix in front.
            return (byte[])SerializeToBytes(this);
        }

        public static void Serialize(global::System.IO.Stream stream, DataIAreaArmyViewNetwork instance) {
            // A scratch stream is borrowed from the parser's shared pool and reused for every
            // nested entry. It is pushed back at the end so the next caller can take it.
            global::System.IO.MemoryStream _memStream = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            // A key byte is (field << 3) | wire type, so 8 means field 1 as a varint. Every field
            // number here is below 16, so each key fits in one byte.
            stream.WriteByte(8);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
            if (instance.SoldierArmy != null) {
                foreach (var entry in instance.SoldierArmy) {
                    stream.WriteByte(18);
                    // Resetting the length discards the previous entry's bytes, because the same
                    // scratch stream serves each element in turn.
                    _memStream.SetLength(0);
                    global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork.Serialize(_memStream, entry);
                    // The entry's size must be known before its bytes are written, because the
                    // length prefix comes first. For example, AreaId 5 with one 4-byte soldier
                    // entry yields 8, 5, 18, 4 and then those four bytes.
                    uint _size = (uint)_memStream.Length;
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, _size);
                    // GetBuffer returns the stream's backing array, which can be longer than the
                    // data, so only the first _size bytes are copied.
                    stream.Write(_memStream.GetBuffer(), 0, (int)_size);
                }
            }
            if (instance.ToolsArmy != null) {
                foreach (var entry in instance.ToolsArmy) {
                    // 26 is field 3 with wire type 2, which is length-delimited. The block mirrors
                    // the SoldierArmy loop above.
                    stream.WriteByte(26);
                    _memStream.SetLength(0);
                    global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork.Serialize(_memStream, entry);
                    uint _size = (uint)_memStream.Length;
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, _size);
                    stream.Write(_memStream.GetBuffer(), 0, (int)_size);
                }
            }

            global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(_memStream);
        }

        public static byte[] SerializeToBytes(DataIAreaArmyViewNetwork instance) {
            using (global::System.IO.MemoryStream _memStream = new global::System.IO.MemoryStream()) {
                Serialize(_memStream, instance);
                // ToArray copies only the bytes written, so the result carries no spare capacity
                // from the stream.
                return _memStream.ToArray();
            }
        }

        public static void SerializeLengthDelimited(global::System.IO.Stream stream, DataIAreaArmyViewNetwork instance) {
            // The whole message is built first because its byte count has to go out as the varint
            // prefix before any of its content.
            byte[] protobuf = SerializeToBytes(instance);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)protobuf.Length);
            stream.Write(protobuf, 0, protobuf.Length);
        }
        #endregion

        #region Deserialize

        /// <summary>
        /// Read from supplied byte buffer
        /// </summary>
        public static DataIAreaArmyViewNetwork Deserialize(byte[] buffer) {
            var instance = new DataIAreaArmyViewNetwork();
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Reads from supplied stream to EOF (does not read a length-prefix)
        /// </summary>
        public static DataIAreaArmyViewNetwork Deserialize(byte[] buffer, DataIAreaArmyViewNetwork instance) {
            using (var ms = new global::System.IO.MemoryStream(buffer))
                return Deserialize(ms, instance);
        }

        public static DataIAreaArmyViewNetwork Deserialize(global::System.IO.Stream stream) {
            var instance = new DataIAreaArmyViewNetwork();
            Deserialize(stream, instance);
            return instance;
        }

        public static DataIAreaArmyViewNetwork DeserializeLengthDelimited(global::System.IO.Stream stream) {
            var instance = new DataIAreaArmyViewNetwork();
            DataIAreaArmyViewNetwork.DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static DataIAreaArmyViewNetwork DeserializeLength(global::System.IO.Stream stream, int length) {
            var instance = new DataIAreaArmyViewNetwork();
            DataIAreaArmyViewNetwork.DeserializeLength(stream, length, instance);
            return instance;
        }

        public static DataIAreaArmyViewNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, DataIAreaArmyViewNetwork instance) {
            // Null lists become empty ones so the Add calls below never meet null. Lists already
            // present are kept and appended to.
            if (instance.SoldierArmy == null) {
                instance.SoldierArmy = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork>();
            }
            if (instance.ToolsArmy == null) {
                instance.ToolsArmy = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork>();
            }
            // The varint prefix gives the message size, and the end is counted from the position
            // just after the prefix. For example, a prefix of 10 read at position 0 leaves
            // Position at 1 and sets the end to 11. The stream must report Position for this to
            // work.
            long length = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            long endPosition = length + stream.Position;
            while (stream.Position != endPosition) {
                // A nested read or a skip that runs over the boundary moves Position past
                // endPosition, and the != test in the loop would never catch that on its own.
                if (stream.Position > endPosition)
                    throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                int keyByte = stream.ReadByte();
                // Running out of bytes before the declared end means the message is cut short.
                if (keyByte == -1) {
                    throw new global::System.IO.EndOfStreamException();
                }
                switch (keyByte) {
                    case 0:
                    default: {
                            // A byte that matches no known key is parsed as the start of a full
                            // key, which may be a multi-byte varint. Field 0 is never valid, and
                            // any other unrecognised field is skipped according to its wire type.
                            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                            switch (key.Field) {
                                case 0: throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                            }
                            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                            continue;
                        }
                    case 8: {
                            // Reading 64 bits and truncating with (int) undoes the sign-extended
                            // write done in Serialize.
                            instance.AreaId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    case 18: {
                            // Each occurrence of key 18 adds one entry, and the entry reads its
                            // own length prefix.
                            instance.SoldierArmy.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork.DeserializeLengthDelimited(stream));
                            continue;
                        }
                    case 26: {
                            instance.ToolsArmy.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork.DeserializeLengthDelimited(stream));
                            continue;
                        }
                }
            }

            return instance;
        }

        /// <summary>
        /// Read fields to the end of the stream.
        /// </summary>
        public static DataIAreaArmyViewNetwork Deserialize(global::System.IO.Stream stream, DataIAreaArmyViewNetwork instance) {
            if (instance.SoldierArmy == null) {
                instance.SoldierArmy = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork>();
            }
            if (instance.ToolsArmy == null) {
                instance.ToolsArmy = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork>();
            }
            while (true) {
                int keyByte = stream.ReadByte();
                // Reaching end of stream is the normal exit here rather than an error, because
                // this overload has no expected length to check against.
                if (keyByte == -1) {
                    break;
                }
                switch (keyByte) {
                    case 0:
                    default: {
                            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                            switch (key.Field) {
                                case 0: throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                            }
                            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                            continue;
                        }
                    case 8: {
                            instance.AreaId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    case 18: {
                            instance.SoldierArmy.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork.DeserializeLengthDelimited(stream));
                            continue;
                        }
                    case 26: {
                            instance.ToolsArmy.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork.DeserializeLengthDelimited(stream));
                            continue;
                        }
                }
            }

            return instance;
        }

        public static DataIAreaArmyViewNetwork DeserializeLength(global::System.IO.Stream stream, int length, DataIAreaArmyViewNetwork instance) {
            if (instance.SoldierArmy == null) {
                instance.SoldierArmy = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork>();
            }
            if (instance.ToolsArmy == null) {
                instance.ToolsArmy = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork>();
            }
            // Unlike DeserializeLengthDelimited, the length comes from the caller and no prefix is
            // read. A length of 0 skips the loop and returns the instance with only its lists
            // initialised.
            long endPosition = stream.Position + length;
            while (stream.Position != endPosition) {
                if (stream.Position > endPosition)
                    throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                int keyByte = stream.ReadByte();
                if (keyByte == -1) {
                    throw new global::System.IO.EndOfStreamException();
                }
                switch (keyByte) {
                    case 0:
                    default: {
                            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                            switch (key.Field) {
                                case 0: throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                            }
                            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                            continue;
                        }
                    case 8: {
                            instance.AreaId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    case 18: {
                            // Entries arrive in wire order, so the list keeps the order in which
                            // the sender wrote them.
                            instance.SoldierArmy.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork.DeserializeLengthDelimited(stream));
                            continue;
                        }
                    case 26: {
                            instance.ToolsArmy.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork.DeserializeLengthDelimited(stream));
                            continue;
                        }
                }
            }

            // The instance passed in is returned, so callers can chain the call or ignore the
            // result.
            return instance;
        }


        #endregion
    }

}
