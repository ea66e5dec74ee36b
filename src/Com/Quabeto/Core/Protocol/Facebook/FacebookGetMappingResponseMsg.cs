/*
 * Converts a mapping reply between protocol buffer bytes and a plain object with one property per
 * field. The Deserialize overloads all end in one of two loops: one reads to the end of the
 * stream, the other stops at a given byte count; the length-delimited forms first read that count
 * as a varint. Serialize writes the fields in field order, and SerializeToBytes and
 * SerializeLengthDelimited build on it. A field read more than once keeps its last value; a field
 * never read keeps the instance's current value.
 */
using System.Collections;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
using System.IO;

namespace Com.Quabeto.Core.Protocol.Facebook
{
	/// <summary>
	/// Get-mapping reply: the response code (field 1), then the mapped account: email (2) and
	/// password (3) as strings, game (4), instance (5), network (6), player (7) and zone id (8) as
	/// unsigned varints. The strings are optional; null omits them.
	/// </summary>
	public class FacebookGetMappingResponseMsg : IProtoBuf
	{
		
		public FacebookGetMappingResponseMsg()
		{
		}
		public uint ResponseCode { get; set; }
		public string Email { get; set; }
		public string Password { get; set; }
		public uint GameId { get; set; }
		public uint InstanceId { get; set; }
		public uint NetworkId { get; set; }
		public uint PlayerId { get; set; }
		public uint ZoneId { get; set; }
		/// <summary>
		/// Fills this same instance, so a field missing from the buffer keeps the value it had
		/// before the call.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}
		public static FacebookGetMappingResponseMsg Deserialize(Stream stream)
		{
			FacebookGetMappingResponseMsg instance = new FacebookGetMappingResponseMsg();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static FacebookGetMappingResponseMsg DeserializeLengthDelimited(Stream stream)
		{
			FacebookGetMappingResponseMsg instance = new FacebookGetMappingResponseMsg();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		public static FacebookGetMappingResponseMsg DeserializeLength(Stream stream, int length)
		{
			FacebookGetMappingResponseMsg instance = new FacebookGetMappingResponseMsg();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		public static FacebookGetMappingResponseMsg Deserialize(byte[] buffer)
		{
			FacebookGetMappingResponseMsg instance = new FacebookGetMappingResponseMsg();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static FacebookGetMappingResponseMsg Deserialize(byte[] buffer, FacebookGetMappingResponseMsg instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Stops only when ReadByte returns -1, so it consumes the rest of the stream; a message
		/// embedded among other data goes through DeserializeLengthDelimited instead.
		/// </summary>
		public static FacebookGetMappingResponseMsg Deserialize(Stream stream, FacebookGetMappingResponseMsg instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				// Each known key fits in one byte: field number shifted left by three, plus the
				// wire type, so 8 is field 1 as a varint (1<<3|0) and 18 is field 2 as
				// length-delimited (2<<3|2).
				switch (keyByte)
				{
					case 8:
						instance.ResponseCode = ProtocolParser.ReadUInt32(stream);
						continue;
					case 18:
						instance.Email = ProtocolParser.ReadString(stream);
						continue;
					case 26:
						instance.Password = ProtocolParser.ReadString(stream);
						continue;
					case 32:
						instance.GameId = ProtocolParser.ReadUInt32(stream);
						continue;
					case 40:
						instance.InstanceId = ProtocolParser.ReadUInt32(stream);
						continue;
					case 48:
						instance.NetworkId = ProtocolParser.ReadUInt32(stream);
						continue;
					case 56:
						instance.PlayerId = ProtocolParser.ReadUInt32(stream);
						continue;
					case 64:
						instance.ZoneId = ProtocolParser.ReadUInt32(stream);
						continue;
				}
				// Any other byte starts a key of an unknown field, perhaps several bytes long; its
				// value is skipped so that later known fields still read.
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		public static FacebookGetMappingResponseMsg DeserializeLengthDelimited(Stream stream, FacebookGetMappingResponseMsg instance)
		{
			// The length prefix is itself a varint, read before the message bytes it counts.
			long length = ProtocolParser.ReadUInt32(stream);
			return DeserializeLength(stream, (int)length, instance);
		}
		public static FacebookGetMappingResponseMsg DeserializeLength(Stream stream, int length, FacebookGetMappingResponseMsg instance)
		{
			// The stream must report Position, so this form needs a seekable or position-tracking
			// stream such as a MemoryStream.
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					// Landing exactly on the limit ends the message; a field whose value ran over
					// it throws instead of returning partial data.
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				// Running out of bytes before the limit means the given length was longer than the
				// data, which throws.
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.ResponseCode = ProtocolParser.ReadUInt32(stream);
						continue;
					case 18:
						instance.Email = ProtocolParser.ReadString(stream);
						continue;
					case 26:
						instance.Password = ProtocolParser.ReadString(stream);
						continue;
					case 32:
						instance.GameId = ProtocolParser.ReadUInt32(stream);
						continue;
					case 40:
						instance.InstanceId = ProtocolParser.ReadUInt32(stream);
						continue;
					case 48:
						instance.NetworkId = ProtocolParser.ReadUInt32(stream);
						continue;
					case 56:
						instance.PlayerId = ProtocolParser.ReadUInt32(stream);
						continue;
					case 64:
						instance.ZoneId = ProtocolParser.ReadUInt32(stream);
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
		public static void Serialize(Stream stream, FacebookGetMappingResponseMsg instance)
		{
			var msField = ProtocolParser.Stack.Pop();
			// The numeric fields are written every time, zero included, so an all-default message
			// still serializes: keys 8, 32, 40, 48, 56 and 64, each followed by the one-byte
			// varint 0, which makes twelve bytes.
			stream.WriteByte((byte)8);
			ProtocolParser.WriteUInt32(stream, instance.ResponseCode);
			// A null string writes nothing, and reading it back leaves the property null; an empty
			// string is written and reads back as empty.
			if (instance.Email != null)
			{
				stream.WriteByte((byte)18);
				ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.Email));
			}
			if (instance.Password != null)
			{
				stream.WriteByte((byte)26);
				ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.Password));
			}
			stream.WriteByte((byte)32);
			ProtocolParser.WriteUInt32(stream, instance.GameId);
			stream.WriteByte((byte)40);
			ProtocolParser.WriteUInt32(stream, instance.InstanceId);
			stream.WriteByte((byte)48);
			ProtocolParser.WriteUInt32(stream, instance.NetworkId);
			stream.WriteByte((byte)56);
			ProtocolParser.WriteUInt32(stream, instance.PlayerId);
			stream.WriteByte((byte)64);
			ProtocolParser.WriteUInt32(stream, instance.ZoneId);
			ProtocolParser.Stack.Push(msField);
		}
		public static byte[] SerializeToBytes(FacebookGetMappingResponseMsg instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		public static void SerializeLengthDelimited(Stream stream, FacebookGetMappingResponseMsg instance)
		{
			var data = SerializeToBytes(instance);
			// The byte count goes first as a varint; the twelve-byte default message therefore
			// comes out as 12 followed by its twelve bytes.
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}

}
