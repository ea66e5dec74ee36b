/*
 * Encodes and decodes a request holding a single integer quest id, stored as field 1 and encoded
 * as a varint in protocol-buffers wire format. Each Deserialize overload either allocates an
 * instance or fills one the caller supplies. They all end in one of three loops that stop at the
 * end of the stream, at a varint length prefix, or at a length the caller passes. Inside each
 * loop, key byte 8 sets QuestId and any other field is skipped by wire type. Serialize always
 * writes the id.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Quest
{
	[global::System.Serializable]
	public class RequestQuestCollectRewardsNetwork : IProtoBuf
	{
		public int QuestId { get; set; }

		public RequestQuestCollectRewardsNetwork() { }

		/// <summary>
		/// Decodes buffer into this object and returns it, so existing field values are overwritten
		/// only by fields present in buffer.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}

		public static RequestQuestCollectRewardsNetwork Deserialize(Stream stream)
		{
			var instance = new RequestQuestCollectRewardsNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static RequestQuestCollectRewardsNetwork DeserializeLengthDelimited(Stream stream)
		{
			var instance = new RequestQuestCollectRewardsNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static RequestQuestCollectRewardsNetwork DeserializeLength(Stream stream, int length)
		{
			var instance = new RequestQuestCollectRewardsNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static RequestQuestCollectRewardsNetwork Deserialize(byte[] buffer)
		{
			var instance = new RequestQuestCollectRewardsNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static RequestQuestCollectRewardsNetwork Deserialize(byte[] buffer, RequestQuestCollectRewardsNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static RequestQuestCollectRewardsNetwork Deserialize(Stream stream, RequestQuestCollectRewardsNetwork instance)
		{
			while (true)
			{
				int _x = stream.ReadByte();
				// The end of the stream is the only normal stop for this loop, so the stream must
				// hold exactly one message and nothing after it.
				if (_x == -1)
					break;
				switch (_x)
				{
					// Key byte 8 is field 1, wire type 0; if it repeats, the later value wins.
					case 8:
					{
						// The unchecked narrowing restores negative ids that were widened to 64
						// bits when written.
						instance.QuestId = (int)ProtocolParser.ReadUInt64(stream);
						
						continue;
					}
				}
				
				// Unknown fields are skipped rather than rejected, so data from a sender with
				// extra fields still decodes.
				var key = ProtocolParser.ReadKey((byte)_x, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
				continue;
			}
			return instance;
		}

		public static RequestQuestCollectRewardsNetwork DeserializeLengthDelimited(Stream stream, RequestQuestCollectRewardsNetwork instance)
		{
			long limit = ProtocolParser.ReadUInt32(stream);
			// Turns the varint byte count into an absolute end position; the stream must support
			// Position.
			limit += stream.Position;
			while (true)
			{
				if (stream.Position >= limit)
				{
					// Reaching limit exactly ends the message, while a position beyond it means a
					// field overran the declared length.
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}
				int _x = stream.ReadByte();
				// An early end of data is an error here, because the length said more bytes would
				// follow.
				if (_x == -1)
					throw new System.IO.EndOfStreamException();
				switch (_x)
				{
					case 8:
					{
						instance.QuestId = (int)ProtocolParser.ReadUInt64(stream);
						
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

		public static RequestQuestCollectRewardsNetwork DeserializeLength(Stream stream, int length, RequestQuestCollectRewardsNetwork instance)
		{
			// The caller's length sets the end offset, so no length prefix is read from the
			// stream.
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
				switch (_x)
				{
					case 8:
					{
						instance.QuestId = (int)ProtocolParser.ReadUInt64(stream);
						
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

		public static void Serialize(Stream stream, RequestQuestCollectRewardsNetwork instance)
		{
			var ms = ProtocolParser.Stack.Pop();
			stream.WriteByte(8);
			// QuestId is written even when it is 0; a negative value takes the full 10-byte
			// varint.
			ProtocolParser.WriteUInt64(stream, (ulong)instance.QuestId);
			ProtocolParser.Stack.Push(ms);
		}

		public static byte[] SerializeToBytes(RequestQuestCollectRewardsNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, RequestQuestCollectRewardsNetwork instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// For QuestId 1 the body is the two bytes 8, 1, so this writes the length 2 followed
			// by 8, 1.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

	}
	
}
