/*
 * Carries one mail record (ids, names, header, send time, read flag, and two nested type messages)
 * and converts it to and from protobuf bytes with SilentOrbit's ProtocolParser. The three reading
 * loops share one key table: integers and the bool come as varints, strings as length-prefixed
 * UTF-8, and Type and BoxType as length-prefixed nested messages handed to those classes'
 * DeserializeLengthDelimited. Serialize writes the fields in field-number order and borrows a
 * scratch MemoryStream from ProtocolParser.Stack so it can measure each nested message before
 * writing its size. The borrowed stream is pushed back at the end, so a Pop and its Push must stay
 * paired.
 */
using System;
namespace Gen.Com.Elroria.Warlands.Base.Data.Player.Mail
{
    
    /// <summary>
    /// Until a stream fills them, integers are 0, IsRead is false, and the strings and both nested
    /// messages are null.
    /// </summary>
    [global::System.Serializable]
    public class DataMailNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public DataMailNetwork()
        {
        }
        
        /// <summary>
        /// Gets or Sets MailId
        /// </summary>
        public int MailId { get; set; }
        
        /// <summary>
        /// Gets or Sets SenderId
        /// </summary>
        public int SenderId { get; set; }
        
        /// <summary>
        /// Gets or Sets SenderName
        /// </summary>
        public string SenderName { get; set; }
        
        /// <summary>
        /// Gets or Sets ReceiverId
        /// </summary>
        public int ReceiverId { get; set; }
        
        /// <summary>
        /// Gets or Sets ReceiverName
        /// </summary>
        public string ReceiverName { get; set; }
        
        /// <summary>
        /// Gets or Sets Header
        /// </summary>
        public string Header { get; set; }
        
        /// <summary>
        /// Gets or Sets SendTimeStamp
        /// </summary>
        public int SendTimeStamp { get; set; }
        
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        public Gen.Com.Elroria.Warlands.Base.Constant.DataMailTypeNetwork Type { get; set; }
        
        /// <summary>
        /// Gets or Sets BoxType
        /// </summary>
        public Gen.Com.Elroria.Warlands.Base.Data.Constant.DataMailBoxTypeNetwork BoxType { get; set; }
        
        /// <summary>
        /// Gets or Sets IsRead
        /// </summary>
        public bool IsRead { get; set; }
        
        
        
        /// <summary>
        /// Reads into this existing object, so a field the buffer lacks keeps its old value, and
        /// nested Type or BoxType objects already present are merged into rather than replaced.
        /// </summary>
        public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer,this);
        }
        
        /// <summary>
        /// Reading stops only at end of data, so the stream should hold exactly this one message.
        /// </summary>
        public static DataMailNetwork Deserialize(global::System.IO.Stream stream)
        {
            DataMailNetwork instance = new DataMailNetwork();
            Deserialize(stream, instance);
            return instance;
        }
        
        public static DataMailNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            DataMailNetwork instance = new DataMailNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// length is the byte count of the message starting at the current Position, which the
        /// stream must support.
        /// </summary>
        public static DataMailNetwork DeserializeLength(global::System.IO.Stream stream, int length)
        {
            DataMailNetwork instance = new DataMailNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        
        /// <summary>
        /// The entire array is parsed as one message inside a MemoryStream that is disposed
        /// afterwards.
        /// </summary>
        public static DataMailNetwork Deserialize(byte[] buffer)
        {
            DataMailNetwork instance = new DataMailNetwork();
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
   
        
        public static DataMailNetwork Deserialize(byte[] buffer, DataMailNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        
        /// <summary>
        /// Each case value is (field number &lt;&lt; 3) | wire type: 8, 16, 32 and 56 are fields 1,
        /// 2, 4 and 7 as varints; 26, 42 and 50 are fields 3, 5 and 6 with wire type 2, for example
        /// (3&lt;&lt;3)|2 = 26; 66 and 74 are fields 8 and 9 with wire type 2; 80 is field 10 as a
        /// varint.
        /// </summary>
        public static DataMailNetwork Deserialize(global::System.IO.Stream stream, DataMailNetwork instance)
        {
            while (true)
            {
                int key = stream.ReadByte();
                // End of data is the normal stop; an empty stream leaves every field as it was.
                if (key == -1)
                    break;
                switch (key)
                {
                    
                    case 8:
                        // The 64-bit varint is cast to int, keeping the low 32 bits, so a negative
                        // id written as a ten-byte sign-extended varint reads back unchanged.
                        instance.MailId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.SenderId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 26:
                        // ReadString reads a length prefix and then that many bytes as text; if
                        // the field occurs again, the later string replaces the earlier one.
                        instance.SenderName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 32:
                        instance.ReceiverId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 42:
                        instance.ReceiverName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 50:
                        instance.Header = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 56:
                        instance.SendTimeStamp = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 66:
                        // An existing Type, left from an earlier field 8 or from an object being
                        // reused, is filled in place, so only the fields present in this chunk
                        // change; otherwise a new one is created. The nested read stops at its own
                        // size prefix, leaving the stream at the next outer key.
                        if (instance.Type == null)
                            instance.Type = Gen.Com.Elroria.Warlands.Base.Constant.DataMailTypeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Constant.DataMailTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
                        continue;
                    case 74:
                        // BoxType follows the same merge-or-create rule as Type, using its own
                        // delimited reader.
                        if (instance.BoxType == null)
                            instance.BoxType = Gen.Com.Elroria.Warlands.Base.Data.Constant.DataMailBoxTypeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Data.Constant.DataMailBoxTypeNetwork.DeserializeLengthDelimited(stream, instance.BoxType);
                        continue;
                    case 80:
                        // ReadBool consumes the varint for field 10.
                        instance.IsRead = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                        continue;
                    default:
                        // Keys not in the table, including multi-byte keys for field numbers 16
                        // and up, are decoded by ReadKey and skipped by SkipKey according to their
                        // wire type.
                        var pair = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
                        uint field = pair.Field;
                        // Protobuf never assigns field number 0, so this indicates a corrupted or
                        // misaligned stream.
                        if (field == 0)
                            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, pair);
                        continue;
                }
            }
            
            return instance;
        }
        
        public static DataMailNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, DataMailNetwork instance)
        {
            // The prefix is the outer message size; for example, a prefix of 20 that leaves
            // Position at 100 sets limit to 120.
            long length = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            long limit = stream.Position + length;
            while (true)
            {
                // The position must reach limit exactly; a field or nested message that runs past
                // it means the declared size was wrong, so it throws.
                if(stream.Position >= limit)
                {
                    if(stream.Position == limit)
                        break;
                    else
                        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
                int key = stream.ReadByte();
                // Data ending before the limit counts as truncation here, not as a normal end.
                if (key == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (key)
                {
                    
                    case 8:
                        instance.MailId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.SenderId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 26:
                        instance.SenderName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 32:
                        instance.ReceiverId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 42:
                        instance.ReceiverName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 50:
                        instance.Header = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 56:
                        instance.SendTimeStamp = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 66:
                        // The nested Type read runs under its own limit, which has to end at or
                        // before this outer limit or the check at the top of the loop throws.
                        if (instance.Type == null)
                            instance.Type = Gen.Com.Elroria.Warlands.Base.Constant.DataMailTypeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Constant.DataMailTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
                        continue;
                    case 74:
                        if (instance.BoxType == null)
                            instance.BoxType = Gen.Com.Elroria.Warlands.Base.Data.Constant.DataMailBoxTypeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Data.Constant.DataMailBoxTypeNetwork.DeserializeLengthDelimited(stream, instance.BoxType);
                        continue;
                    case 80:
                        instance.IsRead = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                        continue;
                    default:
                        var pair = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
                        uint field = pair.Field;
                        if (field == 0)
                            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, pair);
                        continue;
                }
            }
            

            return instance;
        }
        
        public static DataMailNetwork DeserializeLength(global::System.IO.Stream stream, int length, DataMailNetwork instance)
        {
            // Same loop as the delimited reader, except that the caller supplies the size, so no
            // prefix is read.
            long limit = stream.Position + length;
            while (true)
            {
                if(stream.Position >= limit)
                {
                    if(stream.Position == limit)
                        break;
                    else
                        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
                int key = stream.ReadByte();
                if (key == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (key)
                {
                    
                    case 8:
                        instance.MailId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.SenderId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 26:
                        instance.SenderName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 32:
                        instance.ReceiverId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 42:
                        instance.ReceiverName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 50:
                        instance.Header = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 56:
                        instance.SendTimeStamp = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 66:
                        if (instance.Type == null)
                            instance.Type = Gen.Com.Elroria.Warlands.Base.Constant.DataMailTypeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Constant.DataMailTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
                        continue;
                    case 74:
                        if (instance.BoxType == null)
                            instance.BoxType = Gen.Com.Elroria.Warlands.Base.Data.Constant.DataMailBoxTypeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Data.Constant.DataMailBoxTypeNetwork.DeserializeLengthDelimited(stream, instance.BoxType);
                        continue;
                    case 80:
                        instance.IsRead = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                        continue;
                    default:
                        var pair = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
                        uint field = pair.Field;
                        if (field == 0)
                            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, pair);
                        continue;
                }
            }
            
            return instance;
        }
        
        public byte[] ToBytes()
        {
            return SerializeToBytes(this);
        }
        
        /// <summary>
        /// Integer and bool fields are always written, even when zero or false; strings and nested
        /// messages are written only when non-null. A null string therefore writes nothing and
        /// leaves the reader's value untouched, while an empty string writes its key and a zero
        /// length.
        /// </summary>
        public static void Serialize(global::System.IO.Stream stream, DataMailNetwork instance)
        {
            // Borrows a MemoryStream from the parser's shared pool to use as scratch space for the
            // nested messages; it is returned at the end of the method.
            var _ms2 = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            
            stream.WriteByte(8);
            // A negative int becomes a large ulong through sign extension, so for example MailId
            // -1 is written as ten varint bytes.
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.MailId);
            
            stream.WriteByte(16);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.SenderId);
            
            if(instance.SenderName != null)
            {
                stream.WriteByte(26);
                // WriteBytes writes the byte count and then the UTF-8 bytes; the count is in
                // bytes, not characters, so a one-character "é" has length 2.
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.SenderName));
            }
            
            stream.WriteByte(32);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ReceiverId);
            
            if(instance.ReceiverName != null)
            {
                stream.WriteByte(42);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.ReceiverName));
            }
            
            if(instance.Header != null)
            {
                stream.WriteByte(50);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.Header));
            }
            
            stream.WriteByte(56);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.SendTimeStamp);
            
            if(instance.Type != null)
            {
                stream.WriteByte(66);
                // The scratch stream is cleared before each nested write so that bytes from an
                // earlier use, such as the Type just before BoxType, do not leak into the length
                // or content.
                _ms2.SetLength(0);
                Gen.Com.Elroria.Warlands.Base.Constant.DataMailTypeNetwork.Serialize(_ms2, instance.Type);
                
                // The nested message is measured after it is written; Type with BATTLE_REPORT and
                // Version 1 measures 4, so the output is 42 04 08 03 10 01.
                uint length = (uint)_ms2.Length;
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
                // GetBuffer returns the stream's underlying array, which can be longer than the
                // data, so only length bytes are copied.
                stream.Write(_ms2.GetBuffer(), 0, (int)length);
            }
            
            if(instance.BoxType != null)
            {
                stream.WriteByte(74);
                // BoxType reuses the same scratch stream, which is why it is reset again here.
                _ms2.SetLength(0);
                Gen.Com.Elroria.Warlands.Base.Data.Constant.DataMailBoxTypeNetwork.Serialize(_ms2, instance.BoxType);
                
                uint length = (uint)_ms2.Length;
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
                stream.Write(_ms2.GetBuffer(), 0, (int)length);
            }
            
            stream.WriteByte(80);
            // IsRead is written as a varint 0 or 1 even when false.
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.IsRead);
            
            // Returns the scratch stream to the pool for the next Serialize call.
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(_ms2);
        }
        
        public static byte[] SerializeToBytes(DataMailNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                // ToArray copies just the written bytes into a new array.
                return ms.ToArray();
            }
        }
        
        public static void SerializeLengthDelimited(global::System.IO.Stream stream, DataMailNetwork instance)
        {
            // Serializing to an array first gives the size needed for the varint prefix that
            // DeserializeLengthDelimited reads back.
            byte[] buffer = SerializeToBytes(instance);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }
        
    }
    
}
