/*
 * Reads and writes the set-mapping request in the protobuf wire format. Every reader fills an
 * instance through one of two loops: Deserialize(Stream, instance) reads until the stream ends,
 * while DeserializeLength stops at a byte count, which DeserializeLengthDelimited first reads as a
 * varint prefix. The other overloads only create an instance, or wrap a byte array in a
 * MemoryStream, before calling these loops. Writing goes the other way: Serialize emits the three
 * required fields in field order, SerializeToBytes collects them in a MemoryStream, and
 * SerializeLengthDelimited puts that array's length in front.
 */
using System.Collections;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
using System.IO;

namespace Com.Quabeto.Core.Protocol.Facebook
{
	/// <summary>
	/// Set-mapping request. AppId is field 1, Id field 2 and Token field 3, all length-delimited
	/// strings with key bytes 10, 18 and 26.
	/// </summary>
	public class FacebookSetMappingRequestMsg : IProtoBuf
	{
		
		public FacebookSetMappingRequestMsg()
		{
		}
		public string FacebookAppId { get; set; }
		public string FacebookId { get; set; }
		public string FacebookToken { get; set; }
		
		/// <summary>
		/// Fills this instance rather than a new one, so a field absent from buffer keeps the value
		/// it already had.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}
		public static FacebookSetMappingRequestMsg Deserialize(Stream stream)
		{
			FacebookSetMappingRequestMsg instance = new FacebookSetMappingRequestMsg();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static FacebookSetMappingRequestMsg DeserializeLengthDelimited(Stream stream)
		{
			FacebookSetMappingRequestMsg instance = new FacebookSetMappingRequestMsg();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		public static FacebookSetMappingRequestMsg DeserializeLength(Stream stream, int length)
		{
			FacebookSetMappingRequestMsg instance = new FacebookSetMappingRequestMsg();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		public static FacebookSetMappingRequestMsg Deserialize(byte[] buffer)
		{
			FacebookSetMappingRequestMsg instance = new FacebookSetMappingRequestMsg();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static FacebookSetMappingRequestMsg Deserialize(byte[] buffer, FacebookSetMappingRequestMsg instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static FacebookSetMappingRequestMsg Deserialize(Stream stream, FacebookSetMappingRequestMsg instance)
		{
			// With no length given, the message runs until ReadByte returns -1, so the stream must
			// hold this message and nothing after it.
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				// Known fields are matched on their single key byte; a field that is sent twice
				// keeps the last value read.
				switch (keyByte)
				{
					case 10:
						instance.FacebookAppId = ProtocolParser.ReadString(stream);
						continue;
					case 18:
						instance.FacebookId = ProtocolParser.ReadString(stream);
						continue;
					case 26:
						instance.FacebookToken = ProtocolParser.ReadString(stream);
						continue;
				}
				// Any other byte starts a key that ReadKey finishes, possibly reading more varint
				// bytes; field 0 never occurs in a valid message, and every other unknown field is
				// skipped by its wire type so that later fields still parse.
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		public static FacebookSetMappingRequestMsg DeserializeLengthDelimited(Stream stream, FacebookSetMappingRequestMsg instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return DeserializeLength(stream, (int)length, instance);
		}
		public static FacebookSetMappingRequestMsg DeserializeLength(Stream stream, int length, FacebookSetMappingRequestMsg instance)
		{
			// The message must end exactly at limit: from position 4 with length 10 the loop stops
			// at 14, and a string that ends at 15 throws instead of being taken as part of this
			// message. The stream must support Position.
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				// Inside a declared length, running out of bytes before limit means the message
				// was cut short, not that it ended.
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 10:
						instance.FacebookAppId = ProtocolParser.ReadString(stream);
						continue;
					case 18:
						instance.FacebookId = ProtocolParser.ReadString(stream);
						continue;
					case 26:
						instance.FacebookToken = ProtocolParser.ReadString(stream);
						continue;
				}
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}
		public static void Serialize(Stream stream, FacebookSetMappingRequestMsg instance)
		{
			var msField = ProtocolParser.Stack.Pop();
			// Each required field is checked just before it is written, so a null FacebookId
			// throws after the FacebookAppId bytes are already on the stream.
			if (instance.FacebookAppId == null)
				throw new ProtocolBufferException("FacebookAppId is required by the proto specification.");
			// The key byte comes first, then WriteBytes adds the length and the UTF-8 bytes: an
			// app id of "ab" becomes 10, 2, 97, 98.
			stream.WriteByte((byte)10);
			ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.FacebookAppId));
			if (instance.FacebookId == null)
				throw new ProtocolBufferException("FacebookId is required by the proto specification.");
			stream.WriteByte((byte)18);
			ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.FacebookId));
			if (instance.FacebookToken == null)
				throw new ProtocolBufferException("FacebookToken is required by the proto specification.");
			stream.WriteByte((byte)26);
			ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.FacebookToken));
			ProtocolParser.Stack.Push(msField);
		}
		public static byte[] SerializeToBytes(FacebookSetMappingRequestMsg instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		public static void SerializeLengthDelimited(Stream stream, FacebookSetMappingRequestMsg instance)
		{
			// The body is built first because its length must be known before the varint prefix
			// can be written.
			var data = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}

}
