/*
 * Converts a request message that has no fields of its own. It serializes to zero bytes, and
 * reading accepts any well-formed field list by skipping every field. The deserializers follow the
 * same pattern as the other request types: read to end of stream, or read up to a length prefix.
 * The length-delimited writer therefore emits only the prefix 0.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Alliance
{
    [Serializable]
	public class RequestChangeAllianceStateNetwork : IProtoBuf
	{
		#region Implementation of IProtoBuf
		
		/// <summary>
		/// Returns this object after reading the buffer. No field is stored, so the buffer only has
		/// to be well-formed.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer) {
			return Deserialize(buffer, this);
		}
			
		public static RequestChangeAllianceStateNetwork Deserialize(Stream stream){
			var instance = new RequestChangeAllianceStateNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static RequestChangeAllianceStateNetwork DeserializeLengthDelimited(Stream stream)
		{
			var instance = new RequestChangeAllianceStateNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static RequestChangeAllianceStateNetwork DeserializeLength(Stream stream, int length)
		{
			var instance = new RequestChangeAllianceStateNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static RequestChangeAllianceStateNetwork Deserialize(byte[] buffer)
		{
			var instance = new RequestChangeAllianceStateNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static RequestChangeAllianceStateNetwork Deserialize(byte[] buffer, RequestChangeAllianceStateNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Every byte starts a key to skip, so the result is the same instance whatever fields the
		/// stream holds. An empty stream returns at once.
		/// </summary>
		public static RequestChangeAllianceStateNetwork Deserialize(Stream stream, RequestChangeAllianceStateNetwork instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
                        
                    default:
					    // ReadKey reads any remaining varint bytes of the key, and SkipKey moves
					    // past that field's value according to its wire type. A key with field 0
					    // aborts the read.
					    var key = ProtocolParser.ReadKey((byte)keyByte, stream);
					    if (key.Field == 0)
						    throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
					    ProtocolParser.SkipKey(stream, key);
					    continue;
				}
			}
			return instance;
		}
		
		public static RequestChangeAllianceStateNetwork DeserializeLengthDelimited(Stream stream, RequestChangeAllianceStateNetwork instance)
		{
			long length = (long)ProtocolParser.ReadUInt32(stream);
			return DeserializeLength(stream, (int)length, instance);
		}
		
		public static RequestChangeAllianceStateNetwork DeserializeLength(Stream stream, int length, RequestChangeAllianceStateNetwork instance) {
			// With a length of 0 the loop exits on its first check without reading, which is what
			// SerializeLengthDelimited produces for this type.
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
		
		public static void Serialize(Stream stream, RequestChangeAllianceStateNetwork instance)
		{
			// Writes nothing between the pop and the push, so the stack is restored and the stream
			// is left untouched.
			var msField = ProtocolParser.Stack.Pop();
			
			ProtocolParser.Stack.Push(msField);
		}
		
		/// <summary>
		/// Always returns an empty array, because Serialize writes no bytes.
		/// </summary>
		public static byte[] SerializeToBytes(RequestChangeAllianceStateNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(Stream stream, RequestChangeAllianceStateNetwork instance)
		{
			// data.Length is 0 here, so the stream receives the single varint byte 0.
			var data = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
		#endregion
	}
}
