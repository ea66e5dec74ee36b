/*
 * Carries a request naming an area together with an ordered list of boolean flags, encoded as
 * protocol buffers field 1 (varint) and repeated field 2 (one varint bool per entry). The
 * deserialize overloads share three loops that stop at the end of the stream, after a varint
 * length prefix, or after a length the caller gives, and each fills an instance it is given.
 * Repeated entries are appended in the order they arrive, so list positions survive a round trip
 * through Serialize and the readers.
 */
#pragma warning disable 1591, 0612, 3021

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Area
{
    using pb = global::SilentOrbit.ProtocolBuffers;
    using pbc = global::System.Collections.Generic;
    using pbd = global::System.ComponentModel;
    using pbi = global::System.IO;

    /// <summary>
    /// The setters do no checks. A null ToolTiers is allowed, and Serialize then writes no field 2
    /// entries.
    /// </summary>
    [global::System.Serializable]
    public class RequestSetDefendingCastleToolTierNetwork : pb::IProtoBuf
    {
        public RequestSetDefendingCastleToolTierNetwork() {}

        private int _AreaId;
        public int AreaId
        {
            get { return _AreaId; }
            set { _AreaId = value; }
        }
        /// <summary>
        /// Gets one entry for each key 16 read. The readers create the list when null and only
        /// append, so reading into an instance that already has entries adds to them.
        /// </summary>
        private pbc::List<bool> _ToolTiers;
        public pbc::List<bool> ToolTiers
        {
            get { return _ToolTiers; }
            set { _ToolTiers = value; }
        }

        /// <summary>
        /// Fills this object from buffer: AreaId is overwritten only if present, and ToolTiers
        /// grows by the entries read.
        /// </summary>
        public pb::IProtoBuf ToObject(byte[] buffer)
        {
            return RequestSetDefendingCastleToolTierNetwork.Deserialize(buffer, this);
        }

        public static RequestSetDefendingCastleToolTierNetwork Deserialize(global::System.IO.Stream stream)
        {
            var instance = new RequestSetDefendingCastleToolTierNetwork();
            RequestSetDefendingCastleToolTierNetwork.Deserialize(stream, instance);
            return instance;
        }

        /// <summary>
        /// For a message that begins with a varint byte count.
        /// </summary>
        public static RequestSetDefendingCastleToolTierNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            var instance = new RequestSetDefendingCastleToolTierNetwork();
            RequestSetDefendingCastleToolTierNetwork.DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static RequestSetDefendingCastleToolTierNetwork DeserializeLength(global::System.IO.Stream stream, int length)
        {
            var instance = new RequestSetDefendingCastleToolTierNetwork();
            RequestSetDefendingCastleToolTierNetwork.DeserializeLength(stream, length, instance);
            return instance;
        }

        public static RequestSetDefendingCastleToolTierNetwork Deserialize(byte[] buffer)
        {
            var instance = new RequestSetDefendingCastleToolTierNetwork();
            using (var ms = new global::System.IO.MemoryStream(buffer))
                RequestSetDefendingCastleToolTierNetwork.Deserialize(ms, instance);
            return instance;
        }

        public static RequestSetDefendingCastleToolTierNetwork Deserialize(byte[] buffer, RequestSetDefendingCastleToolTierNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
                RequestSetDefendingCastleToolTierNetwork.Deserialize(ms, instance);
            return instance;
        }

        public static RequestSetDefendingCastleToolTierNetwork Deserialize(global::System.IO.Stream stream, RequestSetDefendingCastleToolTierNetwork instance)
        {
            // Created before the loop so case 16 can append. After any read the list is non-null,
            // possibly empty.
            if (instance.ToolTiers == null)
                instance.ToolTiers = new pbc::List<bool>();
            while (true)
            {
                // Key 8 is field 1 and key 16 is field 2, both of varint wire type. A packed list
                // for field 2 would arrive as key 18, which no case matches, so it would be
                // skipped as unknown.
                var keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte)
                {
                    case 8:
                        // Narrows the 64-bit value to int, which restores negatives that Serialize
                        // wrote sign-extended.
                        instance.AreaId = (int)pb::ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        // Each occurrence adds one element, so keys 16,1,16,0 produce [true,
                        // false].
                        instance.ToolTiers.Add(pb::ProtocolParser.ReadBool(stream));
                        continue;
                }
                
                // Unknown key: it is decoded fully and its value skipped by wire type. Field 0
                // marks a misaligned stream.
                var field = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
                if (field.Field == 0)
                    throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                pb::ProtocolParser.SkipKey(stream, field);
            }
            
            return instance;
        }

        public static RequestSetDefendingCastleToolTierNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, RequestSetDefendingCastleToolTierNetwork instance)
        {
            if (instance.ToolTiers == null)
                instance.ToolTiers = new pbc::List<bool>();
            // The absolute end is the prefix plus the position after the prefix, so prefix 4 at
            // position 1 gives an end of 5.
            long length = pb::ProtocolParser.ReadUInt32(stream);
            length += stream.Position;
            while (stream.Position < length)
            {
                var keyByte = stream.ReadByte();
                // Ending early inside a bounded message is an error.
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (keyByte)
                {
                    case 8:
                        instance.AreaId = (int)pb::ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.ToolTiers.Add(pb::ProtocolParser.ReadBool(stream));
                        continue;
                }
                
                var field = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
                if (field.Field == 0)
                    throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                pb::ProtocolParser.SkipKey(stream, field);
            }
            // Overshooting the limit means a value crossed the boundary, and that is rejected.
            if (stream.Position != length)
                throw new pb::ProtocolBufferException("Read past max limit");
            return instance;
        }

        public static RequestSetDefendingCastleToolTierNetwork DeserializeLength(global::System.IO.Stream stream, int length, RequestSetDefendingCastleToolTierNetwork instance)
        {
            if (instance.ToolTiers == null)
                instance.ToolTiers = new pbc::List<bool>();
            // The size is supplied by the caller with no prefix, and the same end checks apply.
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                var keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (keyByte)
                {
                    case 8:
                        instance.AreaId = (int)pb::ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.ToolTiers.Add(pb::ProtocolParser.ReadBool(stream));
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

        public static void Serialize(global::System.IO.Stream stream, RequestSetDefendingCastleToolTierNetwork instance)
        {
            var msField = pb::ProtocolParser.Stack.Pop();
            // AreaId is always written. Each flag then gets its own key 16 and value, so three
            // flags take six bytes.
            stream.WriteByte(8);
            pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
            if (instance.ToolTiers != null)
            {
                foreach (var elem in instance.ToolTiers)
                {
                    stream.WriteByte(16);
                    pb::ProtocolParser.WriteBool(stream, elem);
                }
            }
            pb::ProtocolParser.Stack.Push(msField);
        }

        /// <summary>
        /// Returns a copy of only the written bytes.
        /// </summary>
        public static byte[] SerializeToBytes(RequestSetDefendingCastleToolTierNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                RequestSetDefendingCastleToolTierNetwork.Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        public static void SerializeLengthDelimited(global::System.IO.Stream stream, RequestSetDefendingCastleToolTierNetwork instance)
        {
            // Encodes first so the length prefix is exact, in the layout
            // DeserializeLengthDelimited reads.
            var data = RequestSetDefendingCastleToolTierNetwork.SerializeToBytes(instance);
            pb::ProtocolParser.WriteUInt32(stream, (uint)data.Length);
            stream.Write(data, 0, data.Length);
        }
    
    }
    
}
