/*
 * Converts a request that carries one optional text field, WarDescription, to and from protocol
 * buffer bytes. The layout matches the other single-string requests. Reading dispatches on the
 * first key byte and skips unknown fields. Writing emits key 10 and a length-prefixed UTF-8 string
 * only when the value is set. The static overloads differ only in where the bytes come from or go
 * to, and whether a fresh instance is created.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance
{
    [Serializable]
	public class RequestChangeAllianceWarDescriptionNetwork : IProtoBuf
	{
		#region Properties
		
        public string WarDescription { get; set; }
  
		#endregion
        #region Implementation of IProtoBuf
		
		public IProtoBuf ToObject(byte[] buffer) {
			return Deserialize(buffer, this);
		}
			
		public static RequestChangeAllianceWarDescriptionNetwork Deserialize(Stream stream){
			var instance = new RequestChangeAllianceWarDescriptionNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static RequestChangeAllianceWarDescriptionNetwork DeserializeLengthDelimited(Stream stream)
		{
			var instance = new RequestChangeAllianceWarDescriptionNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static RequestChangeAllianceWarDescriptionNetwork DeserializeLength(Stream stream, int length)
		{
			var instance = new RequestChangeAllianceWarDescriptionNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static RequestChangeAllianceWarDescriptionNetwork Deserialize(byte[] buffer)
		{
			var instance = new RequestChangeAllianceWarDescriptionNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static RequestChangeAllianceWarDescriptionNetwork Deserialize(byte[] buffer, RequestChangeAllianceWarDescriptionNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Stops only when the stream reports its end, so the caller must supply a stream or buffer
		/// that holds exactly this one message.
		/// </summary>
		public static RequestChangeAllianceWarDescriptionNetwork Deserialize(Stream stream, RequestChangeAllianceWarDescriptionNetwork instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
                    // Key 10 is field 1 as a length-delimited value. ReadString reads the length
                    // varint and then that many UTF-8 bytes.
                    case 10: // WarDescription
                        instance.WarDescription = ProtocolParser.ReadString(stream);
                        continue;

                    default:
					    // Reaching this branch with field 0 means the bytes are not a valid
					    // message, so reading stops with an exception instead of guessing.
					    var key = ProtocolParser.ReadKey((byte)keyByte, stream);
					    if (key.Field == 0)
						    throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
					    ProtocolParser.SkipKey(stream, key);
					    continue;
				}
			}
			return instance;
		}
		
		public static RequestChangeAllianceWarDescriptionNetwork DeserializeLengthDelimited(Stream stream, RequestChangeAllianceWarDescriptionNetwork instance)
		{
			// The prefix is read as an unsigned varint and narrowed to int before
			// DeserializeLength converts it into an end position.
			long length = (long)ProtocolParser.ReadUInt32(stream);
			return DeserializeLength(stream, (int)length, instance);
		}
		
		public static RequestChangeAllianceWarDescriptionNetwork DeserializeLength(Stream stream, int length, RequestChangeAllianceWarDescriptionNetwork instance) {
			// If the stream ends before limit, EndOfStreamException is thrown. A field that runs
			// past limit is reported as a ProtocolBufferException on the next pass.
			long limit = stream.Position + length;
			while (true) {
				if (stream.Position >= limit)
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");

				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();

				switch (keyByte)
				{
                    case 10: // WarDescription
                        instance.WarDescription = ProtocolParser.ReadString(stream);
                        continue;
                        
                    default:
					    var key = ProtocolParser.ReadKey((byte)keyByte, stream);
					    if (key.Field == 0)
						    throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
					    ProtocolParser.SkipKey(stream, key);
					    continue;
				}
			}
			
			return instance;
		}
		
		/// <summary>
		/// Helper, writes the message to byte array
		/// </summary>
		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}
		
		public static void Serialize(Stream stream, RequestChangeAllianceWarDescriptionNetwork instance)
		{
			// The entry taken from ProtocolParser.Stack is pushed back before returning, which
			// leaves the stack as it was found.
			var msField = ProtocolParser.Stack.Pop();
			
            // Only a non-null value is written. An empty string still produces key 10 and a zero
            // length, so it reads back as empty, not null.
            if (instance.WarDescription != null)
            {
                stream.WriteByte(10);
                ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.WarDescription));
            }
			
			ProtocolParser.Stack.Push(msField);
		}
		
		public static byte[] SerializeToBytes(RequestChangeAllianceWarDescriptionNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(Stream stream, RequestChangeAllianceWarDescriptionNetwork instance)
		{
			// The body is serialized first so its length is known, then written after a varint
			// length. For "ab" this gives 4, 10, 2, 97, 98.
			var data = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
		#endregion
	}
}
