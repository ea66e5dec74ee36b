using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Com.Quabeto.Core.Protocol
{
	public class PrivateOfferListResponseMsg : IProtoBuf
	{
		public PrivateOfferListResponseMsg()
		{
		}
		public uint ErrorCode { get; set; }

		public string OfferResponse { get; set; }

		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}

		public static PrivateOfferListResponseMsg Deserialize(Stream stream)
		{
			var instance = new PrivateOfferListResponseMsg();
			Deserialize(stream, instance);
			return instance;
		}

		public static PrivateOfferListResponseMsg DeserializeLengthDelimited(Stream stream)
		{
			var instance = new PrivateOfferListResponseMsg();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static PrivateOfferListResponseMsg DeserializeLength(Stream stream, int length)
		{
			var instance = new PrivateOfferListResponseMsg();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static PrivateOfferListResponseMsg Deserialize(byte[] buffer)
		{
			var instance = new PrivateOfferListResponseMsg();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static PrivateOfferListResponseMsg Deserialize(byte[] buffer, PrivateOfferListResponseMsg instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static PrivateOfferListResponseMsg Deserialize(Stream stream, PrivateOfferListResponseMsg instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				// Keys of the known fields fit in one byte, so they are matched here before
				// ReadKey: 8 is field 1 as a varint and 18 is field 2 length-delimited. A field
				// that appears twice overwrites the earlier value.
				switch (keyByte)
				{
					case 8:
						instance.ErrorCode = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
						continue;
					case 18:
						instance.OfferResponse = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
						continue;
				}
				// Any other key byte is decoded in full, which may read more key bytes, and its
				// value is then skipped by wire type, so unknown fields are passed over.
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

		public static PrivateOfferListResponseMsg DeserializeLengthDelimited(Stream stream, PrivateOfferListResponseMsg instance)
		{
			// The limit is the prefix value plus the position after the prefix: a prefix 10 that
			// ends at position 2 stops reading at 12.
			long limit = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
            {
                if (stream.Position >= limit)
                {
					if (stream.Position == limit) break;
					else throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
				// Inside a length-bounded message, running out of stream before the limit is an
				// error, unlike the unbounded overload, where end of stream ends the message.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.ErrorCode = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
						continue;
					case 18:
						instance.OfferResponse = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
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

		public static PrivateOfferListResponseMsg DeserializeLength(Stream stream, int length, PrivateOfferListResponseMsg instance)
		{
			// The caller supplies the byte count, so no prefix is read; Position is read here and
			// on each pass, so the stream must support seeking.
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
					case 18:
						instance.OfferResponse = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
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

		public static void Serialize(Stream stream, PrivateOfferListResponseMsg instance)
		{
			var msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();

			// ErrorCode is written even when it is 0, so the output is never empty.
			stream.WriteByte(8);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, instance.ErrorCode);
			// A null string throws, but by then key 8 and the ErrorCode bytes are already on the
			// stream.
			if (instance.OfferResponse == null)
				throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("OfferResponse is required by the proto specification.");
			stream.WriteByte(18);
			// The string is encoded as UTF-8 and written with its byte count first, so an empty
			// string takes the key plus one zero byte.
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.OfferResponse));

			global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
		}

		public static byte[] SerializeToBytes(PrivateOfferListResponseMsg instance)
		{
			using (var ms = new System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, PrivateOfferListResponseMsg instance)
		{
			// The length prefix counts only the bytes of the serialized body, not the prefix
			// itself.
			var data = SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}
}
