/*
 * Carries a request with a source and target area id, a list of integer-tuple entries, a premium
 * flag and an optional transfer type, and converts it to and from the protocol buffers wire format
 * with the SilentOrbit helpers. Each deserialize overload leads into one of three loops: read to
 * the end of the stream, read a varint length prefix and then that many bytes, or read a length
 * the caller gives. Each loop dispatches on the one-byte field key, skips unknown fields and fills
 * an instance passed in, so reading into an existing object merges rather than replaces. Serialize
 * writes the fields in number order, building each nested message in a pooled scratch stream so
 * its length can be written before its bytes.
 */
#pragma warning disable 1591, 0612, 3021

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Request.Area
{
    using pb = global::SilentOrbit.ProtocolBuffers;
    using pbc = global::System.Collections.Generic;
    using pbd = global::System.ComponentModel;
    using pbi = global::System.IO;

    /// <summary>
    /// The getters and setters do no validation, so any int, a null list and a null TransferType
    /// are all accepted here; Serialize skips the null ones.
    /// </summary>
    [global::System.Serializable]
    public class RequestSendToKingdomNetwork : pb::IProtoBuf
    {
        public RequestSendToKingdomNetwork() {}
        
        private int _SourceAreaId;
        public int SourceAreaId
        {
            get { return _SourceAreaId; }
            set { _SourceAreaId = value; }
        }
        private int _TargetAreaId;
        public int TargetAreaId
        {
            get { return _TargetAreaId; }
            set { _TargetAreaId = value; }
        }
        /// <summary>
        /// Repeated field 3. The readers create it when null and then only append, so reading into
        /// an instance that already holds entries keeps them and adds the new ones after.
        /// </summary>
        private pbc::List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork> _KeyValuePairs;
        public pbc::List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork> KeyValuePairs
        {
            get { return _KeyValuePairs; }
            set { _KeyValuePairs = value; }
        }
        private bool _Premium;
        public bool Premium
        {
            get { return _Premium; }
            set { _Premium = value; }
        }
        /// <summary>
        /// Optional field 5. It stays null until a key 42 is read, and Serialize writes nothing for
        /// it while it is null.
        /// </summary>
        private Gen.Com.Elroria.Warlands.Base.Data.DataTransferTypeNetwork _TransferType = null;
        public Gen.Com.Elroria.Warlands.Base.Data.DataTransferTypeNetwork TransferType
        {
            get { return _TransferType; }
            set { _TransferType = value; }
        }

        /// <summary>
        /// Parses buffer into this object rather than a fresh one, so fields absent from the buffer
        /// keep their current values and list entries are appended.
        /// </summary>
        public pb::IProtoBuf ToObject(byte[] buffer)
        {
            return RequestSendToKingdomNetwork.Deserialize(buffer, this);
        }

        public static RequestSendToKingdomNetwork Deserialize(global::System.IO.Stream stream)
        {
            var instance = new RequestSendToKingdomNetwork();
            RequestSendToKingdomNetwork.Deserialize(stream, instance);
            return instance;
        }

        /// <summary>
        /// Expects a varint byte count before the message and stops at its end, which lets several
        /// messages share one stream.
        /// </summary>
        public static RequestSendToKingdomNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            var instance = new RequestSendToKingdomNetwork();
            RequestSendToKingdomNetwork.DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        /// <summary>
        /// Reads exactly length bytes with no prefix, so the caller must already know the size.
        /// </summary>
        public static RequestSendToKingdomNetwork DeserializeLength(global::System.IO.Stream stream, int length)
        {
            var instance = new RequestSendToKingdomNetwork();
            RequestSendToKingdomNetwork.DeserializeLength(stream, length, instance);
            return instance;
        }

        /// <summary>
        /// Reading stops only at the end of the buffer, so the buffer must hold this message alone.
        /// </summary>
        public static RequestSendToKingdomNetwork Deserialize(byte[] buffer)
        {
            var instance = new RequestSendToKingdomNetwork();
            using (var ms = new global::System.IO.MemoryStream(buffer))
                RequestSendToKingdomNetwork.Deserialize(ms, instance);
            return instance;
        }

        public static RequestSendToKingdomNetwork Deserialize(byte[] buffer, RequestSendToKingdomNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
                RequestSendToKingdomNetwork.Deserialize(ms, instance);
            return instance;
        }

        public static RequestSendToKingdomNetwork Deserialize(global::System.IO.Stream stream, RequestSendToKingdomNetwork instance)
        {
            // The list is created before the loop so case 26 can always append. After parsing it
            // is an empty list, not null, even when no entries were present.
            if (instance.KeyValuePairs == null)
                instance.KeyValuePairs = new pbc::List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork>();
            while (true)
            {
                // A protocol buffers key is (field number << 3) | wire type. All known keys here
                // fit in one byte, so the first byte alone picks the case. A value of -1 means the
                // stream ended, which is the only normal exit from this loop.
                var keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte)
                {
                    case 8:
                        // Varint field 1. Serialize writes negative ints sign-extended to 64 bits,
                        // so -1 travels as ten bytes of all ones and the cast back to int restores
                        // -1. A later field 1 in the stream overwrites an earlier one.
                        instance.SourceAreaId = (int)pb::ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.TargetAreaId = (int)pb::ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 26:
                        // Key 26 is field 3, length-delimited. The nested reader consumes its own
                        // length prefix and then exactly that many bytes.
                        instance.KeyValuePairs.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 32:
                        instance.Premium = pb::ProtocolParser.ReadBool(stream);
                        continue;
                    case 42:
                        // Key 42 is field 5, length-delimited. A second occurrence merges into the
                        // existing TransferType instead of replacing it.
                        if (instance.TransferType == null)
                            instance.TransferType = Gen.Com.Elroria.Warlands.Base.Data.DataTransferTypeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Data.DataTransferTypeNetwork.DeserializeLengthDelimited(stream, instance.TransferType);
                        continue;
                }
                
                // Unknown field: ReadKey decodes the full key from the byte already read plus any
                // continuation bytes, and SkipKey uses its wire type to step over the value, so
                // messages carrying extra fields can still be read.
                var field = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
                // Field number 0 is not valid in protocol buffers, so it is treated as a sign that
                // the reader has lost its place.
                if (field.Field == 0)
                    throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                pb::ProtocolParser.SkipKey(stream, field);
            }
            
            return instance;
        }

        public static RequestSendToKingdomNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, RequestSendToKingdomNetwork instance)
        {
            if (instance.KeyValuePairs == null)
                instance.KeyValuePairs = new pbc::List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork>();
            // The prefix is relative, and adding the current position turns it into an absolute
            // end. Example: prefix 5, read when the position becomes 3, gives an end of 8. This
            // needs a stream that reports Position.
            long length = pb::ProtocolParser.ReadUInt32(stream);
            length += stream.Position;
            while (stream.Position < length)
            {
                var keyByte = stream.ReadByte();
                // Running out of bytes before the declared end is an error here, unlike in the
                // unbounded Deserialize.
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (keyByte)
                {
                    case 8:
                        instance.SourceAreaId = (int)pb::ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.TargetAreaId = (int)pb::ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 26:
                        instance.KeyValuePairs.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 32:
                        instance.Premium = pb::ProtocolParser.ReadBool(stream);
                        continue;
                    case 42:
                        if (instance.TransferType == null)
                            instance.TransferType = Gen.Com.Elroria.Warlands.Base.Data.DataTransferTypeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Data.DataTransferTypeNetwork.DeserializeLengthDelimited(stream, instance.TransferType);
                        continue;
                }
                
                var field = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
                if (field.Field == 0)
                    throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                pb::ProtocolParser.SkipKey(stream, field);
            }
            // A field whose value runs past the end leaves the position beyond it, and that is
            // reported rather than accepted.
            if (stream.Position != length)
                throw new pb::ProtocolBufferException("Read past max limit");
            return instance;
        }

        public static RequestSendToKingdomNetwork DeserializeLength(global::System.IO.Stream stream, int length, RequestSendToKingdomNetwork instance)
        {
            if (instance.KeyValuePairs == null)
                instance.KeyValuePairs = new pbc::List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork>();
            // Same bound as DeserializeLengthDelimited, but the length comes from the caller:
            // position 10 and length 4 give a limit of 14.
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                var keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (keyByte)
                {
                    case 8:
                        instance.SourceAreaId = (int)pb::ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.TargetAreaId = (int)pb::ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 26:
                        instance.KeyValuePairs.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 32:
                        instance.Premium = pb::ProtocolParser.ReadBool(stream);
                        continue;
                    case 42:
                        if (instance.TransferType == null)
                            instance.TransferType = Gen.Com.Elroria.Warlands.Base.Data.DataTransferTypeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Data.DataTransferTypeNetwork.DeserializeLengthDelimited(stream, instance.TransferType);
                        continue;
                }
                
                var field = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
                if (field.Field == 0)
                    throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                pb::ProtocolParser.SkipKey(stream, field);
            }
            if (stream.Position != limit)
                throw new pb::ProtocolBufferException("Read past max limit");
            return instance;
        }

        public byte[] ToBytes()
        {
            return SerializeToBytes(this);
        }

        public static void Serialize(global::System.IO.Stream stream, RequestSendToKingdomNetwork instance)
        {
            // Borrows a scratch stream from the library's shared pool. It is pushed back at the
            // end and reused for each nested message below.
            var msField = pb::ProtocolParser.Stack.Pop();
            // Fields 1, 2 and 4 are always written, even when they are zero or false, so they
            // appear in every encoded message.
            stream.WriteByte(8);
            pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.SourceAreaId);
            stream.WriteByte(16);
            pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.TargetAreaId);
            if (instance.KeyValuePairs != null)
            {
                foreach (var elem in instance.KeyValuePairs)
                {
                    stream.WriteByte(26);
                    // Clears the scratch stream so each element is measured alone. The nested
                    // message is built there first because its length must come before its bytes.
                    msField.SetLength(0);
                    Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.Serialize(msField, elem);
                    // GetBuffer returns the backing array, which can be longer than the data, so
                    // only Length bytes are copied.
                    var tmpBuffer = msField.GetBuffer();
                    var tmpLength = (uint)msField.Length;
                    pb::ProtocolParser.WriteUInt32(stream, tmpLength);
                    stream.Write(tmpBuffer, 0, (int)tmpLength);
                }
            }
            stream.WriteByte(32);
            pb::ProtocolParser.WriteBool(stream, instance.Premium);
            if (instance.TransferType != null)
            {
                stream.WriteByte(42);
                msField.SetLength(0);
                Gen.Com.Elroria.Warlands.Base.Data.DataTransferTypeNetwork.Serialize(msField, instance.TransferType);
                var tmpBuffer = msField.GetBuffer();
                var tmpLength = (uint)msField.Length;
                pb::ProtocolParser.WriteUInt32(stream, tmpLength);
                stream.Write(tmpBuffer, 0, (int)tmpLength);
            }
            pb::ProtocolParser.Stack.Push(msField);
        }

        /// <summary>
        /// ToArray copies just the written bytes, and this is also what ToBytes returns.
        /// </summary>
        public static byte[] SerializeToBytes(RequestSendToKingdomNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                RequestSendToKingdomNetwork.Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        public static void SerializeLengthDelimited(global::System.IO.Stream stream, RequestSendToKingdomNetwork instance)
        {
            // The message is fully encoded first so its exact byte count is known for the varint
            // prefix that DeserializeLengthDelimited reads.
            var data = RequestSendToKingdomNetwork.SerializeToBytes(instance);
            pb::ProtocolParser.WriteUInt32(stream, (uint)data.Length);
            stream.Write(data, 0, data.Length);
        }
    
    }
}
