using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Com.Quabeto.Core.Protocol
{
	public class PrivateOfferPayRequestMsg : IProtoBuf
	{
		public PrivateOfferPayRequestMsg()
		{
		}
		public uint QuestId { get; set; }

		public bool IsAccepted { get; set; }

		/// <summary>
		/// Stays null unless the caller or a deserializer sets it; the deserializers replace null
		/// with an empty list before reading.
		/// </summary>
		public List<uint> OfferIndex { get; set; }

		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}

		public static PrivateOfferPayRequestMsg Deserialize(Stream stream)
		{
			var instance = new PrivateOfferPayRequestMsg();
			Deserialize(stream, instance);
			return instance;
		}

		public static PrivateOfferPayRequestMsg DeserializeLengthDelimited(Stream stream)
		{
			var instance = new PrivateOfferPayRequestMsg();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static PrivateOfferPayRequestMsg DeserializeLength(Stream stream, int length)
		{
			var instance = new PrivateOfferPayRequestMsg();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static PrivateOfferPayRequestMsg Deserialize(byte[] buffer)
		{
			var instance = new PrivateOfferPayRequestMsg();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static PrivateOfferPayRequestMsg Deserialize(byte[] buffer, PrivateOfferPayRequestMsg instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static PrivateOfferPayRequestMsg Deserialize(Stream stream, PrivateOfferPayRequestMsg instance)
		{
			// The list is created before the loop so key 24 can append without a null check; input
			// with no field 3 leaves an empty list, not null.
			if (instance.OfferIndex == null)
				instance.OfferIndex = new List<uint>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				// Key 8 is field 1 as a varint, 16 is field 2 as a varint, and 24 is field 3 as a
				// varint. A repeated 8 or 16 overwrites, while a repeated 24 adds another element.
				switch (keyByte)
				{
					case 8:
						instance.QuestId = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
						continue;
					case 16:
						instance.IsAccepted = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
						continue;
					case 24:
						// Entries are appended and never cleared: an instance already holding [1]
						// given the bytes 24, 2 ends with [1, 2]. Only one-value-per-key entries
						// match here; a packed field 3 arrives under key 26 and goes to SkipKey.
						instance.OfferIndex.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream));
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

		public static PrivateOfferPayRequestMsg DeserializeLengthDelimited(Stream stream, PrivateOfferPayRequestMsg instance)
		{
			if (instance.OfferIndex == null)
				instance.OfferIndex = new List<uint>();
			// The varint prefix plus the position after it marks where the message ends.
			// OfferIndex was set up first, so even a zero-length message returns an empty list.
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
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.QuestId = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
						continue;
					case 16:
						instance.IsAccepted = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
						continue;
					case 24:
						instance.OfferIndex.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream));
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

		public static PrivateOfferPayRequestMsg DeserializeLength(Stream stream, int length, PrivateOfferPayRequestMsg instance)
		{
			if (instance.OfferIndex == null)
				instance.OfferIndex = new List<uint>();
			long limit = stream.Position + length;
			while (true)
            {
                if (stream.Position >= limit)
                {
					// Stopping exactly at position plus length ends the read; a field that crosses
					// that point throws instead of being cut short.
					if (stream.Position == limit) break;
					else throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.QuestId = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
						continue;
					case 16:
						instance.IsAccepted = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
						continue;
					case 24:
						instance.OfferIndex.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream));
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

		public static void Serialize(Stream stream, PrivateOfferPayRequestMsg instance)
		{
			var msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();

			stream.WriteByte(8);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, instance.QuestId);
			// IsAccepted is written even when false, as key 16 followed by its varint.
			stream.WriteByte(16);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.IsAccepted);
			// A null list writes nothing for field 3, and reading that back gives an empty list,
			// so null does not survive a round trip.
			if (instance.OfferIndex != null)
			{
				foreach (var element in instance.OfferIndex)
				{
					// Each element gets its own key byte: the list [5, 7] becomes 24, 5, 24, 7.
					stream.WriteByte(24);
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, element);
				}
			}

			global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
		}

		public static byte[] SerializeToBytes(PrivateOfferPayRequestMsg instance)
		{
			using (var ms = new System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, PrivateOfferPayRequestMsg instance)
		{
			// The whole body is built in memory first so its byte count can be written as the
			// prefix.
			var data = SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}
}
