/*
 * Encodes and decodes a request message that has no fields of its own, in the protocol-buffers
 * wire format that SilentOrbit.ProtocolBuffers reads and writes. Each static Deserialize overload
 * either builds a fresh instance or fills a given one. All of them end in one of three read loops
 * that differ only in where they stop: the end of the stream, a varint length prefix, or a length
 * the caller passes. No field is known, so every key read is skipped and decoding only checks and
 * consumes bytes. Serializing writes nothing, so the encoded body is always empty.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Prime
{
	[global::System.Serializable]
	public class RequestPrimeDayTimerResetNetwork : IProtoBuf
	{
		public RequestPrimeDayTimerResetNetwork() { }

		/// <summary>
		/// Decodes buffer into this same object and returns it, so a call through the IProtoBuf
		/// interface reuses the receiver instead of allocating a new message.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}

		public static RequestPrimeDayTimerResetNetwork Deserialize(Stream stream)
		{
			var instance = new RequestPrimeDayTimerResetNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static RequestPrimeDayTimerResetNetwork DeserializeLengthDelimited(Stream stream)
		{
			var instance = new RequestPrimeDayTimerResetNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static RequestPrimeDayTimerResetNetwork DeserializeLength(Stream stream, int length)
		{
			var instance = new RequestPrimeDayTimerResetNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static RequestPrimeDayTimerResetNetwork Deserialize(byte[] buffer)
		{
			var instance = new RequestPrimeDayTimerResetNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static RequestPrimeDayTimerResetNetwork Deserialize(byte[] buffer, RequestPrimeDayTimerResetNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static RequestPrimeDayTimerResetNetwork Deserialize(Stream stream, RequestPrimeDayTimerResetNetwork instance)
		{
			// Reads until ReadByte reports the end of the stream, so all remaining bytes count as
			// one message; an empty stream returns the instance unchanged.
			while (true)
			{
				int _x = stream.ReadByte();
				if (_x == -1)
					break;
				var key = ProtocolParser.ReadKey((byte)_x, stream);
				// Field number 0 is never valid in protocol buffers, so a zero key means the bytes
				// are misaligned or corrupt; any other key has its value skipped according to its
				// wire type.
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
				continue;
			}
			return instance;
		}

		public static RequestPrimeDayTimerResetNetwork DeserializeLengthDelimited(Stream stream, RequestPrimeDayTimerResetNetwork instance)
		{
			// The prefix is a varint byte count, and adding Position turns it into an absolute end
			// offset; this needs a stream that supports Position, such as MemoryStream.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				if (stream.Position >= limit)
				{
					// Landing exactly on limit ends the message; being past it means the last
					// skipped field ran beyond the declared length.
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}
				int _x = stream.ReadByte();
				// Running out of data before limit is an error here, unlike in the unbounded loop,
				// because the length promised more bytes.
				if (_x == -1)
					throw new System.IO.EndOfStreamException();
				var key = ProtocolParser.ReadKey((byte)_x, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
				continue;
			}
			return instance;
		}

		public static RequestPrimeDayTimerResetNetwork DeserializeLength(Stream stream, int length, RequestPrimeDayTimerResetNetwork instance)
		{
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
				int _x = stream.ReadByte();
				if (_x == -1)
					throw new System.IO.EndOfStreamException();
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

		public static void Serialize(Stream stream, RequestPrimeDayTimerResetNetwork instance)
		{
			var ms = ProtocolParser.Stack.Pop();
			ProtocolParser.Stack.Push(ms);
		}

		public static byte[] SerializeToBytes(RequestPrimeDayTimerResetNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, RequestPrimeDayTimerResetNetwork instance)
		{
			// With no fields the body is empty, so for any instance this writes the single varint
			// byte 0 as the length and nothing after it.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

	}
	
}
