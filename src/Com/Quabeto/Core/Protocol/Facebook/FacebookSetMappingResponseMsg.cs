/*
 * Reads and writes the set-mapping reply with the same two read loops as the request: one runs to
 * the end of the stream, the other to a byte limit taken from a varint length prefix. Only key
 * byte 8 is read into ResponseCode, and every other field is skipped by its wire type. Serialize
 * always writes field 1, so a default code of 0 still goes out as the two bytes 8, 0.
 */
using System.Collections;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
using System.IO;

namespace Com.Quabeto.Core.Protocol.Facebook
{
	/// <summary>
	/// Set-mapping reply. It carries one unsigned response code as field 1 varint, key byte 8.
	/// </summary>
	public class FacebookSetMappingResponseMsg : IProtoBuf
	{
		
		public FacebookSetMappingResponseMsg()
		{
		}
		public uint ResponseCode { get; set; }
		public IProtoBuf ToObject(byte[] buffer)
		{
			// Reads into this instance; if buffer has no field 1, ResponseCode keeps its earlier
			// value.
			return Deserialize(buffer, this);
		}
		public static FacebookSetMappingResponseMsg Deserialize(Stream stream)
		{
			FacebookSetMappingResponseMsg instance = new FacebookSetMappingResponseMsg();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static FacebookSetMappingResponseMsg DeserializeLengthDelimited(Stream stream)
		{
			FacebookSetMappingResponseMsg instance = new FacebookSetMappingResponseMsg();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		public static FacebookSetMappingResponseMsg DeserializeLength(Stream stream, int length)
		{
			FacebookSetMappingResponseMsg instance = new FacebookSetMappingResponseMsg();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		public static FacebookSetMappingResponseMsg Deserialize(byte[] buffer)
		{
			FacebookSetMappingResponseMsg instance = new FacebookSetMappingResponseMsg();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static FacebookSetMappingResponseMsg Deserialize(byte[] buffer, FacebookSetMappingResponseMsg instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// This loop ends only when ReadByte returns -1, so any bytes after the message would be
		/// read as more fields.
		/// </summary>
		public static FacebookSetMappingResponseMsg Deserialize(Stream stream, FacebookSetMappingResponseMsg instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				switch (keyByte)
				{
					// Key 8 is field 1 with the varint wire type; if it occurs twice, the last
					// code read wins.
					case 8:
						instance.ResponseCode = ProtocolParser.ReadUInt32(stream);
						continue;
				}
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		public static FacebookSetMappingResponseMsg DeserializeLengthDelimited(Stream stream, FacebookSetMappingResponseMsg instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return DeserializeLength(stream, (int)length, instance);
		}
		public static FacebookSetMappingResponseMsg DeserializeLength(Stream stream, int length, FacebookSetMappingResponseMsg instance)
		{
			// Reading must stop exactly at this position; a varint that runs past it throws rather
			// than spilling into the data that follows.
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
				// Inside a declared length, the end of the stream means the message was cut short.
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.ResponseCode = ProtocolParser.ReadUInt32(stream);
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
		public static void Serialize(Stream stream, FacebookSetMappingResponseMsg instance)
		{
			var msField = ProtocolParser.Stack.Pop();
			stream.WriteByte((byte)8);
			// The code is written as a varint: 300 becomes 172, 2, so the whole message is 8, 172,
			// 2.
			ProtocolParser.WriteUInt32(stream, instance.ResponseCode);
			ProtocolParser.Stack.Push(msField);
		}
		public static byte[] SerializeToBytes(FacebookSetMappingResponseMsg instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		public static void SerializeLengthDelimited(Stream stream, FacebookSetMappingResponseMsg instance)
		{
			// The body is serialized first so its length can be written as the varint prefix ahead
			// of it.
			var data = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}

}
