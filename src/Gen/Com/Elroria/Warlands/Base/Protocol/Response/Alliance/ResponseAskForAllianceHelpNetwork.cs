/*
 * Reads and writes one protocol-buffer message holding a status code, a repeated list of entity
 * updates and an alliance-help view, each carried as a length-delimited nested message. The static
 * Deserialize overloads differ only in where the message ends: at end of stream, after a varint
 * length prefix, or after a caller-given length. The overloads without an instance parameter
 * create a fresh object and delegate to the instance-taking ones, which merge into whatever that
 * instance already holds. Serialize writes the fields in field-number order, borrowing a scratch
 * MemoryStream from ProtocolParser.Stack and pushing it back at the end.
 */
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance
{
    [System.Serializable]
    public class ResponseAskForAllianceHelpNetwork : IProtoBuf
    {
        /// <summary>
        /// Field 1; when it occurs more than once in the input, later occurrences are merged into
        /// the existing object instead of replacing it.
        /// </summary>
        public Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }

        /// <summary>
        /// Field 2, repeated: every occurrence is appended, and decoding into an instance that
        /// already has items keeps them and adds after them.
        /// </summary>
        public List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }

        /// <summary>
        /// Field 3, merged on repeat like StatusCode; null means it was absent, and a null value is
        /// not written back out.
        /// </summary>
        public Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceHelpViewNetwork AllianceHelp { get; set; }
#region ProtocolBuffer
        /// <summary>
        /// Merges buffer into this object rather than a new one, so reusing one object accumulates
        /// entity updates across calls.
        /// </summary>
        public IProtoBuf ToObject(byte[] buffer) {return Deserialize(buffer, this);}
        public static ResponseAskForAllianceHelpNetwork Deserialize(Stream stream)
        {
            ResponseAskForAllianceHelpNetwork instance = new ResponseAskForAllianceHelpNetwork();
            Deserialize(stream, instance);
            return instance;
        }

        public static ResponseAskForAllianceHelpNetwork DeserializeLengthDelimited(Stream stream)
        {
            ResponseAskForAllianceHelpNetwork instance = new ResponseAskForAllianceHelpNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static ResponseAskForAllianceHelpNetwork DeserializeLength(Stream stream, int length)
        {
            ResponseAskForAllianceHelpNetwork instance = new ResponseAskForAllianceHelpNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        /// <summary>
        /// The whole array is wrapped, so the message is taken to run to the array's last byte.
        /// </summary>
        public static ResponseAskForAllianceHelpNetwork Deserialize(byte[] buffer)
        {
            ResponseAskForAllianceHelpNetwork instance = new ResponseAskForAllianceHelpNetwork();
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static ResponseAskForAllianceHelpNetwork Deserialize(byte[] buffer, ResponseAskForAllianceHelpNetwork instance)
        {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static ResponseAskForAllianceHelpNetwork Deserialize(Stream stream, ResponseAskForAllianceHelpNetwork instance)
        {
            // The list is created before the loop so field-2 entries have somewhere to go; a
            // decoded instance never ends with a null EntityUpdates, even when the input is empty.
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            while (true)
            {
                int keyByte = stream.ReadByte();
                // End of stream is the only terminator in this overload, so any bytes after the
                // message would be read as more fields.
                if (keyByte == -1)
                    break;
                // Each case value is a one-byte key, the field number shifted left three bits ORed
                // with wire type 2 (length-delimited): 10 = (1<<3)|2, 18 = (2<<3)|2, 26 =
                // (3<<3)|2.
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
                    case 26:
                        if(instance.AllianceHelp == null)
                            instance.AllianceHelp = Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceHelpViewNetwork.DeserializeLengthDelimited(stream);
                        else
                            Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceHelpViewNetwork.DeserializeLengthDelimited(stream, instance.AllianceHelp);
                        continue;
                }

                // Any other byte starts an unknown or multi-byte key; ReadKey finishes reading it,
                // e.g. byte 0x20 decodes as field 4 with wire type 0, which SkipKey then steps
                // over without storing.
                Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                uint field = key.Field;
                // Field 0 is not a legal protobuf field number, so it signals corrupt or
                // misaligned input rather than something to skip.
                if(field == 0)
                    throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, key);
            }
            return instance;
        }

        public static ResponseAskForAllianceHelpNetwork DeserializeLengthDelimited(Stream stream, ResponseAskForAllianceHelpNetwork instance)
        {
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            // The varint prefix is relative; adding the position just after it gives an absolute
            // end, e.g. prefix 5 read ending at position 11 gives limit 16. The stream must
            // support Position.
            long limit = ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                // Unlike Deserialize, running out of bytes before the limit is an error, since the
                // prefix promised more.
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
                    case 26:
                        if(instance.AllianceHelp == null)
                            instance.AllianceHelp = Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceHelpViewNetwork.DeserializeLengthDelimited(stream);
                        else
                            Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceHelpViewNetwork.DeserializeLengthDelimited(stream, instance.AllianceHelp);
                        continue;
                }

                Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                uint field = key.Field;
                if(field == 0)
                    throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, key);
            }
            // A nested field whose own length ran past the limit leaves Position beyond it; this
            // check rejects that instead of silently consuming bytes of whatever follows.
            if (stream.Position != limit) 
                throw new ProtocolBufferException("Read past max limit");
            return instance;
        }

        public static ResponseAskForAllianceHelpNetwork DeserializeLength(Stream stream, int length, ResponseAskForAllianceHelpNetwork instance)
        {
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            // Same loop as DeserializeLengthDelimited, except the length comes from the caller
            // instead of a prefix read from the stream.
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
                    case 26:
                        if(instance.AllianceHelp == null)
                            instance.AllianceHelp = Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceHelpViewNetwork.DeserializeLengthDelimited(stream);
                        else
                            Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceHelpViewNetwork.DeserializeLengthDelimited(stream, instance.AllianceHelp);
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
        public static void Serialize(Stream stream, ResponseAskForAllianceHelpNetwork instance)
        {
            // One pooled buffer serves every nested field: each is serialized into it first
            // because its length must be written before its bytes.
            MemoryStream ms = ProtocolParser.Stack.Pop();
            
            if(instance.StatusCode != null)
            {
                stream.WriteByte(0xa);
                // Clearing before each nested field keeps the previous field's bytes out;
                // GetBuffer can return an array larger than Length, so only msLength bytes are
                // copied.
                ms.SetLength(0);
                Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(ms, instance.StatusCode);
                uint msLength = (uint)ms.Length;
                ProtocolParser.WriteUInt32(stream, msLength);
                stream.Write(ms.GetBuffer(), 0, (int)msLength);
            }
            if(instance.EntityUpdates != null)
            {
                // Each list item gets its own 0x12 key and length, the unpacked repeated encoding;
                // an empty list writes nothing and decodes back as empty.
                foreach(var item in instance.EntityUpdates)
                {
                    stream.WriteByte(0x12);
                    ms.SetLength(0);
                    Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(ms, item);
                    uint msLength = (uint)ms.Length;
                    ProtocolParser.WriteUInt32(stream, msLength);
                    stream.Write(ms.GetBuffer(), 0, (int)msLength);
                }
            }
            if(instance.AllianceHelp != null)
            {
                stream.WriteByte(0x1a);
                ms.SetLength(0);
                Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceHelpViewNetwork.Serialize(ms, instance.AllianceHelp);
                uint msLength = (uint)ms.Length;
                ProtocolParser.WriteUInt32(stream, msLength);
                stream.Write(ms.GetBuffer(), 0, (int)msLength);
            }
            // Returning the buffer to the pool lets the next Serialize call reuse it.
            ProtocolParser.Stack.Push(ms);
        }

        public static byte[] SerializeToBytes(ResponseAskForAllianceHelpNetwork instance)
        {
            using (var ms = new MemoryStream())
            {
                Serialize(ms, instance);
                // ToArray copies just Length bytes, so the result has no trailing capacity.
                return ms.ToArray();
            }
        }

        public static void SerializeLengthDelimited(Stream stream, ResponseAskForAllianceHelpNetwork instance)
        {
            // The whole message is serialized first so its byte length is known for the varint
            // prefix that DeserializeLengthDelimited reads back.
            byte[] buffer = SerializeToBytes(instance);
            ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }
#endregion
    }
}
