#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;
namespace Com.Quabeto.Core.Protocol.Payment.Mobile
{
    /// <summary>
    /// Protobuf message for asking the server to verify a store receipt; both fields are required,
    /// so serializing with either one null throws.
    /// </summary>
    public class VerifyPaymentReceiptRequestMsg : global::Core.Payment.IVPPRequest, pb::IProtoBuf
    {

        public VerifyPaymentReceiptRequestMsg() {}

        private string _Store;
        public string Store
        {
            get { return _Store;  }
            set { _Store = value;  }
        }

        private string _Receipt;
        public string Receipt
        {
            get { return _Receipt;  }
            set { _Receipt = value;  }
        }

        /// <summary>
        /// Create a object of type VerifyPaymentReceiptRequestMsg from its serialized byte array
        /// </summary>
        /// <param name="buffer">Serialized object as byte array representation</param>
        /// <returns>A deserialized object of type VerifyPaymentReceiptRequestMsg</returns>
        public pb::IProtoBuf ToObject(byte[] buffer)
        {
            // Merges into this instance rather than a fresh one, so fields absent from the buffer
            // keep their current values.
            return VerifyPaymentReceiptRequestMsg.Deserialize(buffer, this);
        }

        /// <summary>
        /// Deserialize an instance of VerifyPaymentReceiptRequestMsg.
        /// </summary>
        /// <param name="stream">A stream containing the serialized message</param>
        /// <returns>The deserialized object</returns>
        public static VerifyPaymentReceiptRequestMsg Deserialize(global::System.IO.Stream stream)
        {
            var instance = new VerifyPaymentReceiptRequestMsg();
            Deserialize(stream, instance);
            return instance;
        }

        /// <summary>
        /// Deserializes an object of type VerifyPaymentReceiptRequestMsg with a length prefix.
        /// This is the way Java datastream format store their length prefixed messages.
        /// If the read message should not be merged into an existing message instance,
        /// please use the method that takes no specified instance for return, like
        /// VerifyPaymentReceiptRequestMsg.DeserializeLengthDelimited(stream) instead.
        /// </summary>
        /// <param name="stream">A stream containing the length prefixed serialized message.</param>
        /// <returns>A new instance of VerifyPaymentReceiptRequestMsg containing the read information</returns>
        public static VerifyPaymentReceiptRequestMsg DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            VerifyPaymentReceiptRequestMsg instance = new VerifyPaymentReceiptRequestMsg();
            VerifyPaymentReceiptRequestMsg.DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        /// <summary>
        /// Deserialize an object of type VerifyPaymentReceiptRequestMsg from a stream with given length, and merges
        /// the information read into an existing VerifyPaymentReceiptRequestMsg instance. 
        /// If the read message should not be merged into an existing message instance,
        /// please use the method that takes no specified instance for return, like
        /// VerifyPaymentReceiptRequestMsg.DeserializeLength(stream, length) instead.
        /// </summary>
        /// <param name="stream">A stream containing the serialized message.</param>
        /// <param name="length">The length of the message</param>
        /// <returns>A new instance of VerifyPaymentReceiptRequestMsg containing the read information</returns>
        public static VerifyPaymentReceiptRequestMsg DeserializeLength(global::System.IO.Stream stream, int length)
        {
            VerifyPaymentReceiptRequestMsg instance = new VerifyPaymentReceiptRequestMsg();
            VerifyPaymentReceiptRequestMsg.DeserializeLength(stream, length, instance);
            return instance;
        }
        
        public static VerifyPaymentReceiptRequestMsg Deserialize(byte[] buffer)
        {
            var instance = new VerifyPaymentReceiptRequestMsg();
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static VerifyPaymentReceiptRequestMsg Deserialize(byte[] buffer, VerifyPaymentReceiptRequestMsg instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        
        public static VerifyPaymentReceiptRequestMsg Deserialize(global::System.IO.Stream stream, VerifyPaymentReceiptRequestMsg instance)
        {
            // Reads until end of stream, so the whole remaining stream is taken as one message;
            // only use this on a stream that holds exactly one message.
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1) {
                    break;
                }
                // Known keys are matched on the raw first byte: 10 is field 1 with wire type 2
                // (1<<3|2) and 18 is field 2 with wire type 2 (2<<3|2).
                switch (keyByte) {
                    case 10:
                        instance.Store = pb.ProtocolParser.ReadString(stream);
                        continue;
                    case 18:
                        instance.Receipt = pb.ProtocolParser.ReadString(stream);
                        continue;
                }
                // Any other byte is parsed as a full varint key so that unknown fields are skipped
                // and messages from newer schemas still parse.
                var key = pb.ProtocolParser.ReadKey((byte)keyByte, stream);
                uint field_id = key.Field;
                // Field number 0 is invalid in protobuf, so hitting it means the stream is
                // misaligned or corrupt.
                if (field_id == 0) {
                    throw new pb.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                }
                pb.ProtocolParser.SkipKey(stream, key);
            }
            return instance;
        }
        
        /// <summary>
        /// Deserializes an object of type VerifyPaymentReceiptRequestMsg with a length prefix.
        /// This is the way Java datastream format store their length prefixed messages.
        /// </summary>
        /// <param name="stream">A stream containing the length prefixed serialized message.</param>
        /// <param name="instance">The object to Deserialize into.</param>
        /// <returns>Returns the instance for chaining.</returns>
        public static VerifyPaymentReceiptRequestMsg DeserializeLengthDelimited(global::System.IO.Stream stream, VerifyPaymentReceiptRequestMsg instance)
        {
            // The prefix gives the body length; adding the current position turns it into an
            // absolute end offset, so the stream must support Position.
            long length = pb.ProtocolParser.ReadUInt32(stream);
            length += stream.Position;
            while (stream.Position < length)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1) {
                    throw new global::System.IO.EndOfStreamException();
                }
                switch (keyByte) {
                    case 10:
                        instance.Store = pb.ProtocolParser.ReadString(stream);
                        continue;
                    case 18:
                        instance.Receipt = pb.ProtocolParser.ReadString(stream);
                        continue;
                }
                var key = pb.ProtocolParser.ReadKey((byte)keyByte, stream);
                uint field_id = key.Field;
                if (field_id == 0) {
                    throw new pb.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                }
                pb.ProtocolParser.SkipKey(stream, key);
            }
            // A field that runs past the prefixed length leaves the position beyond the end, and
            // this check rejects the message.
            if (stream.Position != length)
            { // Make sure the stream is ok, if not this could create infinite loops in mobile
                throw new pb.ProtocolBufferException("Read past max limit");
            }
            return instance;
        }

        /// <summary>
        /// Deserialize an object of type VerifyPaymentReceiptRequestMsg from a stream with given length, and merges
        /// the information read into an existing VerifyPaymentReceiptRequestMsg instance.
        /// </summary>
        /// <param name="stream">A stream containing the serialized message.</param>
        /// <param name="length">Length of the message</param>
        /// <param name="instance">The object to Deserialize into.</param>
        /// <returns>Returns the instance for chaining.</returns>
        public static VerifyPaymentReceiptRequestMsg DeserializeLength(global::System.IO.Stream stream, int length, VerifyPaymentReceiptRequestMsg instance)
        {
            // The limit is absolute: a length of 20 read from position 100 stops at 120.
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1) {
                    throw new global::System.IO.EndOfStreamException();
                }
                switch (keyByte) {
                    case 10:
                        instance.Store = pb.ProtocolParser.ReadString(stream);
                        continue;
                    case 18:
                        instance.Receipt = pb.ProtocolParser.ReadString(stream);
                        continue;
                }
                var key = pb.ProtocolParser.ReadKey((byte)keyByte, stream);
                uint field_id = key.Field;
                if (field_id == 0) {
                    throw new pb.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                }
                pb.ProtocolParser.SkipKey(stream, key);
            }
            if (stream.Position != limit)
            { // Make sure the stream is ok, if not this could create infinite loops in mobile
                throw new pb.ProtocolBufferException("Read past max limit");
            }
            return instance;
        }

        /// <summary>
        /// Create a byte array representation of the Protocol Buffer object
        /// </summary>
        /// <returns>A byte array representing the object</returns>
        public byte[] ToBytes()
        {
            return VerifyPaymentReceiptRequestMsg.SerializeToBytes(this);
        }

        public static void Serialize(global::System.IO.Stream stream, VerifyPaymentReceiptRequestMsg instance)
        {
            // The pop and push around the writes appear to borrow a pooled buffer from the parser;
            // keep them paired even if more fields are added.
            var msField = pb.ProtocolParser.Stack.Pop();
            // Store is checked before anything is written, but a null Receipt throws only after
            // the Store bytes are already in the stream, so the stream is left holding a partial
            // message.
            if (instance.Store == null)
                throw new pb.ProtocolBufferException("Store is required by the proto specification.");
            stream.WriteByte(10);
            pb.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.Store));
            if (instance.Receipt == null)
                throw new pb.ProtocolBufferException("Receipt is required by the proto specification.");
            stream.WriteByte(18);
            pb.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.Receipt));
            pb.ProtocolParser.Stack.Push(msField);
        }
        
        public static byte[] SerializeToBytes(VerifyPaymentReceiptRequestMsg instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        public static void SerializeLengthDelimited(global::System.IO.Stream stream, VerifyPaymentReceiptRequestMsg instance)
        {
            // The body is built in memory first because its byte length has to be written ahead of
            // it.
            byte[] buffer = VerifyPaymentReceiptRequestMsg.SerializeToBytes(instance);;
            pb.ProtocolParser.WriteUInt32(stream, ((uint) buffer.Length));
            stream.Write(buffer, 0, buffer.Length);
        }
    }
}

#endregion

#pragma warning restore 1591, 0612, 3021
