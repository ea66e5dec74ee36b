/*
 * Carries a request naming an area, a hero and an auto-assigned flag, encoded as protocol buffers
 * fields 1, 2 and 3, all varints. The deserialize overloads share three loops that differ only in
 * where they stop: at the end of the stream, after a varint length prefix, or after a length the
 * caller gives. Each loop fills an instance it is given, so known fields overwrite existing values
 * and unknown fields are skipped. Serialize always writes all three fields in order, and the byte
 * and length-delimited helpers wrap it.
 */
#pragma warning disable 1591, 0612, 3021

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Area
{
    using pb = global::SilentOrbit.ProtocolBuffers;
    using pbc = global::System.Collections.Generic;
    using pbd = global::System.ComponentModel;
    using pbi = global::System.IO;

    /// <summary>
    /// The setters do no validation, and any int values pass through and are encoded as given.
    /// </summary>
    [global::System.Serializable]
    public class RequestSetDefendingCastleHeroNetwork : pb::IProtoBuf
    {
        public RequestSetDefendingCastleHeroNetwork() {}

        private int _AreaId;
        public int AreaId
        {
            get { return _AreaId; }
            set { _AreaId = value; }
        }
        private int _HeroId;
        public int HeroId
        {
            get { return _HeroId; }
            set { _HeroId = value; }
        }
        private bool _AutoAssigned;
        public bool AutoAssigned
        {
            get { return _AutoAssigned; }
            set { _AutoAssigned = value; }
        }

        /// <summary>
        /// Fills this object from buffer, and any field absent from the buffer keeps its current
        /// value.
        /// </summary>
        public pb::IProtoBuf ToObject(byte[] buffer)
        {
            return RequestSetDefendingCastleHeroNetwork.Deserialize(buffer, this);
        }

        public static RequestSetDefendingCastleHeroNetwork Deserialize(global::System.IO.Stream stream)
        {
            var instance = new RequestSetDefendingCastleHeroNetwork();
            RequestSetDefendingCastleHeroNetwork.Deserialize(stream, instance);
            return instance;
        }

        /// <summary>
        /// For a message preceded by a varint byte count, as SerializeLengthDelimited writes it.
        /// </summary>
        public static RequestSetDefendingCastleHeroNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            var instance = new RequestSetDefendingCastleHeroNetwork();
            RequestSetDefendingCastleHeroNetwork.DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        /// <summary>
        /// No prefix is read; length is the message size in bytes.
        /// </summary>
        public static RequestSetDefendingCastleHeroNetwork DeserializeLength(global::System.IO.Stream stream, int length)
        {
            var instance = new RequestSetDefendingCastleHeroNetwork();
            RequestSetDefendingCastleHeroNetwork.DeserializeLength(stream, length, instance);
            return instance;
        }

        /// <summary>
        /// Reads until the buffer ends, so the buffer must contain exactly one message.
        /// </summary>
        public static RequestSetDefendingCastleHeroNetwork Deserialize(byte[] buffer)
        {
            var instance = new RequestSetDefendingCastleHeroNetwork();
            using (var ms = new global::System.IO.MemoryStream(buffer))
                RequestSetDefendingCastleHeroNetwork.Deserialize(ms, instance);
            return instance;
        }

        public static RequestSetDefendingCastleHeroNetwork Deserialize(byte[] buffer, RequestSetDefendingCastleHeroNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
                RequestSetDefendingCastleHeroNetwork.Deserialize(ms, instance);
            return instance;
        }

        public static RequestSetDefendingCastleHeroNetwork Deserialize(global::System.IO.Stream stream, RequestSetDefendingCastleHeroNetwork instance)
        {
            while (true)
            {
                // Keys are (field number << 3) | wire type, so 8, 16 and 24 are fields 1, 2 and 3
                // as varints. The end of the stream (-1) is the normal way out of this loop.
                var keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte)
                {
                    case 8:
                        // Negative ids are written sign-extended to 64 bits. Casting the 64-bit
                        // value back to int keeps the low 32 bits, so -5 round-trips as -5.
                        instance.AreaId = (int)pb::ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.HeroId = (int)pb::ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 24:
                        // If field 3 appears twice, the later value wins.
                        instance.AutoAssigned = pb::ProtocolParser.ReadBool(stream);
                        continue;
                }
                
                // Any other key: the whole key is decoded, which may take more bytes, and its
                // value is then skipped by wire type. Field 0 never occurs in valid data and means
                // the stream is misaligned.
                var field = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
                if (field.Field == 0)
                    throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                pb::ProtocolParser.SkipKey(stream, field);
            }
            
            return instance;
        }

        public static RequestSetDefendingCastleHeroNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, RequestSetDefendingCastleHeroNetwork instance)
        {
            // Turns the relative prefix into an absolute end. Example: prefix 6, read leaving the
            // position at 1, gives an end of 7, and the loop stops there.
            long length = pb::ProtocolParser.ReadUInt32(stream);
            length += stream.Position;
            while (stream.Position < length)
            {
                var keyByte = stream.ReadByte();
                // Inside a bounded message, reaching the end of the stream before the limit is an
                // error.
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (keyByte)
                {
                    case 8:
                        instance.AreaId = (int)pb::ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.HeroId = (int)pb::ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 24:
                        instance.AutoAssigned = pb::ProtocolParser.ReadBool(stream);
                        continue;
                }
                
                var field = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
                if (field.Field == 0)
                    throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                pb::ProtocolParser.SkipKey(stream, field);
            }
            // A value that straddles the limit leaves the position beyond it, and that is
            // rejected.
            if (stream.Position != length)
                throw new pb::ProtocolBufferException("Read past max limit");
            return instance;
        }

        public static RequestSetDefendingCastleHeroNetwork DeserializeLength(global::System.IO.Stream stream, int length, RequestSetDefendingCastleHeroNetwork instance)
        {
            // Works like DeserializeLengthDelimited but with the size supplied by the caller:
            // position 20 and length 6 give a limit of 26.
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
                        instance.HeroId = (int)pb::ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 24:
                        instance.AutoAssigned = pb::ProtocolParser.ReadBool(stream);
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

        public static void Serialize(global::System.IO.Stream stream, RequestSetDefendingCastleHeroNetwork instance)
        {
            var msField = pb::ProtocolParser.Stack.Pop();
            // All three fields are written every time, so even 0 and false take space. With AreaId
            // 1, HeroId 2 and false, the body is the six bytes 8,1,16,2,24,0.
            stream.WriteByte(8);
            pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
            stream.WriteByte(16);
            pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroId);
            stream.WriteByte(24);
            pb::ProtocolParser.WriteBool(stream, instance.AutoAssigned);
            pb::ProtocolParser.Stack.Push(msField);
        }

        /// <summary>
        /// Encodes into a new MemoryStream and returns a copy of just the written bytes.
        /// </summary>
        public static byte[] SerializeToBytes(RequestSetDefendingCastleHeroNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                RequestSetDefendingCastleHeroNetwork.Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        public static void SerializeLengthDelimited(global::System.IO.Stream stream, RequestSetDefendingCastleHeroNetwork instance)
        {
            // Encodes first so the varint length prefix is exact.
            var data = RequestSetDefendingCastleHeroNetwork.SerializeToBytes(instance);
            pb::ProtocolParser.WriteUInt32(stream, (uint)data.Length);
            stream.Write(data, 0, data.Length);
        }
    
    }
    
}
