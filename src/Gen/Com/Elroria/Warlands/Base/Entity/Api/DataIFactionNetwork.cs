#region Usings

using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

#endregion Usings


namespace Gen.Com.Elroria.Warlands.Base.Entity.Api
{
    /// <summary>
    /// Protocol buffer message holding a faction id.
    /// </summary>
    [System.Serializable]
    public class DataIFactionNetwork : IProtoBuf
    {
        /// <summary>
        /// Parameterless constructor, so the static readers can create an empty instance and fill
        /// it field by field.
        /// </summary>
        public DataIFactionNetwork()
        {
        }
        #region Properties

        /// <summary>
        /// Gets or sets the factionId.
        /// </summary>
        public int FactionId { get; set; }

        #endregion Properties


        /// <summary>
        /// Deserializes the given array of bytes into this instance.
        /// </summary>
        /// <param name="buffer">the array of bytes to deserialize from.</param>
        /// <returns>this instance, filled from the buffer.</returns>
        public IProtoBuf ToObject(byte[] buffer)
        {
            // Fills this instance in place and returns it. A field missing from the buffer keeps
            // its current value; it is not reset to zero.
            return Deserialize(buffer, this);
        }


        /// <summary>
        /// Deserializes the data from the given stream into a new instance of DataIFaction.
        /// </summary>
        /// <param name="stream">the stream to deserialize from. </param>
        public static DataIFactionNetwork Deserialize(Stream stream)
        {
            DataIFactionNetwork instance = new DataIFactionNetwork();
            Deserialize(stream, instance);
            return instance;
        }


        /// <summary>
        /// Deserializes the data from the given stream into a new instance of DataIFaction.
        /// </summary>
        /// <param name="stream">the stream to deserialize from. </param>
        public static DataIFactionNetwork DeserializeLengthDelimited(Stream stream)
        {
            DataIFactionNetwork instance = new DataIFactionNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }


        /// <summary>
        /// Deserializes the data from the given stream into a new instance of DataIFaction.
        /// </summary>
        /// <param name="stream">the stream to deserialize from. </param>
        public static DataIFactionNetwork DeserializeLength(Stream stream, int length)
        {
            DataIFactionNetwork instance = new DataIFactionNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }


        /// <summary>
        /// Deserializes the data from a given array of bytes into a new instance of DataIFaction.
        /// </summary>
        /// <param name="buffer">the array of bytes to deserialize from.</param>
        public static DataIFactionNetwork Deserialize(byte[] buffer)
        {
            // The whole array is one message. Reading stops only at the end of the array, so no
            // length prefix is expected.
            DataIFactionNetwork instance = new DataIFactionNetwork();
            using (MemoryStream ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Deserializes the data from the given array of bytes into a given instance of DataIFactionNetwork.
        /// </summary>
        /// <param name="buffer">the array of bytes to deserialize from.</param>
        /// <param name="instance">the instance of DataIFaction to fill. </param>
        public static DataIFactionNetwork Deserialize(byte[] buffer, DataIFactionNetwork instance)
        {
            using (MemoryStream ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }


        /// <summary>
        /// Deserializes the data from the given stream into a given instance of DataIFaction.
        /// </summary>
        /// <param name="stream">the stream to deserialize from. </param>
        /// <param name="instance">the instance of DataIFaction to fill. </param>
        public static DataIFactionNetwork Deserialize(Stream stream, DataIFactionNetwork instance)
        {
            // Reads key/value pairs until the stream ends. End of stream is the normal end of the
            // message here, so this overload should be used only when the stream holds exactly one
            // message.
            while (true)
            {
                // A single-byte key covers field numbers 1 to 15. Any other byte falls through to
                // the general key reader below.
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    break;
                }
                switch (keyByte)
                {
                    // Key 8 is field 1 with varint wire type (1 << 3 | 0). A repeated field 1
                    // overwrites the earlier value, so the last one wins.
                    case 8:
                        // The varint is read as 64 bits and cut to int. This keeps negative ids:
                        // -1 is written as a ten-byte varint of 0xFFFFFFFFFFFFFFFF and reads back
                        // as -1.
                        instance.FactionId = (int) ProtocolParser.ReadUInt64(stream);
                        continue;
                }

                // An unknown key is decoded in full, including multi-byte keys, so fields this
                // class does not know can be skipped. This lets newer senders add fields.
                var key = ProtocolParser.ReadKey((byte) keyByte, stream);
                // Field number 0 is never valid in protocol buffers, so seeing it means the stream
                // is out of step with the data.
                if (key.Field == 0)
                {
                    throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                }
                ProtocolParser.SkipKey(stream, key);
            }
            return instance;
        }

        /// <summary>
        /// Deserializes the data from the given stream into a given instance of DataIFaction.
        /// </summary>
        /// <param name="stream">the stream to deserialize from. </param>
        /// <param name="instance">the instance of DataIFaction to fill. </param>
        public static DataIFactionNetwork DeserializeLengthDelimited(Stream stream, DataIFactionNetwork instance)
        {
            // The varint length prefix counts only the body bytes. The end position is found by
            // adding the position after the prefix, so the stream must support Position.
            long limit = ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (true)
            {
                // Stopping exactly at the limit ends the message. Going past it means a value ran
                // over its bounds, and that is reported instead of silently reading the next
                // message.
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    throw new ProtocolBufferException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                // Inside a declared length, end of stream means the data was cut short, so here it
                // is an error rather than a normal stop.
                if (keyByte == -1)
                {
                    throw new System.IO.EndOfStreamException();
                }
                switch (keyByte)
                {
                    case 8:
                        instance.FactionId = (int) ProtocolParser.ReadUInt64(stream);
                        continue;
                }

                var key = ProtocolParser.ReadKey((byte) keyByte, stream);
                if (key.Field == 0)
                {
                    throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                }
                ProtocolParser.SkipKey(stream, key);
            }
            return instance;
        }


        /// <summary>
        /// Deserializes the data from the given stream into a given instance of DataIFaction.
        /// </summary>
        /// <param name="stream">the stream to deserialize from. </param>
        /// <param name="instance">the instance of DataIFaction to fill. </param>
        public static DataIFactionNetwork DeserializeLength(Stream stream, int length, DataIFactionNetwork instance)
        {
            // The caller gives the body length, and no prefix is read. Example: Position 10 and
            // length 4 make the limit 14.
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
                {
                    throw new System.IO.EndOfStreamException();
                }
                switch (keyByte)
                {
                    case 8:
                        instance.FactionId = (int) ProtocolParser.ReadUInt64(stream);
                        continue;
                }

                var key = ProtocolParser.ReadKey((byte) keyByte, stream);
                if (key.Field == 0)
                {
                    throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                }
                ProtocolParser.SkipKey(stream, key);
            }
            return instance;
        }

        
        public byte[] ToBytes()
        {
            return SerializeToBytes(this);
        }

        
        /// <summary>
        /// Serializes the given instance and writes it to the given stream.
        /// </summary>
        /// <param name="stream">the stream to write to.</param>
        /// <param name="instance">the instance to serialize. </param>
        public static void Serialize(Stream stream, DataIFactionNetwork instance)
        {
            // Takes a scratch stream from the shared pool. The same one is pushed back at the end,
            // which keeps the pool balanced.
            var tmpStream = ProtocolParser.Stack.Pop();

            // Field 1 is always written, even when it is zero, so every encoded message is at
            // least two bytes long.
            stream.WriteByte(0x8);
            // A negative id is sign-extended to 64 bits and takes ten bytes on the wire.
            ProtocolParser.WriteUInt64(stream, (ulong) instance.FactionId);
            ProtocolParser.Stack.Push(tmpStream);
        }

        /// <summary>
        /// Serializes the data from the given instance.
        /// </summary>
        /// <param name="instance">the instance to serialize. </param>
        public static byte[] SerializeToBytes(DataIFactionNetwork instance)
        {
            using (var stream = new MemoryStream())
            {
                Serialize(stream, instance);
                // ToArray copies only the written bytes, not the unused spare capacity of the
                // stream.
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Serializes the given instance and writes it with an additional length prefix into the given stream.
        /// </summary>
        /// <param name="stream">the stream to write to.</param>
        /// <param name="instance">the instance to serialize. </param>
        public static void SerializeLengthDelimited(Stream stream, DataIFactionNetwork instance)
        {
            var data = SerializeToBytes(instance);
            // The length is written before the body, so the body is first serialized in full to
            // learn its size.
            ProtocolParser.WriteUInt32(stream, (uint) data.Length);
            stream.Write(data, 0, data.Length);
        }
    }
}
