/*
 * Carries two optional strings, Store and PackageName, and converts them to and from protocol
 * buffer bytes as length-delimited fields 1 and 2. The class implements Core.Payment.IPPLRequest
 * as well as IProtoBuf, so the same object can be passed wherever that interface is expected.
 * Decoding runs one of three loops, which stop at the end of the stream, at a length read from the
 * stream, or at a length the caller gives. Any key other than the two known ones is skipped.
 * Serialize writes each string as UTF-8, and only when it is not null.
 */
using System;

/// <summary>
/// Request for loading necessary PPL information for the store.
/// </summary>
namespace Gen.Com.Elroria.Warlands.Protocol.Request.Mobile
{
    [Serializable]
    public class RequestMobilePaymentPackageListNetwork : Core.Payment.IPPLRequest, SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public RequestMobilePaymentPackageListNetwork()
        {
        }

        /// <summary>
        /// Stays null unless field 1 is decoded or the property is set.
        /// </summary>
        public string Store { get; set; }
        public string PackageName { get; set; }
        /// <summary>
        /// Decodes into this object, so a string absent from the buffer keeps its earlier value.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }
        
        public static RequestMobilePaymentPackageListNetwork Deserialize(System.IO.Stream stream)
        {
            var instance = new RequestMobilePaymentPackageListNetwork();
            Deserialize(stream, instance);
            return instance;
        }

        public static RequestMobilePaymentPackageListNetwork DeserializeLengthDelimited(System.IO.Stream stream)
        {
            var instance = new RequestMobilePaymentPackageListNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static RequestMobilePaymentPackageListNetwork DeserializeLength(System.IO.Stream stream, int length)
        {
            var instance = new RequestMobilePaymentPackageListNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        /// <summary>
        /// The array is read to its end as one message.
        /// </summary>
        public static RequestMobilePaymentPackageListNetwork Deserialize(byte[] buffer)
        {
            var instance = new RequestMobilePaymentPackageListNetwork();
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        public static RequestMobilePaymentPackageListNetwork Deserialize(byte[] buffer, RequestMobilePaymentPackageListNetwork instance)
        {
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        /// <summary>
        /// Reads fields until the stream is exhausted, so nothing else may follow the message in
        /// the stream.
        /// </summary>
        public static RequestMobilePaymentPackageListNetwork Deserialize(System.IO.Stream stream, RequestMobilePaymentPackageListNetwork instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                
                switch (keyByte)
                {
                    // 10 is field 1 with wire type 2: a byte length followed by that many bytes,
                    // which ReadString turns into a string.
                    case 10:
                        instance.Store = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    // 18 is field 2, also length-delimited.
                    case 18:
                        instance.PackageName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                }
                
                // Any other first byte may begin a multi-byte or unknown key, so it is decoded in
                // full.
                var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                if (key.Field == 0)
                    throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                
                // Unknown fields are skipped by wire type, so the next key is read from the right
                // place.
                SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            }
            return instance;
        }

        /// <summary>
        /// Reads a length prefix, then keeps all field reads inside that many bytes; the stream
        /// must support Position.
        /// </summary>
        public static RequestMobilePaymentPackageListNetwork DeserializeLengthDelimited(System.IO.Stream stream, RequestMobilePaymentPackageListNetwork instance)
        {
            long length = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            long limit = stream.Position + length;
            while (true)
            {
                // Stopping exactly at limit is a clean end. Overshooting means a string's declared
                // length ran past the message boundary.
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    else
                        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
                
                // End of stream before the limit throws, because the prefix promised more data.
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                
                switch (keyByte)
                {
                    case 10:
                        instance.Store = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 18:
                        instance.PackageName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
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
        /// The caller supplies the byte count instead of a prefix; a length of 0 returns the
        /// instance unchanged.
        /// </summary>
        public static RequestMobilePaymentPackageListNetwork DeserializeLength(System.IO.Stream stream, int length, RequestMobilePaymentPackageListNetwork instance)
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
                    case 10:
                        instance.Store = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 18:
                        instance.PackageName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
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
        /// Writes field 1, then field 2.
        /// </summary>
        public static void Serialize(System.IO.Stream stream, RequestMobilePaymentPackageListNetwork instance)
        {
            var ms = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            
            // Null strings are left out entirely, so after a round trip they stay null. An empty
            // string is not null, so it is still written as its key and a zero length.
            if (instance.Store != null)
            {
                stream.WriteByte((byte)10);
                // For a Store of "ab" the output is 0A 02 61 62: the key, the byte count, then the
                // UTF-8 bytes. A non-ASCII character takes more than one byte, so the count is of
                // bytes, not characters.
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.Store));
            }
            if (instance.PackageName != null)
            {
                stream.WriteByte((byte)18);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.PackageName));
            }
            
            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
        }

        /// <summary>
        /// Serializes into a fresh MemoryStream and returns exactly the written bytes.
        /// </summary>
        public static byte[] SerializeToBytes(RequestMobilePaymentPackageListNetwork instance)
        {
            using (var ms = new System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Adds a length prefix ahead of the body, which lets several messages share one stream.
        /// </summary>
        public static void SerializeLengthDelimited(System.IO.Stream stream, RequestMobilePaymentPackageListNetwork instance)
        {
            // The body is encoded first because its length must be written before it.
            var data = SerializeToBytes(instance);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
            stream.Write(data, 0, data.Length);
        }
    }
}
