using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Com.Quabeto.Core.Protocol
{
	public class PrivateOfferPayResponseMsg : IProtoBuf
	{
		public PrivateOfferPayResponseMsg()
		{
		}
		public uint ErrorCode { get; set; }

		public uint QuestId { get; set; }

		/// <summary>
		/// Overwrites only the fields present in the buffer; fields missing from it keep this
		/// object's current values.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}

		public static PrivateOfferPayResponseMsg Deserialize(Stream stream)
		{
			var instance = new PrivateOfferPayResponseMsg();
			Deserialize(stream, instance);
			return instance;
		}

		public static PrivateOfferPayResponseMsg DeserializeLengthDelimited(Stream stream)
		{
			var instance = new PrivateOfferPayResponseMsg();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static PrivateOfferPayResponseMsg DeserializeLength(Stream stream, int length)
		{
			var instance = new PrivateOfferPayResponseMsg();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static PrivateOfferPayResponseMsg Deserialize(byte[] buffer)
		{
			var instance = new PrivateOfferPayResponseMsg();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static PrivateOfferPayResponseMsg Deserialize(byte[] buffer, PrivateOfferPayResponseMsg instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static PrivateOfferPayResponseMsg Deserialize(Stream stream, PrivateOfferPayResponseMsg instance)
		{
			while (true)
			{
				// End of stream is the normal end of an unbounded message, so any bytes after this
				// message would be read as part of it.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				// Key 8 is field 1 and key 16 is field 2, each a varint; if a field appears twice,
				// the last value wins.
				switch (keyByte)
				{
					case 8:
						instance.ErrorCode = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
						continue;
					case 16:
						instance.QuestId = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
						continue;
				}
				// Other keys, including multi-byte ones for high field numbers, are decoded here
				// and their values skipped by wire type.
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

		public static PrivateOfferPayResponseMsg DeserializeLengthDelimited(Stream stream, PrivateOfferPayResponseMsg instance)
		{
			// The prefix is read as an unsigned 32-bit varint and widened to long before the
			// position is added, so it cannot wrap. A one-byte prefix 4 read from position 0 gives
			// limit 5.
			long limit = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
            {
                if (stream.Position >= limit)
                {
					if (stream.Position == limit) break;
					else throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
				int keyByte = stream.ReadByte();
				// Reaching end of stream before the limit throws rather than returning a partial
				// message.
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.ErrorCode = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
						continue;
					case 16:
						instance.QuestId = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
						continue;
				}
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

		public static PrivateOfferPayResponseMsg DeserializeLength(Stream stream, int length, PrivateOfferPayResponseMsg instance)
		{
			// The caller's length takes the place of a prefix; a length of 0 returns the instance
			// unchanged without reading.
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
				switch (keyByte)
				{
					case 8:
						instance.ErrorCode = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
						continue;
					case 16:
						instance.QuestId = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
						continue;
				}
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

		public static void Serialize(Stream stream, PrivateOfferPayResponseMsg instance)
		{
			// Pop and Push take and return the same object around the writes, leaving the shared
			// ProtocolParser.Stack as it was.
			var msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();

			// Fields go out as field 1 then field 2, though the readers accept them in any order.
			stream.WriteByte(8);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, instance.ErrorCode);
			stream.WriteByte(16);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, instance.QuestId);

			global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
		}

		public static byte[] SerializeToBytes(PrivateOfferPayResponseMsg instance)
		{
			using (var ms = new System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, PrivateOfferPayResponseMsg instance)
		{
			// For a default instance the body is 8, 0, 16, 0, so this writes the prefix 4 followed
			// by those bytes.
			var data = SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}
}
