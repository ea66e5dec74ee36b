/*
 * Reads and writes a request message that has no fields, in protocol buffer wire format. Every
 * decode path walks the incoming key/value pairs, rejects a key whose field number is 0 and skips
 * every other field, so the target object is returned unchanged. Encoding produces zero bytes, and
 * the length-delimited form is therefore the single prefix byte 0. The plain stream decoder runs
 * until end of stream, while the length-delimited and explicit-length decoders stop at a computed
 * byte limit. Serialize takes an entry from ProtocolParser.Stack and pushes it back before
 * returning.
 */
using System;
using System.IO;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance
{
    [global::System.Serializable]
    public class RequestRecommendedAlliancesNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public RequestRecommendedAlliancesNetwork() { }


        /// <summary>
        /// Decodes the buffer into this same object rather than a new one; with no fields to set,
        /// it simply returns this.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return RequestRecommendedAlliancesNetwork.Deserialize(buffer, this);
        }


		public static RequestRecommendedAlliancesNetwork Deserialize(Stream stream)
		{
			RequestRecommendedAlliancesNetwork instance = new RequestRecommendedAlliancesNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static RequestRecommendedAlliancesNetwork DeserializeLengthDelimited(Stream stream)
		{
			RequestRecommendedAlliancesNetwork instance = new RequestRecommendedAlliancesNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static RequestRecommendedAlliancesNetwork DeserializeLength(Stream stream, int length)
		{
			RequestRecommendedAlliancesNetwork instance = new RequestRecommendedAlliancesNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		/// <summary>
		/// An empty array yields a fresh instance, because the read loop ends on the first ReadByte
		/// returning -1.
		/// </summary>
		public static RequestRecommendedAlliancesNetwork Deserialize(byte[] buffer)
		{
			RequestRecommendedAlliancesNetwork instance = new RequestRecommendedAlliancesNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static RequestRecommendedAlliancesNetwork Deserialize(byte[] buffer, RequestRecommendedAlliancesNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static RequestRecommendedAlliancesNetwork Deserialize(Stream stream, RequestRecommendedAlliancesNetwork instance)
		{
			// Consumes the stream until ReadByte returns -1, so any bytes after this message in
			// the same stream are read as part of it; the length-delimited or explicit-length
			// forms are needed when more data follows.
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				// ReadKey decodes the full varint key that begins with keyByte; field number 0 is
				// not legal in protocol buffers, so it is treated as a corrupt stream.
				SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				// Unknown fields are skipped according to their wire type, so a message carrying
				// extra fields still decodes.
				SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
				continue;
			}
			return instance;
		}

		public static RequestRecommendedAlliancesNetwork DeserializeLengthDelimited(Stream stream, RequestRecommendedAlliancesNetwork instance)
		{
			// The prefix is read as a varint, and Position is added afterwards so that limit
			// becomes an absolute offset. Example: a prefix of 5 read at offset 10 leaves Position
			// at 11, so limit is 16.
			long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				if (stream.Position >= limit)
				{
					// Landing exactly on limit ends the message; a field whose bytes ran past it
					// means the prefix and the contents disagree, so it throws.
					if (stream.Position == limit)
						break;
					else
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				// Running out of data before limit is an error here, unlike the plain decoder,
				// which treats end of stream as the end of the message.
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				{
					SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
					if (key.Field == 0)
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
					continue;
				}
			}
			return instance;
		}

		public static RequestRecommendedAlliancesNetwork DeserializeLength(Stream stream, int length, RequestRecommendedAlliancesNetwork instance)
		{
			// Works like the length-delimited form, but the caller supplies the length, so no
			// prefix is read; the stream must be able to report Position.
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				{
					SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
					if (key.Field == 0)
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
					continue;
				}
			}
			return instance;
		}

		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}
		
		
		public static void Serialize(Stream stream, RequestRecommendedAlliancesNetwork instance)
		{
			// The popped entry is pushed straight back and nothing is written, so the encoded
			// message is empty.
			var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
		}

		public static byte[] SerializeToBytes(RequestRecommendedAlliancesNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
			Serialize(ms, instance);
			return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, RequestRecommendedAlliancesNetwork instance)
		{
			// The message is serialized to an array first because its length has to be written
			// before its bytes; here data is empty, so the output is the single byte 0.
			byte[] data = SerializeToBytes(instance);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
    }
}
