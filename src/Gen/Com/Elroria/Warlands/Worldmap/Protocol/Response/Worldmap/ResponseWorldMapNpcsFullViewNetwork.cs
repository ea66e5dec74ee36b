/*
 * Reads and writes a protocol-buffer response that holds one optional embedded status message and
 * two repeated embedded messages. DeserializeLength reads one key byte at a time until the given
 * length is used up, hands each known key to the nested type's length-delimited reader, and skips
 * unknown fields. Serialize writes each present field as a key byte, a varint length and then the
 * nested message bytes. ToBytes and ToObject wrap these two methods around a byte array.
 */
using System.Collections.Generic;
using System.IO;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap
{
    /// <summary>
    /// Response carrying a status, entity updates and full views of boss monsters and villains,
    /// as ResponseWorldMapCastlesFullViewNetwork does for castles; fields 1, 2 and 3, all
    /// length-delimited.
    /// </summary>
    [global::System.Serializable]
    public class ResponseWorldMapNpcsFullViewNetwork : IProtoBuf
    {
        public DataStatusCodeNetwork StatusCode { get; set; }

        public List<DataEntityUpdateNetwork> EntityUpdates { get; set; }

        public List<DataINpcFullViewNetwork> WorldMapNpcs { get; set; }

        /// <summary>
        /// Reads into this same object, so lists already filled keep their items.
        /// </summary>
        public IProtoBuf ToObject(byte[] buffer)
        {
            using (var ms = new MemoryStream(buffer))
                return DeserializeLength(ms, buffer.Length, this);
        }

        public static ResponseWorldMapNpcsFullViewNetwork DeserializeLength(Stream stream, int length, ResponseWorldMapNpcsFullViewNetwork instance)
        {
            // The lists are created before the loop so that cases 18 and 26 can append without
            // null checks.
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
            if (instance.WorldMapNpcs == null)
                instance.WorldMapNpcs = new List<DataINpcFullViewNetwork>();
            long limit = stream.Position + length;
            while (true)
            {
                // Stopping exactly at the limit ends the message. A nested read that went past the
                // limit is reported instead of being accepted.
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    throw new ProtocolBufferException("Read past max limit");
                }
                int key = stream.ReadByte();
                if (key == -1)
                    throw new EndOfStreamException();
                // The keys are matched as raw bytes. A key is (field number << 3) | wire type, so
                // 10 is field 1, 18 is field 2 and 26 is field 3, all with wire type 2
                // (length-delimited). Keys for fields 1 to 15 fit in one byte, so these cases need
                // no varint decoding.
                switch (key)
                {
                    case 10:
                        // When the status field appears a second time, it is merged into the
                        // object already read instead of replacing it.
                        if (instance.StatusCode == null)
                            instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                            DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    case 18:
                        instance.EntityUpdates.Add(DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 26:
                        instance.WorldMapNpcs.Add(DataINpcFullViewNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    // Any other byte is decoded as a full key, with ReadKey given the first byte
                    // already read, and its value is then skipped. This includes a known field
                    // number sent with another wire type.
                    default:
                        var pair = ProtocolParser.ReadKey((byte)key, stream);
                        if (pair.Field == 0)
                            throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        ProtocolParser.SkipKey(stream, pair);
                        continue;
                }
            }
            return instance;
        }

        public byte[] ToBytes()
        {
            using (var ms = new MemoryStream())
            {
                Serialize(ms, this);
                return ms.ToArray();
            }
        }

        public static void Serialize(Stream stream, ResponseWorldMapNpcsFullViewNetwork instance)
        {
            // A null status or a null or empty list writes nothing, so an object with nothing set
            // serializes to zero bytes.
            if (instance.StatusCode != null)
            {
                WriteField(stream, 10, DataStatusCodeNetwork.SerializeToBytes(instance.StatusCode));
            }
            if (instance.EntityUpdates != null)
            {
                foreach (var item in instance.EntityUpdates)
                    WriteField(stream, 18, DataEntityUpdateNetwork.SerializeToBytes(item));
            }
            if (instance.WorldMapNpcs != null)
            {
                foreach (var item in instance.WorldMapNpcs)
                    WriteField(stream, 26, DataINpcFullViewNetwork.SerializeToBytes(item));
            }
        }

        /// <summary>
        /// Each nested message is serialized to its own array first because its length must be
        /// written before it. For example, a 5-byte status is written as 10, then 5, then the 5
        /// bytes. The key goes out as a single byte, which is its whole varint form for the keys
        /// used here, all below 128.
        /// </summary>
        private static void WriteField(Stream stream, byte key, byte[] bytes)
        {
            stream.WriteByte(key);
            ProtocolParser.WriteUInt32(stream, (uint)bytes.Length);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
