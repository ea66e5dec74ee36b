#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;
namespace Com.Quabeto.Core.Protocol.Payment.Mobile
{
    /// <summary>
    /// Server reply to receipt verification. ResponseCode is field 1 as a varint and PhpResponse is
    /// field 2 as a string.
    /// </summary>
    public class VerifyPaymentReceiptResponseMsg : global::Core.Payment.IVPPResponse, pb::IProtoBuf
    {

        public VerifyPaymentReceiptResponseMsg() {}

        /// <summary>
        /// The interface exposes the code as int; a uint above int.MaxValue wraps to a negative
        /// value in this cast.
        /// </summary>
        int global::Core.Payment.IVPPResponse.ResponseCode
        {
            get { return (int)ResponseCode;  }
        }

        
        private uint _ResponseCode;
        public uint ResponseCode
        {
            get { return _ResponseCode;  }
            set { _ResponseCode = value;  }
        }


        private string _PhpResponse;
        public string PhpResponse
        {
            get { return _PhpResponse;  }
            set { _PhpResponse = value;  }
        }

        /// <summary>
        /// Create a object of type VerifyPaymentReceiptResponseMsg from its serialized byte array
        /// </summary>
        /// <param name="buffer">Serialized object as byte array representation</param>
        /// <returns>A deserialized object of type VerifyPaymentReceiptResponseMsg</returns>
        public pb::IProtoBuf ToObject(byte[] buffer)
        {
            // Merges into this instance, so a field missing from the buffer keeps its earlier
            // value.
            return VerifyPaymentReceiptResponseMsg.Deserialize(buffer, this);
        }

        /// <summary>
        /// Deserialize an instance of VerifyPaymentReceiptResponseMsg.
        /// </summary>
        /// <param name="stream">A stream containing the serialized message</param>
        /// <returns>The deserialized object</returns>
        public static VerifyPaymentReceiptResponseMsg Deserialize(global::System.IO.Stream stream)
        {
            var instance = new VerifyPaymentReceiptResponseMsg();
            Deserialize(stream, instance);
            return instance;
        }

        /// <summary>
        /// Deserializes an object of type VerifyPaymentReceiptResponseMsg with a length prefix.
        /// This is the way Java datastream format store their length prefixed messages.
        /// If the read message should not be merged into an existing message instance,
        /// please use the method that takes no specified instance for return, like
        /// VerifyPaymentReceiptResponseMsg.DeserializeLengthDelimited(stream) instead.
        /// </summary>
        /// <param name="stream">A stream containing the length prefixed serialized message.</param>
        /// <returns>A new instance of VerifyPaymentReceiptResponseMsg containing the read information</returns>
        public static VerifyPaymentReceiptResponseMsg DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            VerifyPaymentReceiptResponseMsg instance = new VerifyPaymentReceiptResponseMsg();
            VerifyPaymentReceiptResponseMsg.DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        /// <summary>
        /// Deserialize an object of type VerifyPaymentReceiptResponseMsg from a stream with given length, and merges
        /// the information read into an existing VerifyPaymentReceiptResponseMsg instance. 
        /// If the read message should not be merged into an existing message instance,
        /// please use the method that takes no specified instance for return, like
        /// VerifyPaymentReceiptResponseMsg.DeserializeLength(stream, length) instead.
        /// </summary>
        /// <param name="stream">A stream containing the serialized message.</param>
        /// <param name="length">The length of the message</param>
        /// <returns>A new instance of VerifyPaymentReceiptResponseMsg containing the read information</returns>
        public static VerifyPaymentReceiptResponseMsg DeserializeLength(global::System.IO.Stream stream, int length)
        {
            VerifyPaymentReceiptResponseMsg instance = new VerifyPaymentReceiptResponseMsg();
            VerifyPaymentReceiptResponseMsg.DeserializeLength(stream, length, instance);
            return instance;
        }
        
        public static VerifyPaymentReceiptResponseMsg Deserialize(byte[] buffer)
        {
            var instance = new VerifyPaymentReceiptResponseMsg();
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static VerifyPaymentReceiptResponseMsg Deserialize(byte[] buffer, VerifyPaymentReceiptResponseMsg instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        
        public static VerifyPaymentReceiptResponseMsg Deserialize(global::System.IO.Stream stream, VerifyPaymentReceiptResponseMsg instance)
        {
            // Reads to end of stream with no length limit, so the stream must contain only this
            // message.
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1) {
                    break;
                }
                // Byte 8 is field 1 as a varint (1<<3|0) and byte 18 is field 2 as
                // length-delimited (2<<3|2).
                switch (keyByte) {
                    case 8:
                        instance.ResponseCode = pb.ProtocolParser.ReadUInt32(stream);
                        continue;
                    case 18:
                        instance.PhpResponse = pb.ProtocolParser.ReadString(stream);
                        continue;
                }
                // Unrecognised keys are decoded in full and skipped instead of being rejected.
                var key = pb.ProtocolParser.ReadKey((byte)keyByte, stream);
                uint field_id = key.Field;
                if (field_id == 0) {
                    throw new pb.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                }
                pb.ProtocolParser.SkipKey(stream, key);
            }
            return instance;
        }
        
        /// <summary>
        /// Deserializes an object of type VerifyPaymentReceiptResponseMsg with a length prefix.
        /// This is the way Java datastream format store their length prefixed messages.
        /// </summary>
        /// <param name="stream">A stream containing the length prefixed serialized message.</param>
        /// <param name="instance">The object to Deserialize into.</param>
        /// <returns>Returns the instance for chaining.</returns>
        public static VerifyPaymentReceiptResponseMsg DeserializeLengthDelimited(global::System.IO.Stream stream, VerifyPaymentReceiptResponseMsg instance)
        {
            // The length prefix is turned into an absolute end position, so the stream must be
            // seekable.
            long length = pb.ProtocolParser.ReadUInt32(stream);
            length += stream.Position;
            while (stream.Position < length)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1) {
                    throw new global::System.IO.EndOfStreamException();
                }
                switch (keyByte) {
                    case 8:
                        instance.ResponseCode = pb.ProtocolParser.ReadUInt32(stream);
                        continue;
                    case 18:
                        instance.PhpResponse = pb.ProtocolParser.ReadString(stream);
                        continue;
                }
                var key = pb.ProtocolParser.ReadKey((byte)keyByte, stream);
                uint field_id = key.Field;
                if (field_id == 0) {
                    throw new pb.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                }
                pb.ProtocolParser.SkipKey(stream, key);
            }
            // An exact match is required; a field that overruns the declared length is treated as
            // corrupt.
            if (stream.Position != length)
            { // Make sure the stream is ok, if not this could create infinite loops in mobile
                throw new pb.ProtocolBufferException("Read past max limit");
            }
            return instance;
        }

        /// <summary>
        /// Deserialize an object of type VerifyPaymentReceiptResponseMsg from a stream with given length, and merges
        /// the information read into an existing VerifyPaymentReceiptResponseMsg instance.
        /// </summary>
        /// <param name="stream">A stream containing the serialized message.</param>
        /// <param name="length">Length of the message</param>
        /// <param name="instance">The object to Deserialize into.</param>
        /// <returns>Returns the instance for chaining.</returns>
        public static VerifyPaymentReceiptResponseMsg DeserializeLength(global::System.IO.Stream stream, int length, VerifyPaymentReceiptResponseMsg instance)
        {
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1) {
                    throw new global::System.IO.EndOfStreamException();
                }
                switch (keyByte) {
                    case 8:
                        instance.ResponseCode = pb.ProtocolParser.ReadUInt32(stream);
                        continue;
                    case 18:
                        instance.PhpResponse = pb.ProtocolParser.ReadString(stream);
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
            return VerifyPaymentReceiptResponseMsg.SerializeToBytes(this);
        }

        public static void Serialize(global::System.IO.Stream stream, VerifyPaymentReceiptResponseMsg instance)
        {
            var msField = pb.ProtocolParser.Stack.Pop();
            // ResponseCode is always written, even when it is 0, while PhpResponse is left out
            // when it is null.
            stream.WriteByte(8);
            pb.ProtocolParser.WriteUInt32(stream, instance.ResponseCode);
            if (instance.PhpResponse != null)
            {
                stream.WriteByte(18);
                pb.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.PhpResponse));
            }
            pb.ProtocolParser.Stack.Push(msField);
        }
        
        public static byte[] SerializeToBytes(VerifyPaymentReceiptResponseMsg instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        public static void SerializeLengthDelimited(global::System.IO.Stream stream, VerifyPaymentReceiptResponseMsg instance)
        {
            byte[] buffer = VerifyPaymentReceiptResponseMsg.SerializeToBytes(instance);;
            pb.ProtocolParser.WriteUInt32(stream, ((uint) buffer.Length));
            stream.Write(buffer, 0, buffer.Length);
        }
        
        /// <summary>
        /// Copies into this instance, so a PhpResponse absent from the bytes becomes null here
        /// instead of keeping its old value.
        /// </summary>
        public void FromBytes(byte[] bytes)
        {
            VerifyPaymentReceiptResponseMsg msg = VerifyPaymentReceiptResponseMsg.Deserialize(bytes);
            this.ResponseCode = msg.ResponseCode;
            this.PhpResponse = msg.PhpResponse;
        }
        
        /// <summary>
        /// Same value as PhpResponse under the name other code reads through the interface.
        /// </summary>
        public string PHPResponse
        {
            get
            {
                return PhpResponse;
            }
        }
    }
    
}

#endregion

#pragma warning restore 1591, 0612, 3021
