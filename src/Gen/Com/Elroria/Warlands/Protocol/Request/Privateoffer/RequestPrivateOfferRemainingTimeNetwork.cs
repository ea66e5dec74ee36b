/*
 * Encodes and decodes a request holding a single integer offer id, stored as field 1 and encoded
 * as a varint in protocol-buffers wire format. Each Deserialize overload creates or fills an
 * instance and ends in one of three loops. These loops stop at the end of the stream, at a varint
 * length prefix, or at a length the caller passes. Each loop recognizes the one-byte key 8
 * directly and skips any other field by its wire type. Serialize always emits the id, so the
 * encoded body is at least two bytes.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Privateoffer
{
	[global::System.Serializable]
	public class RequestPrivateOfferRemainingTimeNetwork : IProtoBuf
	{
		public int OfferId { get; set; }

		public RequestPrivateOfferRemainingTimeNetwork() { }

		/// <summary>
		/// Decodes into the receiver itself and returns it, which lets the IProtoBuf interface be
		/// used without knowing the concrete type.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}

		public static RequestPrivateOfferRemainingTimeNetwork Deserialize(Stream stream)
		{
			var instance = new RequestPrivateOfferRemainingTimeNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static RequestPrivateOfferRemainingTimeNetwork DeserializeLengthDelimited(Stream stream)
		{
			var instance = new RequestPrivateOfferRemainingTimeNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static RequestPrivateOfferRemainingTimeNetwork DeserializeLength(Stream stream, int length)
		{
			var instance = new RequestPrivateOfferRemainingTimeNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static RequestPrivateOfferRemainingTimeNetwork Deserialize(byte[] buffer)
		{
			var instance = new RequestPrivateOfferRemainingTimeNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Fills the given instance; if the buffer lacks field 1, OfferId keeps whatever value the
		/// instance already had.
		/// </summary>
		public static RequestPrivateOfferRemainingTimeNetwork Deserialize(byte[] buffer, RequestPrivateOfferRemainingTimeNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static RequestPrivateOfferRemainingTimeNetwork Deserialize(Stream stream, RequestPrivateOfferRemainingTimeNetwork instance)
		{
			while (true)
			{
				int _x = stream.ReadByte();
				if (_x == -1)
					break;
				switch (_x)
				{
					case 8:
					{
						// The narrowing cast is unchecked by default, so a -1 sent as the 10-byte
						// varint of 0xFFFFFFFFFFFFFFFF is read back as -1.
						instance.OfferId = (int)ProtocolParser.ReadUInt64(stream);
						
						continue;
					}
				}
				
				var key = ProtocolParser.ReadKey((byte)_x, stream);
				// A zero field number cannot occur in valid protocol-buffers data, so decoding
				// stops with an exception instead of skipping.
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
				continue;
			}
			return instance;
		}

		public static RequestPrivateOfferRemainingTimeNetwork DeserializeLengthDelimited(Stream stream, RequestPrivateOfferRemainingTimeNetwork instance)
		{
			// ReadUInt32 consumes the varint prefix first, so adding Position afterwards places
			// limit just past the body.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}
				int _x = stream.ReadByte();
				if (_x == -1)
					throw new System.IO.EndOfStreamException();
				switch (_x)
				{
					case 8:
					{
						instance.OfferId = (int)ProtocolParser.ReadUInt64(stream);
						
						continue;
					}
				}
				
				var key = ProtocolParser.ReadKey((byte)_x, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
				continue;
			}
			return instance;
		}

		public static RequestPrivateOfferRemainingTimeNetwork DeserializeLength(Stream stream, int length, RequestPrivateOfferRemainingTimeNetwork instance)
		{
			// Here the end offset comes from the caller's length, not from a prefix in the stream;
			// a length of 0 returns at once without reading.
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					// Stopping exactly on limit is normal. Overshooting means a field's value
					// crossed the boundary the caller gave.
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}
				int _x = stream.ReadByte();
				if (_x == -1)
					throw new System.IO.EndOfStreamException();
				switch (_x)
				{
					case 8:
					{
						instance.OfferId = (int)ProtocolParser.ReadUInt64(stream);
						
						continue;
					}
				}
				
				var key = ProtocolParser.ReadKey((byte)_x, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
				continue;
			}
			return instance;
		}

		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}

		public static void Serialize(Stream stream, RequestPrivateOfferRemainingTimeNetwork instance)
		{
			var ms = ProtocolParser.Stack.Pop();
			stream.WriteByte(8);
			// For OfferId 300 this writes 8 followed by the varint bytes 0xAC 0x02.
			ProtocolParser.WriteUInt64(stream, (ulong)instance.OfferId);
			ProtocolParser.Stack.Push(ms);
		}

		public static byte[] SerializeToBytes(RequestPrivateOfferRemainingTimeNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				// ToArray copies just the written bytes, so the result is exactly the encoded
				// message with no trailing buffer space.
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, RequestPrivateOfferRemainingTimeNetwork instance)
		{
			// The message is encoded in full before its length is written, because the varint
			// prefix must come first.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

	}
	
}
