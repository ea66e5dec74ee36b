/*
 * Maps a message between an object and protocol buffer wire bytes: a status code, a repeated list
 * of entity updates, a JSON string and an integer error code, with the JSON also readable through
 * PackageListJson. Readers all end in one of three key-dispatch loops that stop at the end of the
 * stream, at a varint length prefix, or at a length the caller gives. Nested messages are merged
 * into objects already present and list entries are appended. Serialize borrows a scratch
 * MemoryStream from ProtocolParser.Stack to size nested messages, and writes the string and error
 * code straight to the output.
 */
using Core.Payment;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Mobile
{
    [Serializable]
    public class ResponseMobilePaymentPackageListNetwork : IPPLResponse, IProtoBuf
    {
        public ResponseMobilePaymentPackageListNetwork() { }

        /// <summary>
        /// Field 1, length-delimited; null when absent on read and omitted by Serialize when null.
        /// </summary>
        public DataStatusCodeNetwork StatusCode { get; set; }

        /// <summary>
        /// Field 2, repeated; deserializers create an empty list if it is null and then append,
        /// never clearing it.
        /// </summary>
        public List<DataEntityUpdateNetwork> EntityUpdates { get; set; }

        /// <summary>
        /// Field 3, length-delimited UTF-8 text; when null, Serialize leaves the field out.
        /// </summary>
        public string Json { get; set; }

        /// <summary>
        /// Returns Json itself, so it reflects every assignment or deserialization of Json and
        /// cannot be set on its own.
        /// </summary>
        public string PackageListJson
        {
            get { return Json; }
        }

        /// <summary>
        /// Field 4, varint; Serialize writes it even when it is 0.
        /// </summary>
        public int ErrorCode { get; set; }

        /// <summary>
        /// Fills this object from the buffer and returns it; values not present in the buffer keep
        /// what they held before.
        /// </summary>
        public IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }

        public static ResponseMobilePaymentPackageListNetwork Deserialize(Stream stream)
        {
            var instance = new ResponseMobilePaymentPackageListNetwork();
            Deserialize(stream, instance);
            return instance;
        }

        /// <summary>
        /// Expects a varint length prefix first, as written by SerializeLengthDelimited, and reads
        /// exactly that many bytes after it.
        /// </summary>
        public static ResponseMobilePaymentPackageListNetwork DeserializeLengthDelimited(Stream stream)
        {
            var instance = new ResponseMobilePaymentPackageListNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static ResponseMobilePaymentPackageListNetwork DeserializeLength(Stream stream, int length)
        {
            var instance = new ResponseMobilePaymentPackageListNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        public static ResponseMobilePaymentPackageListNetwork Deserialize(byte[] buffer)
        {
            var instance = new ResponseMobilePaymentPackageListNetwork();
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Reads into the given instance, merging with and appending to what it already holds.
        /// </summary>
        public static ResponseMobilePaymentPackageListNetwork Deserialize(byte[] buffer,
                                                                          ResponseMobilePaymentPackageListNetwork
                                                                              instance)
        {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Loops until ReadByte reports the end of the stream, so everything left in the stream is
        /// taken as this one message.
        /// </summary>
        public static ResponseMobilePaymentPackageListNetwork Deserialize(Stream stream,
                                                                          ResponseMobilePaymentPackageListNetwork instance)
        {
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
            while (true)
            {
                var keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                // One-byte keys are (field << 3) | wire type: 10 and 18 are fields 1 and 2
                // length-delimited, 26 is field 3 length-delimited, 32 is field 4 varint.
                switch ((uint) keyByte)
                {
                    default:
                    {
                        // Keys of more than one byte, and any field not listed, are decoded here
                        // and skipped by wire type.
                        var key = ProtocolParser.ReadKey((byte) keyByte, stream);
                        uint field = key.Field;
                        // Field number 0 never appears in valid data, so reading has lost its
                        // place.
                        if (field == 0)
                            throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        ProtocolParser.SkipKey(stream, key);
                        continue;
                    }
                    case 10:
                    {
                        // A repeated field 1 is merged into the existing status rather than
                        // replacing it.
                        if (instance.StatusCode == null)
                            instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                            DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    }
                    case 18:
                    {
                        // One list element per key 18, kept in the order read.
                        instance.EntityUpdates.Add((DataEntityUpdateNetwork) DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    }
                    case 26:
                    {
                        // ReadString reads a varint byte count and then that many bytes as UTF-8;
                        // if field 3 appears twice, the later string wins.
                        instance.Json = ProtocolParser.ReadString(stream);
                        continue;
                    }
                    case 32:
                    {
                        // The 64-bit varint is cast to int, keeping the low 32 bits, so a negative
                        // code written as a sign-extended ten-byte varint reads back unchanged.
                        instance.ErrorCode = (int) ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                }
            }
            return instance;
        }

        public static ResponseMobilePaymentPackageListNetwork DeserializeLengthDelimited(Stream stream,
                                                                                         ResponseMobilePaymentPackageListNetwork
                                                                                             instance)
        {
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
            // The limit is absolute: a prefix of 5 read so that the position is 12 gives a limit
            // of 17.
            long limit = ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (true)
            {
                // Stopping exactly at the limit ends the message; a position beyond it means a
                // field overran the declared length.
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    throw new ProtocolBufferException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                // The declared length promised more bytes, so an early end of stream is an error
                // here.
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
                    case 26:
                    {
                        instance.Json = ProtocolParser.ReadString(stream);
                        continue;
                    }
                    case 32:
                    {
                        instance.ErrorCode = (int) ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                }
            }
            return instance;
        }

        public static ResponseMobilePaymentPackageListNetwork DeserializeLength(Stream stream, int length,
                                                                                ResponseMobilePaymentPackageListNetwork
                                                                                    instance)
        {
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
            // The caller supplies the length, so no prefix is read; otherwise the loop matches
            // DeserializeLengthDelimited.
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
                    case 26:
                    {
                        instance.Json = ProtocolParser.ReadString(stream);
                        continue;
                    }
                    case 32:
                    {
                        instance.ErrorCode = (int) ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                }
            }
            return instance;
        }

        public byte[] ToBytes()
        {
            return SerializeToBytes(this);
        }

        /// <summary>
        /// Writes fields in number order. Nested messages are built in the scratch stream first so
        /// each can be preceded by its byte length; null StatusCode, EntityUpdates and Json are
        /// left out.
        /// </summary>
        public static void Serialize(Stream stream, ResponseMobilePaymentPackageListNetwork instance)
        {
            // The pooled scratch stream has to be pushed back at the end so later Serialize calls
            // can reuse it.
            var ms = ProtocolParser.Stack.Pop();

            if (instance.StatusCode != null)
            {
                stream.WriteByte(10);
                // Resetting the length before each nested message keeps earlier contents from
                // being counted.
                ms.SetLength(0);
                DataStatusCodeNetwork.Serialize(ms, instance.StatusCode);
                var length = (uint) ms.Length;
                ProtocolParser.WriteUInt32(stream, length);
                // GetBuffer can return an array longer than the data, so only length bytes are
                // written.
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
            if (instance.Json != null)
            {
                stream.WriteByte(26);
                // WriteBytes prefixes the UTF-8 bytes with their count; that count can exceed the
                // character count, for example "é" is one character but two bytes.
                ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.Json));
            }
            // The int is sign-extended to ulong, so a negative error code takes ten varint bytes.
            stream.WriteByte(32);
            ProtocolParser.WriteUInt64(stream, (ulong) instance.ErrorCode);
            // Returns the scratch stream to the shared pool.
            ProtocolParser.Stack.Push(ms);
        }

        /// <summary>
        /// Serializes into a fresh MemoryStream and copies out only the bytes written, with no
        /// length prefix.
        /// </summary>
        public static byte[] SerializeToBytes(ResponseMobilePaymentPackageListNetwork instance)
        {
            using (var ms = new MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Serializes to an array first so its size is known, then writes that size as a varint
        /// followed by the bytes.
        /// </summary>
        public static void SerializeLengthDelimited(Stream stream, ResponseMobilePaymentPackageListNetwork instance)
        {
            byte[] buffer = SerializeToBytes(instance);
            ProtocolParser.WriteUInt32(stream, (uint) buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }
    }
}
