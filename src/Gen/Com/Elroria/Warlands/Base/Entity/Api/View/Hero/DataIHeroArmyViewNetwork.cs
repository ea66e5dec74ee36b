#region Usings

using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

#endregion Usings


namespace Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero
{
    /// <summary>
    /// Protocol buffer message holding the soldiers and tools of a hero's army.
    /// </summary>
    [System.Serializable]
    public class DataIHeroArmyViewNetwork : IProtoBuf
    {
        /// <summary>
        /// Lists start as null. The readers create them when needed, and the writer skips a null
        /// list.
        /// </summary>
        public DataIHeroArmyViewNetwork()
        {
        }
        #region Properties

        /// <summary>
        /// Gets or sets the entityId.
        /// </summary>
        public int EntityId { get; set; }

        /// <summary>
        /// Gets or sets the soldierArmy.
        /// </summary>
        public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork> SoldierArmy { get; set; }
        
        /// <summary>
        /// Gets or sets the toolsArmy.
        /// </summary>
        public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork> ToolsArmy { get; set; }

        #endregion Properties


        /// <summary>
        /// Deserializes the given array of bytes into this instance.
        /// </summary>
        /// <param name="buffer">the array of bytes to deserialize from.</param>
        /// <returns>this instance, filled from the buffer.</returns>
        public IProtoBuf ToObject(byte[] buffer)
        {
            // Repeated entries are appended to any lists already on this instance. Filling an
            // instance twice gives the entries of both buffers.
            return Deserialize(buffer, this);
        }


        /// <summary>
        /// Deserializes the data from the given stream into a new instance of DataIHeroArmyView.
        /// </summary>
        /// <param name="stream">the stream to deserialize from. </param>
        public static DataIHeroArmyViewNetwork Deserialize(Stream stream)
        {
            DataIHeroArmyViewNetwork instance = new DataIHeroArmyViewNetwork();
            Deserialize(stream, instance);
            return instance;
        }


        /// <summary>
        /// Deserializes the data from the given stream into a new instance of DataIHeroArmyView.
        /// </summary>
        /// <param name="stream">the stream to deserialize from. </param>
        public static DataIHeroArmyViewNetwork DeserializeLengthDelimited(Stream stream)
        {
            DataIHeroArmyViewNetwork instance = new DataIHeroArmyViewNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }


        /// <summary>
        /// Deserializes the data from the given stream into a new instance of DataIHeroArmyView.
        /// </summary>
        /// <param name="stream">the stream to deserialize from. </param>
        public static DataIHeroArmyViewNetwork DeserializeLength(Stream stream, int length)
        {
            DataIHeroArmyViewNetwork instance = new DataIHeroArmyViewNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }


        /// <summary>
        /// Deserializes the data from a given array of bytes into a new instance of DataIHeroArmyView.
        /// </summary>
        /// <param name="buffer">the array of bytes to deserialize from.</param>
        public static DataIHeroArmyViewNetwork Deserialize(byte[] buffer)
        {
            DataIHeroArmyViewNetwork instance = new DataIHeroArmyViewNetwork();
            using (MemoryStream ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Deserializes the data from the given array of bytes into a given instance of DataIHeroArmyViewNetwork.
        /// </summary>
        /// <param name="buffer">the array of bytes to deserialize from.</param>
        /// <param name="instance">the instance of DataIHeroArmyView to fill. </param>
        public static DataIHeroArmyViewNetwork Deserialize(byte[] buffer, DataIHeroArmyViewNetwork instance)
        {
            using (MemoryStream ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }


        /// <summary>
        /// Deserializes the data from the given stream into a given instance of DataIHeroArmyView.
        /// </summary>
        /// <param name="stream">the stream to deserialize from. </param>
        /// <param name="instance">the instance of DataIHeroArmyView to fill. </param>
        public static DataIHeroArmyViewNetwork Deserialize(Stream stream, DataIHeroArmyViewNetwork instance)
        {
            // Creates the lists before reading so that entries can be appended. An existing list
            // is kept and added to, never cleared.
            if(instance.SoldierArmy == null)
                instance.SoldierArmy = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork>();
            if(instance.ToolsArmy == null)
                instance.ToolsArmy = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork>();
            while(true)
            {
                // End of stream is the normal end of the message for this overload.
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    break;
                }
                switch (keyByte)
                {
                    // Key 8 is field 1 (entity id) as a varint. The last value seen wins.
                    case 8:
                        instance.EntityId = (int) ProtocolParser.ReadUInt64(stream);
                        continue;
                    // Key 18 is field 2 with length-delimited wire type (2 << 3 | 2). Each
                    // occurrence adds one soldier entry, in the order read.
                    case 18:
                    {
                        // The entry reads its own length prefix and stops at it, so its bytes
                        // cannot run into the next key.
                        instance.SoldierArmy.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    }
                    // Key 26 is field 3 with length-delimited wire type (3 << 3 | 2). Each
                    // occurrence adds one tool entry.
                    case 26:
                    {
                        instance.ToolsArmy.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    }
                }

                // Unknown fields are skipped by their wire type, so messages with extra fields
                // still read.
                var key = ProtocolParser.ReadKey((byte) keyByte, stream);
                // Field 0 is never valid, so the data is malformed.
                if (key.Field == 0)
                {
                    throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                }
                ProtocolParser.SkipKey(stream, key);
            }
            return instance;
        }

        /// <summary>
        /// Deserializes the data from the given stream into a given instance of DataIHeroArmyView.
        /// </summary>
        /// <param name="stream">the stream to deserialize from. </param>
        /// <param name="instance">the instance of DataIHeroArmyView to fill. </param>
        public static DataIHeroArmyViewNetwork DeserializeLengthDelimited(Stream stream, DataIHeroArmyViewNetwork instance)
        {
            // The lists are created before the length prefix is read. Even an empty body leaves
            // both lists non-null.
            if(instance.SoldierArmy == null)
                instance.SoldierArmy = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork>();
            if(instance.ToolsArmy == null)
                instance.ToolsArmy = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork>();
            // The prefix gives the body size. Example: a prefix of 20 read with Position ending at
            // 5 sets the limit to 25.
            long limit = ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (true)
            {
                // Nested entries must end exactly on the limit. Overshooting means an inner length
                // was wrong.
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    throw new ProtocolBufferException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                // A stream that ends before the limit means a cut-short message.
                if (keyByte == -1)
                {
                    throw new System.IO.EndOfStreamException();
                }
                switch (keyByte)
                {
                    case 8:
                        instance.EntityId = (int) ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 18:
                    {
                        instance.SoldierArmy.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    }
                    case 26:
                    {
                        instance.ToolsArmy.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    }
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
        /// Deserializes the data from the given stream into a given instance of DataIHeroArmyView.
        /// </summary>
        /// <param name="stream">the stream to deserialize from. </param>
        /// <param name="instance">the instance of DataIHeroArmyView to fill. </param>
        public static DataIHeroArmyViewNetwork DeserializeLength(Stream stream, int length, DataIHeroArmyViewNetwork instance)
        {
            if(instance.SoldierArmy == null)
                instance.SoldierArmy = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork>();
            if(instance.ToolsArmy == null)
                instance.ToolsArmy = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork>();
            // The caller gives the body length, and no prefix is read from the stream.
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
                        instance.EntityId = (int) ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 18:
                    {
                        instance.SoldierArmy.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    }
                    case 26:
                    {
                        instance.ToolsArmy.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    }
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
        public static void Serialize(Stream stream, DataIHeroArmyViewNetwork instance)
        {
            // The pooled scratch stream holds each entry while its length is measured. It goes
            // back to the pool after both lists are written.
            var tmpStream = ProtocolParser.Stack.Pop();

            // The entity id is always written, even when it is zero.
            stream.WriteByte(0x8);
            ProtocolParser.WriteUInt64(stream, (ulong) instance.EntityId);
            // A null list writes nothing, and it reads back as an empty list.
            if (instance.SoldierArmy != null)
            {
                foreach(var dataIntInventoryEntry in instance.SoldierArmy)
                {
                    // Tag 0x12 is field 2, length-delimited.
                    stream.WriteByte(0x12);
                    // Clears the scratch stream so each entry is measured on its own.
                    tmpStream.SetLength(0);
                    Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork.Serialize(tmpStream, dataIntInventoryEntry);
                    // A length-delimited entry needs its size before its bytes, which is why each
                    // one goes through the scratch stream first.
                    uint tmpLength = (uint) tmpStream.Length;
                    ProtocolParser.WriteUInt32(stream, tmpLength);
                    // GetBuffer returns the whole underlying array, which may be larger than the
                    // data, so only tmpLength bytes are copied.
                    stream.Write(tmpStream.GetBuffer(), 0, (int) tmpLength);
                }
            }
            if (instance.ToolsArmy != null)
            {
                foreach(var dataIntInventoryEntry in instance.ToolsArmy)
                {
                    // Tag 0x1A is field 3, length-delimited. Soldiers are written before tools,
                    // but a reader accepts the fields in any order.
                    stream.WriteByte(0x1A);
                    tmpStream.SetLength(0);
                    Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork.Serialize(tmpStream, dataIntInventoryEntry);
                    uint tmpLength = (uint) tmpStream.Length;
                    ProtocolParser.WriteUInt32(stream, tmpLength);
                    stream.Write(tmpStream.GetBuffer(), 0, (int) tmpLength);
                }
            }
            ProtocolParser.Stack.Push(tmpStream);
        }

        /// <summary>
        /// Serializes the data from the given instance.
        /// </summary>
        /// <param name="instance">the instance to serialize. </param>
        public static byte[] SerializeToBytes(DataIHeroArmyViewNetwork instance)
        {
            using (var stream = new MemoryStream())
            {
                Serialize(stream, instance);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Serializes the given instance and writes it with an additional length prefix into the given stream.
        /// </summary>
        /// <param name="stream">the stream to write to.</param>
        /// <param name="instance">the instance to serialize. </param>
        public static void SerializeLengthDelimited(Stream stream, DataIHeroArmyViewNetwork instance)
        {
            // Serializes the body to an array first so its length can go in front.
            var data = SerializeToBytes(instance);
            ProtocolParser.WriteUInt32(stream, (uint) data.Length);
            stream.Write(data, 0, data.Length);
        }
    }
}
