/*
 * Converts an area's basic information to and from the protocol buffer wire format: its ids, map
 * coordinates, two strings, two nested messages, and protection and relocation values. Serialize
 * writes all thirteen fields in field-number order. The int fields are always written, while the
 * two strings and the two nested messages are written only when non-null. Nested messages pass
 * through a pooled scratch stream so that their length can precede their bytes. Three deserialize
 * loops share one per-key dispatch and differ only in where they stop: at end of stream, after a
 * length the caller gives, or after a varint length prefix read first. The other Deserialize
 * overloads create an instance or wrap a byte array and delegate to those loops, which replace
 * scalars and strings and merge into nested objects that already exist.
 */
namespace Gen.Com.Elroria.Warlands.Protocol.Data.Area {
    [global::System.Serializable]
    public class DataIAreaBasicInfoViewNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf {

        public DataIAreaBasicInfoViewNetwork() {
        }

        #region Properties

        /// <summary>
        /// Field 1, key byte 8. Like every int property here, it is written even when it is 0. A
        /// negative value is sign-extended to 64 bits, so it costs ten varint bytes, and the (int)
        /// cast on read recovers it.
        /// </summary>
        public int AreaId {
            get;
            set;
        }

        /// <summary>
        /// Field 2, key byte 16, a plain varint.
        /// </summary>
        public int PlayerId {
            get;
            set;
        }

        /// <summary>
        /// Field 3, key byte 24.
        /// </summary>
        public int MapId {
            get;
            set;
        }

        /// <summary>
        /// X and Y are fields 4 and 5, key bytes 32 and 40. A negative coordinate takes the
        /// ten-byte sign-extended form on the wire.
        /// </summary>
        public int X {
            get;
            set;
        }

        public int Y {
            get;
            set;
        }

        /// <summary>
        /// Field 6, key byte 50, which is 6 &lt;&lt; 3 | 2 (length-delimited). A null value is left
        /// out on write, so after a read it stays null, or keeps its previous value, when the field
        /// was absent.
        /// </summary>
        public string Name {
            get;
            set;
        }

        /// <summary>
        /// Field 7, key byte 58, a nested message written only when non-null. On read, an existing
        /// Status object is merged into instead of being replaced.
        /// </summary>
        public global::Gen.Com.Elroria.Warlands.Base.Data.DataAreaStatusNetwork Status {
            get;
            set;
        }

        /// <summary>
        /// Field 8, key byte 64.
        /// </summary>
        public int ProtectDuration {
            get;
            set;
        }

        /// <summary>
        /// Field 9, key byte 74, a nested message handled the same way as Status.
        /// </summary>
        public global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataAttackProtectionTypeNetwork ProtectionType {
            get;
            set;
        }

        /// <summary>
        /// Field 10, key byte 80.
        /// </summary>
        public int FactionId {
            get;
            set;
        }

        /// <summary>
        /// Field 11, key byte 90, encoded as UTF-8 and omitted when null, just like Name.
        /// </summary>
        public string PlayerName {
            get;
            set;
        }

        /// <summary>
        /// Field 12, key byte 96. It is held as an int, so only 32 bits survive the round trip even
        /// though it travels as a 64-bit varint. For example, a wire value of 4294967296 becomes 0
        /// after the cast.
        /// </summary>
        public int RelocationTimestamp {
            get;
            set;
        }

        /// <summary>
        /// Field 13, key byte 104, the highest field number, so every key in this class still fits
        /// in one byte.
        /// </summary>
        public int RelocationCooldownDuration {
            get;
            set;
        }

        #endregion

        public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
            // Merges into this instance. Ints and strings are overwritten only when present in the
            // buffer, nested messages are merged into existing objects, and the object returned is
            // this one.
            return Deserialize(buffer, this);
        }
        #region Serialize

        /// <summary>
        /// Helper: Serialize to a MemoryStream and return its Byte[]
        /// </summary>
        public byte[] ToBytes() {
            // Produces the same bytes as Serialize, with no length prefix.
            return (byte[])SerializeToBytes(this);
        }

        public static void Serialize(global::System.IO.Stream stream, DataIAreaBasicInfoViewNetwork instance) {
            // A scratch stream is borrowed from the parser's shared pool for the nested messages.
            // It is taken even when Status and ProtectionType are both null, and it is pushed back
            // at the end.
            global::System.IO.MemoryStream _memStream = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            // Key bytes are (field << 3) | wire type. For example, 8 is field 1 as a varint and
            // 104 is 13 << 3 | 0.
            stream.WriteByte(8);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
            stream.WriteByte(16);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.PlayerId);
            stream.WriteByte(24);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.MapId);
            stream.WriteByte(32);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.X);
            stream.WriteByte(40);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Y);
            if (instance.Name != null) {
                stream.WriteByte(50);
                // The string goes out as its UTF-8 bytes, so the length covers the encoded byte
                // count, not the character count. For example, three two-byte characters take 6
                // bytes.
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.Name));
            }
            if (instance.Status != null) {
                stream.WriteByte(58);
                // The same scratch stream later carries ProtectionType, so the length is reset
                // here and each nested message is copied out completely before the next one is
                // written into it.
                _memStream.SetLength(0);
                global::Gen.Com.Elroria.Warlands.Base.Data.DataAreaStatusNetwork.Serialize(_memStream, instance.Status);
                // The size must be known before the bytes are copied, because the length prefix
                // precedes them on the wire.
                uint _size = (uint)_memStream.Length;
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, _size);
                // Only _size bytes are copied, because the backing array from GetBuffer can be
                // larger than the data.
                stream.Write(_memStream.GetBuffer(), 0, (int)_size);
            }
            // Field 8 comes after the nested Status so that fields stay in ascending order. The
            // readers below accept fields in any order.
            stream.WriteByte(64);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ProtectDuration);
            if (instance.ProtectionType != null) {
                stream.WriteByte(74);
                // Reset so that bytes left from Status are not sent again as part of
                // ProtectionType.
                _memStream.SetLength(0);
                global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataAttackProtectionTypeNetwork.Serialize(_memStream, instance.ProtectionType);
                uint _size = (uint)_memStream.Length;
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, _size);
                stream.Write(_memStream.GetBuffer(), 0, (int)_size);
            }
            stream.WriteByte(80);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.FactionId);
            if (instance.PlayerName != null) {
                stream.WriteByte(90);
                // 90 is field 11 with wire type 2, the same layout as Name.
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.PlayerName));
            }
            stream.WriteByte(96);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.RelocationTimestamp);
            stream.WriteByte(104);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.RelocationCooldownDuration);

            // Returning the scratch stream to the pool makes it available to the next Serialize
            // call.
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(_memStream);
        }

        public static byte[] SerializeToBytes(DataIAreaBasicInfoViewNetwork instance) {
            using (global::System.IO.MemoryStream _memStream = new global::System.IO.MemoryStream()) {
                Serialize(_memStream, instance);
                // ToArray copies only the written bytes, without the stream's spare capacity.
                return _memStream.ToArray();
            }
        }

        public static void SerializeLengthDelimited(global::System.IO.Stream stream, DataIAreaBasicInfoViewNetwork instance) {
            // The message is fully built first because its byte count has to be written as the
            // varint prefix before the content.
            byte[] protobuf = SerializeToBytes(instance);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)protobuf.Length);
            stream.Write(protobuf, 0, protobuf.Length);
        }
        #endregion

        #region Deserialize

        /// <summary>
        /// Read from supplied byte buffer
        /// </summary>
        public static DataIAreaBasicInfoViewNetwork Deserialize(byte[] buffer) {
            var instance = new DataIAreaBasicInfoViewNetwork();
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Reads from supplied stream to EOF (does not read a length-prefix)
        /// </summary>
        public static DataIAreaBasicInfoViewNetwork Deserialize(byte[] buffer, DataIAreaBasicInfoViewNetwork instance) {
            using (var ms = new global::System.IO.MemoryStream(buffer))
                return Deserialize(ms, instance);
        }

        public static DataIAreaBasicInfoViewNetwork Deserialize(global::System.IO.Stream stream) {
            var instance = new DataIAreaBasicInfoViewNetwork();
            Deserialize(stream, instance);
            return instance;
        }

        public static DataIAreaBasicInfoViewNetwork DeserializeLengthDelimited(global::System.IO.Stream stream) {
            var instance = new DataIAreaBasicInfoViewNetwork();
            DataIAreaBasicInfoViewNetwork.DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static DataIAreaBasicInfoViewNetwork DeserializeLength(global::System.IO.Stream stream, int length) {
            var instance = new DataIAreaBasicInfoViewNetwork();
            DataIAreaBasicInfoViewNetwork.DeserializeLength(stream, length, instance);
            return instance;
        }

        public static DataIAreaBasicInfoViewNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, DataIAreaBasicInfoViewNetwork instance) {
            // The prefix is read first, and the end is measured from the position after it. For
            // example, a prefix of 20 read at position 5 leaves Position at 6 and sets the end to
            // 26.
            long length = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            long endPosition = length + stream.Position;
            while (stream.Position != endPosition) {
                // A nested read or a skip that crosses the boundary leaves Position past the end,
                // which the != condition alone would not detect.
                if (stream.Position > endPosition)
                    throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                int keyByte = stream.ReadByte();
                // End of stream inside the declared length means the message was cut short.
                if (keyByte == -1) {
                    throw new global::System.IO.EndOfStreamException();
                }
                switch (keyByte) {
                    case 0:
                    default: {
                            // Any other byte starts a full key that may span several bytes. Field
                            // 0 is rejected, and other unrecognised fields are skipped according
                            // to their wire type.
                            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                            switch (key.Field) {
                                case 0: throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                            }
                            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                            continue;
                        }
                    case 8: {
                            // The (int) cast keeps the low 32 bits, which undoes the sign
                            // extension applied on write.
                            instance.AreaId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    case 16: {
                            instance.PlayerId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    case 24: {
                            instance.MapId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    case 32: {
                            instance.X = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    case 40: {
                            instance.Y = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    case 50: {
                            // If the key appears more than once, each read overwrites the last, so
                            // the final occurrence wins.
                            instance.Name = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                            continue;
                        }
                    case 58: {
                            // The first occurrence builds the nested object from its own
                            // length-prefixed bytes. A later occurrence, or an instance that
                            // already had a Status, is merged into the existing object instead.
                            if (instance.Status == null) {
                                instance.Status = global::Gen.Com.Elroria.Warlands.Base.Data.DataAreaStatusNetwork.DeserializeLengthDelimited(stream);
                            } else {
                                global::Gen.Com.Elroria.Warlands.Base.Data.DataAreaStatusNetwork.DeserializeLengthDelimited(stream, instance.Status);
                            }
                            continue;
                        }
                    case 64: {
                            instance.ProtectDuration = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    case 74: {
                            // Same create-or-merge rule as Status. Passing a reused instance
                            // therefore merges into its previous ProtectionType instead of
                            // replacing it.
                            if (instance.ProtectionType == null) {
                                instance.ProtectionType = global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataAttackProtectionTypeNetwork.DeserializeLengthDelimited(stream);
                            } else {
                                global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataAttackProtectionTypeNetwork.DeserializeLengthDelimited(stream, instance.ProtectionType);
                            }
                            continue;
                        }
                    case 80: {
                            instance.FactionId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    case 90: {
                            instance.PlayerName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                            continue;
                        }
                    case 96: {
                            // Only the low 32 bits of the varint are kept, as with every int field
                            // here.
                            instance.RelocationTimestamp = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    case 104: {
                            instance.RelocationCooldownDuration = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                }
            }

            return instance;
        }

        /// <summary>
        /// Read fields to the end of the stream.
        /// </summary>
        public static DataIAreaBasicInfoViewNetwork Deserialize(global::System.IO.Stream stream, DataIAreaBasicInfoViewNetwork instance) {
            // Unlike the army view's loops, there is no list to prepare. Nested objects are
            // created on demand in the 58 and 74 cases.
            while (true) {
                int keyByte = stream.ReadByte();
                // End of stream is the normal stop here, because no length limits this overload.
                if (keyByte == -1) {
                    break;
                }
                switch (keyByte) {
                    case 0:
                    default: {
                            // Unrecognised fields are skipped by wire type, and field 0 raises an
                            // error.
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
                    case 16: {
                            instance.PlayerId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    case 24: {
                            instance.MapId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    case 32: {
                            instance.X = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    case 40: {
                            instance.Y = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    case 50: {
                            // The last occurrence of the key wins.
                            instance.Name = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                            continue;
                        }
                    case 58: {
                            // A first occurrence creates Status, and a repeat merges into it.
                            if (instance.Status == null) {
                                instance.Status = global::Gen.Com.Elroria.Warlands.Base.Data.DataAreaStatusNetwork.DeserializeLengthDelimited(stream);
                            } else {
                                global::Gen.Com.Elroria.Warlands.Base.Data.DataAreaStatusNetwork.DeserializeLengthDelimited(stream, instance.Status);
                            }
                            continue;
                        }
                    case 64: {
                            instance.ProtectDuration = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    case 74: {
                            if (instance.ProtectionType == null) {
                                // Created from its own length prefix when absent, otherwise merged
                                // in place.
                                instance.ProtectionType = global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataAttackProtectionTypeNetwork.DeserializeLengthDelimited(stream);
                            } else {
                                global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataAttackProtectionTypeNetwork.DeserializeLengthDelimited(stream, instance.ProtectionType);
                            }
                            continue;
                        }
                    case 80: {
                            instance.FactionId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    case 90: {
                            instance.PlayerName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                            continue;
                        }
                    case 96: {
                            instance.RelocationTimestamp = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    case 104: {
                            instance.RelocationCooldownDuration = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                }
            }

            return instance;
        }

        public static DataIAreaBasicInfoViewNetwork DeserializeLength(global::System.IO.Stream stream, int length, DataIAreaBasicInfoViewNetwork instance) {
            // The caller supplies the byte count and no prefix is read. A length of 0 skips the
            // loop and returns the instance unchanged.
            long endPosition = stream.Position + length;
            while (stream.Position != endPosition) {
                // This guards against a nested read overrunning the caller-given length.
                if (stream.Position > endPosition)
                    throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                int keyByte = stream.ReadByte();
                // Reaching end of stream before the given length is used up counts as an error.
                if (keyByte == -1) {
                    throw new global::System.IO.EndOfStreamException();
                }
                switch (keyByte) {
                    case 0:
                    default: {
                            // Unrecognised or invalid keys are handled as in the other two loops.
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
                    case 16: {
                            instance.PlayerId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    case 24: {
                            instance.MapId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    case 32: {
                            instance.X = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    case 40: {
                            instance.Y = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    case 50: {
                            instance.Name = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                            continue;
                        }
                    case 58: {
                            if (instance.Status == null) {
                                // Merges into an existing Status, matching the other two loops.
                                instance.Status = global::Gen.Com.Elroria.Warlands.Base.Data.DataAreaStatusNetwork.DeserializeLengthDelimited(stream);
                            } else {
                                global::Gen.Com.Elroria.Warlands.Base.Data.DataAreaStatusNetwork.DeserializeLengthDelimited(stream, instance.Status);
                            }
                            continue;
                        }
                    case 64: {
                            instance.ProtectDuration = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    case 74: {
                            if (instance.ProtectionType == null) {
                                // Merges into an existing ProtectionType, matching the other two
                                // loops.
                                instance.ProtectionType = global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataAttackProtectionTypeNetwork.DeserializeLengthDelimited(stream);
                            } else {
                                global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataAttackProtectionTypeNetwork.DeserializeLengthDelimited(stream, instance.ProtectionType);
                            }
                            continue;
                        }
                    case 80: {
                            instance.FactionId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    case 90: {
                            instance.PlayerName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                            continue;
                        }
                    case 96: {
                            instance.RelocationTimestamp = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    case 104: {
                            // Field 13 is the last known field. Any later key goes to the skip
                            // path above.
                            instance.RelocationCooldownDuration = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                }
            }

            // Returns the same instance that was passed in.
            return instance;
        }


        #endregion
    }

}
