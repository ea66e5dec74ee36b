#region Usings

using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

#endregion Usings


namespace Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero
{
    /// <summary>
    /// Protocol buffer message holding a hero's attack tool switches.
    /// </summary>
    [System.Serializable]
    public class DataIHeroAttackToolSettingsNetwork : IProtoBuf
    {
        /// <summary>
        /// The list starts as null. The readers create it, and the writer treats null as empty.
        /// </summary>
        public DataIHeroAttackToolSettingsNetwork()
        {
        }
        #region Properties

        /// <summary>
        /// Gets or sets the entityId.
        /// </summary>
        public int EntityId { get; set; }

        /// <summary>
        /// Gets or sets the attackToolSettings.
        /// </summary>
        public List<bool> AttackToolSettings { get; set; }

        #endregion Properties


        /// <summary>
        /// Deserializes the given array of bytes into this instance.
        /// </summary>
        /// <param name="buffer">the array of bytes to deserialize from.</param>
        /// <returns>this instance, filled from the buffer.</returns>
        public IProtoBuf ToObject(byte[] buffer)
        {
            // The flags read are appended to any list already present; they do not replace it.
            return Deserialize(buffer, this);
        }


        /// <summary>
        /// Deserializes the data from the given stream into a new instance of DataIHeroAttackToolSettings.
        /// </summary>
        /// <param name="stream">the stream to deserialize from. </param>
        public static DataIHeroAttackToolSettingsNetwork Deserialize(Stream stream)
        {
            DataIHeroAttackToolSettingsNetwork instance = new DataIHeroAttackToolSettingsNetwork();
            Deserialize(stream, instance);
            return instance;
        }


        /// <summary>
        /// Deserializes the data from the given stream into a new instance of DataIHeroAttackToolSettings.
        /// </summary>
        /// <param name="stream">the stream to deserialize from. </param>
        public static DataIHeroAttackToolSettingsNetwork DeserializeLengthDelimited(Stream stream)
        {
            DataIHeroAttackToolSettingsNetwork instance = new DataIHeroAttackToolSettingsNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }


        /// <summary>
        /// Deserializes the data from the given stream into a new instance of DataIHeroAttackToolSettings.
        /// </summary>
        /// <param name="stream">the stream to deserialize from. </param>
        public static DataIHeroAttackToolSettingsNetwork DeserializeLength(Stream stream, int length)
        {
            DataIHeroAttackToolSettingsNetwork instance = new DataIHeroAttackToolSettingsNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }


        /// <summary>
        /// Deserializes the data from a given array of bytes into a new instance of DataIHeroAttackToolSettings.
        /// </summary>
        /// <param name="buffer">the array of bytes to deserialize from.</param>
        public static DataIHeroAttackToolSettingsNetwork Deserialize(byte[] buffer)
        {
            DataIHeroAttackToolSettingsNetwork instance = new DataIHeroAttackToolSettingsNetwork();
            using (MemoryStream ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Deserializes the data from the given array of bytes into a given instance of DataIHeroAttackToolSettingsNetwork.
        /// </summary>
        /// <param name="buffer">the array of bytes to deserialize from.</param>
        /// <param name="instance">the instance of DataIHeroAttackToolSettings to fill. </param>
        public static DataIHeroAttackToolSettingsNetwork Deserialize(byte[] buffer, DataIHeroAttackToolSettingsNetwork instance)
        {
            using (MemoryStream ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }


        /// <summary>
        /// Deserializes the data from the given stream into a given instance of DataIHeroAttackToolSettings.
        /// </summary>
        /// <param name="stream">the stream to deserialize from. </param>
        /// <param name="instance">the instance of DataIHeroAttackToolSettings to fill. </param>
        public static DataIHeroAttackToolSettingsNetwork Deserialize(Stream stream, DataIHeroAttackToolSettingsNetwork instance)
        {
            // Creates the list so that the flags can be appended. An existing list is kept and
            // never cleared.
            if(instance.AttackToolSettings == null)
                instance.AttackToolSettings = new List<bool>();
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
                    // Key 8 is field 1 (entity id) as a varint.
                    case 8:
                        instance.EntityId = (int) ProtocolParser.ReadUInt64(stream);
                        continue;
                    // Key 16 is field 2 as an unpacked varint (2 << 3 | 0). Each flag has its own
                    // tag, so a list of n flags takes 2n bytes.
                    case 16:
                    {
                        // The list index is the only thing that identifies a flag, so the order
                        // read must match the order written.
                        instance.AttackToolSettings.Add(ProtocolParser.ReadBool(stream));
                        continue;
                    }
                }

                // Unknown keys are skipped. A packed bool field 2 (key 18) would also land here
                // and be dropped.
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
        /// Deserializes the data from the given stream into a given instance of DataIHeroAttackToolSettings.
        /// </summary>
        /// <param name="stream">the stream to deserialize from. </param>
        /// <param name="instance">the instance of DataIHeroAttackToolSettings to fill. </param>
        public static DataIHeroAttackToolSettingsNetwork DeserializeLengthDelimited(Stream stream, DataIHeroAttackToolSettingsNetwork instance)
        {
            if(instance.AttackToolSettings == null)
                instance.AttackToolSettings = new List<bool>();
            // The body end is the varint prefix plus the position after it, so the stream must
            // support Position.
            long limit = ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (true)
            {
                // Reading must end exactly on the limit. Overshooting means the data is malformed.
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    throw new ProtocolBufferException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                // End of stream inside a declared length means the message was cut short.
                if (keyByte == -1)
                {
                    throw new System.IO.EndOfStreamException();
                }
                switch (keyByte)
                {
                    case 8:
                        instance.EntityId = (int) ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                    {
                        instance.AttackToolSettings.Add(ProtocolParser.ReadBool(stream));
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
        /// Deserializes the data from the given stream into a given instance of DataIHeroAttackToolSettings.
        /// </summary>
        /// <param name="stream">the stream to deserialize from. </param>
        /// <param name="instance">the instance of DataIHeroAttackToolSettings to fill. </param>
        public static DataIHeroAttackToolSettingsNetwork DeserializeLength(Stream stream, int length, DataIHeroAttackToolSettingsNetwork instance)
        {
            if(instance.AttackToolSettings == null)
                instance.AttackToolSettings = new List<bool>();
            // The caller gives the body length, and no prefix is read.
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
                    case 16:
                    {
                        instance.AttackToolSettings.Add(ProtocolParser.ReadBool(stream));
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
        public static void Serialize(Stream stream, DataIHeroAttackToolSettingsNetwork instance)
        {
            var tmpStream = ProtocolParser.Stack.Pop();

            // The entity id is always written, even when it is zero.
            stream.WriteByte(0x8);
            ProtocolParser.WriteUInt64(stream, (ulong) instance.EntityId);
            // A null list writes no flags, and it reads back as an empty list.
            if (instance.AttackToolSettings != null)
            {
                foreach(var attackToolSettings in instance.AttackToolSettings)
                {
                    // Tag 0x10 is field 2 as a varint. Each flag is tagged separately instead of
                    // packed.
                    stream.WriteByte(0x10);
                    // Each bool takes one byte. Example: the list [true, false] is written as 10
                    // 01 10 00.
                    ProtocolParser.WriteBool(stream, attackToolSettings);
                }
            }
            ProtocolParser.Stack.Push(tmpStream);
        }

        /// <summary>
        /// Serializes the data from the given instance.
        /// </summary>
        /// <param name="instance">the instance to serialize. </param>
        public static byte[] SerializeToBytes(DataIHeroAttackToolSettingsNetwork instance)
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
        public static void SerializeLengthDelimited(Stream stream, DataIHeroAttackToolSettingsNetwork instance)
        {
            // Serializes the body to an array first so its length can go in front.
            var data = SerializeToBytes(instance);
            ProtocolParser.WriteUInt32(stream, (uint) data.Length);
            stream.Write(data, 0, data.Length);
        }
    }
}
