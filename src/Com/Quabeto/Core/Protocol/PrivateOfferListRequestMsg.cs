/*
 * Handles a request message that has no fields of its own. Serializing it writes no bytes, and
 * every deserializer reads key after key and drops each one with SkipKey, so any input is read but
 * ignored. The static Deserialize overloads differ only in where the message ends: at end of
 * stream, after a varint length prefix, or after a length the caller gives. Overloads taking an
 * instance fill and return that object, and the others create a new one first.
 */
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Com.Quabeto.Core.Protocol
{
	public class PrivateOfferListRequestMsg : IProtoBuf
	{
		public PrivateOfferListRequestMsg()
		{
		}

		/// <summary>
		/// Parses into this same object; there is nothing to set, but the bytes are still walked
		/// and a zero field number still throws.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}

		public static PrivateOfferListRequestMsg Deserialize(Stream stream)
		{
			var instance = new PrivateOfferListRequestMsg();
			Deserialize(stream, instance);
			return instance;
		}

		public static PrivateOfferListRequestMsg DeserializeLengthDelimited(Stream stream)
		{
			var instance = new PrivateOfferListRequestMsg();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static PrivateOfferListRequestMsg DeserializeLength(Stream stream, int length)
		{
			var instance = new PrivateOfferListRequestMsg();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static PrivateOfferListRequestMsg Deserialize(byte[] buffer)
		{
			var instance = new PrivateOfferListRequestMsg();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static PrivateOfferListRequestMsg Deserialize(byte[] buffer, PrivateOfferListRequestMsg instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static PrivateOfferListRequestMsg Deserialize(Stream stream, PrivateOfferListRequestMsg instance)
		{
			while (true)
			{
				// Reads until the stream reports its end, so all remaining bytes count as this
				// message; an empty stream returns the instance at once.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				// The protocol buffers wire format does not allow field number 0, so a zero here
				// means the bytes are not lined up on a key.
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				switch (key.Field)
				{
				default:
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
					break;
				}
			}
			return instance;
		}

		public static PrivateOfferListRequestMsg DeserializeLengthDelimited(Stream stream, PrivateOfferListRequestMsg instance)
		{
			// The limit is the prefix value plus the position just after it: a one-byte prefix 3
			// read from position 0 leaves position 1 and gives limit 4. Reading Position needs a
			// seekable stream.
			long limit = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
            {
                if (stream.Position >= limit)
                {
					// Landing exactly on the limit ends the message; going past it means a skipped
					// field ran beyond the declared length.
					if (stream.Position == limit) break;
					else throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				switch (key.Field)
				{
				default:
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
					break;
				}
			}
			return instance;
		}

		public static PrivateOfferListRequestMsg DeserializeLength(Stream stream, int length, PrivateOfferListRequestMsg instance)
		{
			long limit = stream.Position + length;
			while (true)
            {
                if (stream.Position >= limit)
                {
					if (stream.Position == limit) break;
					else throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				switch (key.Field)
				{
				default:
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
					break;
				}
			}
			return instance;
		}

		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}

		public static void Serialize(Stream stream, PrivateOfferListRequestMsg instance)
		{
			// The same object is popped and pushed back, so the shared ProtocolParser.Stack ends
			// the call as it began; nothing reaches the stream.
			var msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();

			global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
		}

		public static byte[] SerializeToBytes(PrivateOfferListRequestMsg instance)
		{
			using (var ms = new System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, PrivateOfferListRequestMsg instance)
		{
			// Serializing to an array first gives the length up front; for this empty message the
			// output is the single prefix byte 0.
			var data = SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}
}
