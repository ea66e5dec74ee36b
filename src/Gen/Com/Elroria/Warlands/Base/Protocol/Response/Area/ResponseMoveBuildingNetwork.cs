/*
 * Maps a message of four fields between an object and protocol buffer wire bytes: a status code, a
 * repeated list of entity updates, an integer area id and a building view. Each reader ends in one
 * of three loops that differ only in where they stop: at the end of the stream, at a varint length
 * prefix read from the stream, or at a length the caller passes in. Each loop dispatches on
 * one-byte keys, merges nested messages into objects already present and appends list entries.
 * Writing goes through Serialize, which borrows a scratch MemoryStream from ProtocolParser.Stack
 * to measure each nested message before writing its length prefix.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data.Area;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area
{
    [Serializable]
    public class ResponseMoveBuildingNetwork : IProtoBuf
    {
        public ResponseMoveBuildingNetwork() { }

        /// <summary>
        /// Field 1, length-delimited; stays null when absent on read, and Serialize omits it when
        /// null.
        /// </summary>
        public DataStatusCodeNetwork StatusCode { get; set; }

        /// <summary>
        /// Field 2, repeated; every deserializer first replaces a null list with an empty one and
        /// then appends, so entries already in the list stay and new ones follow them.
        /// </summary>
        public List<DataEntityUpdateNetwork> EntityUpdates { get; set; }

        /// <summary>
        /// Field 3, varint; Serialize writes it even when it is 0, so it is present in every
        /// output.
        /// </summary>
        public int AreaId { get; set; }

        public DataIBuildingViewNetwork Building { get; set; }

        /// <summary>
        /// Deserializes into this object and returns it, so fields missing from the buffer keep
        /// their current values and EntityUpdates grows rather than being replaced.
        /// </summary>
        public IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }

        /// <summary>
        /// Reads until the stream ends, so the stream must hold this message and nothing after it;
        /// DeserializeLengthDelimited is the reader for a message followed by more data.
        /// </summary>
        public static ResponseMoveBuildingNetwork Deserialize(Stream stream)
        {
            var instance = new ResponseMoveBuildingNetwork();
            Deserialize(stream, instance);
            return instance;
        }

        public static ResponseMoveBuildingNetwork DeserializeLengthDelimited(Stream stream)
        {
            var instance = new ResponseMoveBuildingNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        /// <summary>
        /// Reads length bytes from the current position; the loop throws if a field runs past that
        /// point.
        /// </summary>
        public static ResponseMoveBuildingNetwork DeserializeLength(Stream stream, int length)
        {
            var instance = new ResponseMoveBuildingNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        public static ResponseMoveBuildingNetwork Deserialize(byte[] buffer)
        {
            var instance = new ResponseMoveBuildingNetwork();
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Wraps the array in a MemoryStream and fills the given instance, merging into whatever it
        /// already holds.
        /// </summary>
        public static ResponseMoveBuildingNetwork Deserialize(byte[] buffer, ResponseMoveBuildingNetwork instance)
        {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static ResponseMoveBuildingNetwork Deserialize(Stream stream, ResponseMoveBuildingNetwork instance)
        {
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
            while (true)
            {
                var keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                // Keys are matched as one byte holding (field << 3) | wire type: 10 is field 1
                // length-delimited, 18 field 2 length-delimited, 24 field 3 varint, 34 field 4
                // length-delimited. A key for field 16 or above needs more than one byte and falls
                // to default.
                switch ((uint) keyByte)
                {
                    default:
                    {
                        // ReadKey finishes decoding a possibly multi-byte key from its first byte;
                        // unrecognised fields are skipped by wire type, so a message carrying
                        // extra fields still reads.
                        var key = ProtocolParser.ReadKey((byte) keyByte, stream);
                        uint field = key.Field;
                        // Field number 0 cannot occur in valid data, so it signals that reading
                        // has lost its place in the stream.
                        if (field == 0)
                            throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        ProtocolParser.SkipKey(stream, key);
                        continue;
                    }
                    case 10:
                    {
                        // A second field 1 in the data is merged into the existing status object
                        // instead of replacing it.
                        if (instance.StatusCode == null)
                            instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                            DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    }
                    case 18:
                    {
                        // Each occurrence of key 18 adds one element, so three such entries in the
                        // bytes give three list items, in the order read.
                        instance.EntityUpdates.Add((DataEntityUpdateNetwork) DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    }
                    case 24:
                    {
                        // The varint is read as 64 bits and cast to int, keeping the low 32 bits;
                        // a negative id written by Serialize as a ten-byte sign-extended varint,
                        // such as -1 sent as 0xFFFFFFFFFFFFFFFF, comes back as -1.
                        instance.AreaId = (int) ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 34:
                    {
                        // As with the status, a second field 4 merges into the existing building
                        // view.
                        if (instance.Building == null)
                            instance.Building = DataIBuildingViewNetwork.DeserializeLengthDelimited(stream);
                        else
                            DataIBuildingViewNetwork.DeserializeLengthDelimited(stream, instance.Building);
                        continue;
                    }
                }
            }
            return instance;
        }

        public static ResponseMoveBuildingNetwork DeserializeLengthDelimited(Stream stream,
                                                                             ResponseMoveBuildingNetwork instance)
        {
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
            // The prefix is a varint; adding the position after reading it gives the absolute end.
            // For a prefix of 5 leaving the position at 12, limit is 17.
            long limit = ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (true)
            {
                // Landing exactly on the limit ends the message; going beyond it means a field's
                // contents overran the declared length.
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    throw new ProtocolBufferException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                // Unlike Deserialize(Stream), running out of bytes before the limit is an error,
                // because the declared length promised more.
                if (keyByte == -1)
                    throw new EndOfStreamException();
                switch ((uint) keyByte)
                {
                    default:
                    {
                        var key = ProtocolParser.ReadKey((byte) keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        ProtocolParser.SkipKey(stream, key);
                        continue;
                    }
                    case 10:
                    {
                        if (instance.StatusCode == null)
                            instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                            DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    }
                    case 18:
                    {
                        instance.EntityUpdates.Add((DataEntityUpdateNetwork) DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    }
                    case 24:
                    {
                        instance.AreaId = (int) ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 34:
                    {
                        if (instance.Building == null)
                            instance.Building = DataIBuildingViewNetwork.DeserializeLengthDelimited(stream);
                        else
                            DataIBuildingViewNetwork.DeserializeLengthDelimited(stream, instance.Building);
                        continue;
                    }
                }
            }
            return instance;
        }

        public static ResponseMoveBuildingNetwork DeserializeLength(Stream stream, int length,
                                                                    ResponseMoveBuildingNetwork instance)
        {
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
            // Same loop as DeserializeLengthDelimited, but the caller supplies the length, so no
            // prefix is read from the stream.
            long limit = stream.Position + length;
            while (true)
            {
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    throw new ProtocolBufferException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new EndOfStreamException();
                switch ((uint) keyByte)
                {
                    default:
                    {
                        var key = ProtocolParser.ReadKey((byte) keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        ProtocolParser.SkipKey(stream, key);
                        continue;
                    }
                    case 10:
                    {
                        if (instance.StatusCode == null)
                            instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                            DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    }
                    case 18:
                    {
                        instance.EntityUpdates.Add((DataEntityUpdateNetwork) DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    }
                    case 24:
                    {
                        instance.AreaId = (int) ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 34:
                    {
                        if (instance.Building == null)
                            instance.Building = DataIBuildingViewNetwork.DeserializeLengthDelimited(stream);
                        else
                            DataIBuildingViewNetwork.DeserializeLengthDelimited(stream, instance.Building);
                        continue;
                    }
                }
            }
            return instance;
        }

        /// <summary>
        /// Produces the message bytes without any length prefix.
        /// </summary>
        public byte[] ToBytes()
        {
            return SerializeToBytes(this);
        }

        /// <summary>
        /// Writes fields in number order; each nested message is first serialized into the scratch
        /// stream so its byte length is known, then written as key, varint length and body. Null
        /// StatusCode, EntityUpdates and Building are left out entirely.
        /// </summary>
        public static void Serialize(Stream stream, ResponseMoveBuildingNetwork instance)
        {
            // The scratch stream is shared through ProtocolParser.Stack and is pushed back at the
            // end so later calls can reuse it.
            var ms = ProtocolParser.Stack.Pop();

            if (instance.StatusCode != null)
            {
                stream.WriteByte(10);
                // Clears the scratch stream before each nested message, so bytes from the previous
                // one are not counted or copied.
                ms.SetLength(0);
                DataStatusCodeNetwork.Serialize(ms, instance.StatusCode);
                var length = (uint) ms.Length;
                ProtocolParser.WriteUInt32(stream, length);
                // GetBuffer returns the whole underlying array, which can be longer than the data,
                // so only length bytes are copied.
                stream.Write(ms.GetBuffer(), 0, (int) length);
            }
            if (instance.EntityUpdates != null)
            {
                foreach (DataEntityUpdateNetwork updates in instance.EntityUpdates)
                {
                    stream.WriteByte(18);
                    ms.SetLength(0);
                    DataEntityUpdateNetwork.Serialize(ms, updates);
                    var length = (uint) ms.Length;
                    ProtocolParser.WriteUInt32(stream, length);
                    stream.Write(ms.GetBuffer(), 0, (int) length);
                }
            }
            // The int is cast to ulong with sign extension, so a negative id takes ten varint
            // bytes.
            stream.WriteByte(24);
            ProtocolParser.WriteUInt64(stream, (ulong) instance.AreaId);
            if (instance.Building != null)
            {
                stream.WriteByte(34);
                ms.SetLength(0);
                DataIBuildingViewNetwork.Serialize(ms, instance.Building);
                var length = (uint) ms.Length;
                ProtocolParser.WriteUInt32(stream, length);
                stream.Write(ms.GetBuffer(), 0, (int) length);
            }
            ProtocolParser.Stack.Push(ms);
        }

        /// <summary>
        /// Serializes into a fresh MemoryStream; ToArray copies only the bytes written.
        /// </summary>
        public static byte[] SerializeToBytes(ResponseMoveBuildingNetwork instance)
        {
            using (var ms = new MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Serializes the whole message first to learn its size, then writes that size as a varint
        /// followed by the bytes, the layout DeserializeLengthDelimited reads back.
        /// </summary>
        public static void SerializeLengthDelimited(Stream stream, ResponseMoveBuildingNetwork instance)
        {
            byte[] buffer = SerializeToBytes(instance);
            ProtocolParser.WriteUInt32(stream, (uint) buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }
    }
}
