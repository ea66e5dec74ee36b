/*
 * Encodes and decodes a move request of four integers (area, building, target X and target Y) in
 * the protocol buffer wire format. Each decode entry point creates an instance or takes one from
 * the caller, then runs one of three read loops. Deserialize reads until the stream ends,
 * DeserializeLengthDelimited first reads a length prefix, and DeserializeLength takes the length
 * from the caller. Encoding goes the other way: ToBytes and SerializeToBytes run Serialize into a
 * fresh MemoryStream, and SerializeLengthDelimited writes that byte count in front. Fields missing
 * from the input leave the instance's existing values as they were, so decoding into a reused
 * instance merges rather than resets.
 */
using System;

/// <summary>
/// Request for moving a building to a certain location.
/// </summary>
namespace Gen.Com.Elroria.Warlands.Protocol.Request.Area
{
    [Serializable]
    public class RequestMoveBuildingNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public RequestMoveBuildingNetwork()
        {
        }

        /// <summary>
        /// These are wire fields 1 to 4 in declaration order, and a new instance starts them at 0.
        /// </summary>
        public int AreaId { get; set; }
        public int BuildingId { get; set; }
        public int ToXPos { get; set; }
        public int ToYPos { get; set; }
        /// <summary>
        /// Decodes the buffer into this same object and returns it, so any property whose field is
        /// absent from the buffer keeps what it held before.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }
        
        /// <summary>
        /// Properties whose fields do not appear in the data stay at 0 on the new instance.
        /// </summary>
        public static RequestMoveBuildingNetwork Deserialize(System.IO.Stream stream)
        {
            var instance = new RequestMoveBuildingNetwork();
            Deserialize(stream, instance);
            return instance;
        }

        public static RequestMoveBuildingNetwork DeserializeLengthDelimited(System.IO.Stream stream)
        {
            var instance = new RequestMoveBuildingNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static RequestMoveBuildingNetwork DeserializeLength(System.IO.Stream stream, int length)
        {
            var instance = new RequestMoveBuildingNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        /// <summary>
        /// The buffer is wrapped in a MemoryStream and read to its end, so the whole array must be
        /// exactly one message.
        /// </summary>
        public static RequestMoveBuildingNetwork Deserialize(byte[] buffer)
        {
            var instance = new RequestMoveBuildingNetwork();
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        /// <summary>
        /// Overwrites only the properties whose fields appear in the buffer, and returns the same
        /// instance that was passed in.
        /// </summary>
        public static RequestMoveBuildingNetwork Deserialize(byte[] buffer, RequestMoveBuildingNetwork instance)
        {
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        /// <summary>
        /// Reads key/value pairs until ReadByte reports the end of the stream, so everything left
        /// in the stream is treated as this one message.
        /// </summary>
        public static RequestMoveBuildingNetwork Deserialize(System.IO.Stream stream, RequestMoveBuildingNetwork instance)
        {
            while (true)
            {
                // A key is the field number shifted left three bits, OR'd with the wire type, so
                // small field numbers fit in one byte. Checking that first byte finds the known
                // fields without a full key parse.
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                
                switch (keyByte)
                {
                    // 8 is field 1 with wire type 0 (varint). In the same way, 16, 24 and 32 are
                    // fields 2, 3 and 4.
                    case 8:
                        // The varint is read as 64 bits and cast to int, which keeps the low 32
                        // bits. A -1 written by Serialize, as nine 0xFF bytes and then 0x01,
                        // therefore reads back as -1.
                        instance.AreaId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.BuildingId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 24:
                        instance.ToXPos = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 32:
                        instance.ToYPos = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                }
                
                // Any other first byte goes to ReadKey, which finishes decoding a key that may be
                // several bytes long, so higher field numbers are not misread.
                var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                // Field number 0 is not valid in the wire format and means the reader has lost its
                // place in the data, so decoding stops.
                if (key.Field == 0)
                    throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                
                // Unknown fields are skipped according to their wire type, so extra fields from a
                // sender do not stop this reader.
                SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            }
            return instance;
        }

        /// <summary>
        /// Reads a length prefix of the kind SerializeLengthDelimited writes, then reads fields
        /// only within that many bytes after the prefix. The stream must support Position.
        /// </summary>
        public static RequestMoveBuildingNetwork DeserializeLengthDelimited(System.IO.Stream stream, RequestMoveBuildingNetwork instance)
        {
            long length = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            // limit is an absolute stream position, so the check still works when the stream holds
            // other data before this message.
            long limit = stream.Position + length;
            while (true)
            {
                // Landing exactly on the limit ends the message. Going past it means the last
                // value ran over the declared boundary, and that is reported as an error.
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    else
                        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
                
                // Unlike the unbounded loop, running out of data here is an error, because the
                // prefix promised more bytes.
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                
                switch (keyByte)
                {
                    case 8:
                        instance.AreaId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.BuildingId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 24:
                        instance.ToXPos = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 32:
                        instance.ToYPos = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                }
                
                var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                if (key.Field == 0)
                    throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                
                SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            }
            return instance;
        }

        /// <summary>
        /// Works like the length-delimited loop, but the caller gives the byte count, for example
        /// when the length has already been read elsewhere. A length of 0 returns the instance
        /// unchanged.
        /// </summary>
        public static RequestMoveBuildingNetwork DeserializeLength(System.IO.Stream stream, int length, RequestMoveBuildingNetwork instance)
        {
            long limit = stream.Position + length;
            while (true)
            {
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    else
                        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
                
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                
                switch (keyByte)
                {
                    case 8:
                        instance.AreaId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.BuildingId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 24:
                        instance.ToXPos = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 32:
                        instance.ToYPos = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                }
                
                var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                if (key.Field == 0)
                    throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                
                SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            }
            return instance;
        }

        public byte[] ToBytes()
        {
            return SerializeToBytes(this);
        }

        /// <summary>
        /// Always writes all four fields, even zeros, as a key byte followed by a varint. For
        /// AreaId 5, BuildingId 300, ToXPos 0 and ToYPos 0 the nine bytes are 08 05 10 AC 02 18 00
        /// 20 00. 300 takes two bytes: its low seven bits 0x2C plus the continuation bit give 0xAC,
        /// and the remaining 2 gives 0x02.
        /// </summary>
        public static void Serialize(System.IO.Stream stream, RequestMoveBuildingNetwork instance)
        {
            var ms = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            
            stream.WriteByte((byte)8);
            // Casting an int to UInt64 sign-extends it, so a negative value is written as a
            // ten-byte varint.
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (UInt64)instance.AreaId);
            stream.WriteByte((byte)16);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (UInt64)instance.BuildingId);
            stream.WriteByte((byte)24);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (UInt64)instance.ToXPos);
            stream.WriteByte((byte)32);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (UInt64)instance.ToYPos);
            
            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
        }

        /// <summary>
        /// ToArray copies out exactly the bytes that were written, with none of the MemoryStream's
        /// spare capacity.
        /// </summary>
        public static byte[] SerializeToBytes(RequestMoveBuildingNetwork instance)
        {
            using (var ms = new System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Writes the byte count before the body, which is the framing DeserializeLengthDelimited
        /// expects. The body is built first because its length must be known before anything is
        /// written.
        /// </summary>
        public static void SerializeLengthDelimited(System.IO.Stream stream, RequestMoveBuildingNetwork instance)
        {
            var data = SerializeToBytes(instance);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
            stream.Write(data, 0, data.Length);
        }
    }
}
