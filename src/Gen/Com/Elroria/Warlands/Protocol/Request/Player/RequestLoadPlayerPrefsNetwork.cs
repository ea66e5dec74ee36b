/*
 * Encodes and decodes a field-less message whose content is only the fact that it arrives. Reading
 * goes through two loops. One runs until the stream is exhausted. The other stops at a byte count,
 * passed in or read as a varint prefix by DeserializeLengthDelimited. Both loops parse each key,
 * throw on field 0 and skip every field, because the type defines none. Writing emits no bytes:
 * ToBytes returns an empty array, and the length-delimited form is a lone zero length.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Player
{
	[global::System.Serializable]
	public class RequestLoadPlayerPrefsNetwork : IProtoBuf
	{
		public RequestLoadPlayerPrefsNetwork()
		{
		}
		/// <summary>
		/// Hands back this object unchanged after validating the buffer's keys, since there is
		/// nothing for them to set.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize (buffer, this);
		}
		
		public static RequestLoadPlayerPrefsNetwork Deserialize(Stream stream)
		{
			RequestLoadPlayerPrefsNetwork instance = new RequestLoadPlayerPrefsNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static RequestLoadPlayerPrefsNetwork DeserializeLengthDelimited(Stream stream)
		{
			RequestLoadPlayerPrefsNetwork instance = new RequestLoadPlayerPrefsNetwork();
			RequestLoadPlayerPrefsNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static RequestLoadPlayerPrefsNetwork DeserializeLength(Stream stream, int length)
		{
			RequestLoadPlayerPrefsNetwork instance = new RequestLoadPlayerPrefsNetwork();
			RequestLoadPlayerPrefsNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}
				
		public static RequestLoadPlayerPrefsNetwork Deserialize(byte[] buffer)
		{
			RequestLoadPlayerPrefsNetwork instance = new RequestLoadPlayerPrefsNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static RequestLoadPlayerPrefsNetwork Deserialize(byte[] buffer, RequestLoadPlayerPrefsNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Every key in the stream is read and discarded until ReadByte reports end of stream, so
		/// the instance comes back as it went in.
		/// </summary>
		public static RequestLoadPlayerPrefsNetwork Deserialize(Stream stream, RequestLoadPlayerPrefsNetwork instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;

				// A single-byte key is passed in and ReadKey reads any continuation bytes,
				// returning the field number and wire type used for skipping.
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				switch (key.Field)
				{
					default:
						ProtocolParser.SkipKey(stream, key);
						break;
				}
			}
			
			return instance;
		}
	
		public static RequestLoadPlayerPrefsNetwork DeserializeLengthDelimited(Stream stream, RequestLoadPlayerPrefsNetwork instance)
		{
			long length = (long)ProtocolParser.ReadUInt32(stream);
			return DeserializeLength(stream, (int)length, instance);
		}
	
		public static RequestLoadPlayerPrefsNetwork DeserializeLength(Stream stream, int length, RequestLoadPlayerPrefsNetwork instance)
		{
			// The stop condition uses absolute positions, so a seekable stream is needed; for
			// length 0 nothing is read, and overshooting the limit while skipping throws.
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}

				// Here a premature end of stream is an error, because the caller promised length
				// bytes.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();

				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				switch (key.Field)
				{
					default:
						ProtocolParser.SkipKey(stream, key);
						break;
				}
			}
			
			return instance;
		}
				
		public byte[] ToBytes()
		{
			return RequestLoadPlayerPrefsNetwork.SerializeToBytes(this);
		}
		
		public static void Serialize(Stream stream, RequestLoadPlayerPrefsNetwork instance)
		{
			// With no fields to write, only the pop and push on ProtocolParser.Stack happen,
			// leaving that shared stack unchanged.
			MemoryStream ms1 = ProtocolParser.Stack.Pop();
			ProtocolParser.Stack.Push(ms1);
		}
		
		public static byte[] SerializeToBytes(RequestLoadPlayerPrefsNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				RequestLoadPlayerPrefsNetwork.Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(Stream stream, RequestLoadPlayerPrefsNetwork instance)
		{
			// SerializeToBytes returns zero bytes, so this writes just the length prefix 00.
			byte[] protobuf = RequestLoadPlayerPrefsNetwork.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)protobuf.Length);
			stream.Write(protobuf, 0, protobuf.Length);
		}
	
	}
	
}
