/*
 * Reads and writes one protocol-buffer message with a status code, a repeated list of entity
 * updates and an integer XmlId, using the same three decode entry points as the alliance-help
 * response: to end of stream, to a varint length prefix, or to a caller-given length. Decoding
 * fills a given instance field by field and skips unknown fields. Encoding writes the fields in
 * number order, passing the nested messages through a pooled scratch MemoryStream. Unlike the two
 * message fields, XmlId is a plain varint and is written every time.
 */
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Globalinventory
{
    [System.Serializable]
    public class ResponseAssignGlobalInventoryPackageToHeroNetwork : IProtoBuf
    {
        /// <summary>
        /// Field 1; a second occurrence is merged into the existing object, and null means absent,
        /// so nothing is written for it.
        /// </summary>
        public Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }

        /// <summary>
        /// Field 2, repeated; decoding appends to whatever list the instance already has.
        /// </summary>
        public List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }

        /// <summary>
        /// Field 3 as a varint; it defaults to 0 and, having no null state, is written on every
        /// Serialize even when 0, while a repeated occurrence in the input overwrites the earlier
        /// value.
        /// </summary>
        public int XmlId { get; set; }
#region ProtocolBuffer
        /// <summary>
        /// Decodes into this object itself, so existing entity updates are kept and new ones are
        /// added after them.
        /// </summary>
        public IProtoBuf ToObject(byte[] buffer) {return Deserialize(buffer, this);}
        public static ResponseAssignGlobalInventoryPackageToHeroNetwork Deserialize(Stream stream)
        {
            ResponseAssignGlobalInventoryPackageToHeroNetwork instance = new ResponseAssignGlobalInventoryPackageToHeroNetwork();
            Deserialize(stream, instance);
            return instance;
        }

        public static ResponseAssignGlobalInventoryPackageToHeroNetwork DeserializeLengthDelimited(Stream stream)
        {
            ResponseAssignGlobalInventoryPackageToHeroNetwork instance = new ResponseAssignGlobalInventoryPackageToHeroNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static ResponseAssignGlobalInventoryPackageToHeroNetwork DeserializeLength(Stream stream, int length)
        {
            ResponseAssignGlobalInventoryPackageToHeroNetwork instance = new ResponseAssignGlobalInventoryPackageToHeroNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        public static ResponseAssignGlobalInventoryPackageToHeroNetwork Deserialize(byte[] buffer)
        {
            ResponseAssignGlobalInventoryPackageToHeroNetwork instance = new ResponseAssignGlobalInventoryPackageToHeroNetwork();
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static ResponseAssignGlobalInventoryPackageToHeroNetwork Deserialize(byte[] buffer, ResponseAssignGlobalInventoryPackageToHeroNetwork instance)
        {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static ResponseAssignGlobalInventoryPackageToHeroNetwork Deserialize(Stream stream, ResponseAssignGlobalInventoryPackageToHeroNetwork instance)
        {
            // The list is created up front so field-2 entries can be added and empty input still
            // yields an empty list.
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            while (true)
            {
                int keyByte = stream.ReadByte();
                // Reaching end of stream is the normal end of a message in this overload.
                if (keyByte == -1)
                    break;
                // 10 and 18 are fields 1 and 2 with wire type 2; 24 = (3<<3)|0 is field 3 with
                // wire type 0, so its value is a varint read in place, not a nested message.
                switch (keyByte)
                {
                    case 10:
                        if(instance.StatusCode == null)
                            instance.StatusCode = Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    case 18:
                        instance.EntityUpdates.Add(Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 24:
                        // The varint is read as 64 bits and cast to int, which in the default
                        // unchecked context keeps the low 32 bits; a negative XmlId written as ten
                        // bytes therefore comes back as the same negative number.
                        instance.XmlId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                }

                // Bytes matching no case go to ReadKey, which reads the rest of a multi-byte key
                // (field 16 and up) before SkipKey discards the value.
                Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                uint field = key.Field;
                // Field number 0 cannot occur in valid input, so it is treated as corruption.
                if(field == 0)
                    throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, key);
            }
            return instance;
        }

        public static ResponseAssignGlobalInventoryPackageToHeroNetwork DeserializeLengthDelimited(Stream stream, ResponseAssignGlobalInventoryPackageToHeroNetwork instance)
        {
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            // The length prefix is relative; adding the current position turns it into an end
            // offset, so the stream must report Position.
            long limit = ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                // Here, end of stream before the limit throws, because the prefix promised more
                // bytes.
                if (keyByte == -1)
                    throw new EndOfStreamException();
                switch (keyByte)
                {
                    case 10:
                        if(instance.StatusCode == null)
                            instance.StatusCode = Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    case 18:
                        instance.EntityUpdates.Add(Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 24:
                        instance.XmlId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                }

                Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                uint field = key.Field;
                if(field == 0)
                    throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, key);
            }
            // Detects a nested length that carried reading past the end of this message.
            if (stream.Position != limit) 
                throw new ProtocolBufferException("Read past max limit");
            return instance;
        }

        public static ResponseAssignGlobalInventoryPackageToHeroNetwork DeserializeLength(Stream stream, int length, ResponseAssignGlobalInventoryPackageToHeroNetwork instance)
        {
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            // The caller supplies the length directly; the loop and the end check match
            // DeserializeLengthDelimited.
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new EndOfStreamException();
                switch (keyByte)
                {
                    case 10:
                        if(instance.StatusCode == null)
                            instance.StatusCode = Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    case 18:
                        instance.EntityUpdates.Add(Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 24:
                        instance.XmlId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                }

                Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                uint field = key.Field;
                if(field == 0)
                    throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, key);
            }
            if (stream.Position != limit) 
                throw new ProtocolBufferException("Read past max limit");
            return instance;
        }
        
        public byte[] ToBytes() { return SerializeToBytes(this); }
        public static void Serialize(Stream stream, ResponseAssignGlobalInventoryPackageToHeroNetwork instance)
        {
            // The scratch buffer from the shared pool is reused for both nested fields and pushed
            // back at the end.
            MemoryStream ms = ProtocolParser.Stack.Pop();
            
            if(instance.StatusCode != null)
            {
                stream.WriteByte(0xa);
                ms.SetLength(0);
                Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(ms, instance.StatusCode);
                uint msLength = (uint)ms.Length;
                ProtocolParser.WriteUInt32(stream, msLength);
                // Only msLength bytes are copied, since GetBuffer may expose an array larger than
                // the data.
                stream.Write(ms.GetBuffer(), 0, (int)msLength);
            }
            if(instance.EntityUpdates != null)
            {
                foreach(var item in instance.EntityUpdates)
                {
                    // Each entry is written as its own key, length and bytes record; a null or
                    // empty list writes nothing.
                    stream.WriteByte(0x12);
                    ms.SetLength(0);
                    Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(ms, item);
                    uint msLength = (uint)ms.Length;
                    ProtocolParser.WriteUInt32(stream, msLength);
                    stream.Write(ms.GetBuffer(), 0, (int)msLength);
                }
            }
            // 0x18 is the field-3 varint key. Casting to ulong sign-extends, so XmlId 300 is
            // written as 0xAC 0x02, but -1 is written as a ten-byte varint.
            stream.WriteByte(0x18);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.XmlId);
            ProtocolParser.Stack.Push(ms);
        }

        public static byte[] SerializeToBytes(ResponseAssignGlobalInventoryPackageToHeroNetwork instance)
        {
            using (var ms = new MemoryStream())
            {
                Serialize(ms, instance);
                // ToArray returns exactly the written bytes.
                return ms.ToArray();
            }
        }

        public static void SerializeLengthDelimited(Stream stream, ResponseAssignGlobalInventoryPackageToHeroNetwork instance)
        {
            // Serializing to an array first gives the byte count needed for the leading length
            // prefix.
            byte[] buffer = SerializeToBytes(instance);
            ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }
#endregion
    }
}
