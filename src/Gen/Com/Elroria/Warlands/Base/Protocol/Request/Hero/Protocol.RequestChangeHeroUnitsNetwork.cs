/*
 * Encodes and decodes, in protocol buffer wire format, a request made of one integer id and two
 * integer lists. Field 1 is HeroId. Fields 2 and 3 are repeated varints, one key per element,
 * added in turn to UnitIds and Amounts. Each read overload makes sure both lists exist and then
 * decodes keys until the end of the stream, the end of a length prefix, or a length the caller
 * gives. Serialize writes the id, then every UnitIds element, then every Amounts element.
 */
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Request.Hero
{
	[System.Serializable]
	public class RequestChangeHeroUnitsNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		/// <summary>
		/// Default constructor for protobuf.
		/// </summary>
		public RequestChangeHeroUnitsNetwork()
		{
		}
		/// <summary>
		/// HeroId
		/// </summary>
		public int HeroId { get; set; }

		/// <summary>
		/// UnitIds
		/// </summary>
		public List<int> UnitIds { get; set; }

		/// <summary>
		/// Amounts
		/// </summary>
		public List<int> Amounts { get; set; }

		/// <summary>
		/// Get protobuf object from subclass of IProtoBuf.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			// Reads into this object, so values already in UnitIds and Amounts stay and decoded
			// values are added after them.
			return RequestChangeHeroUnitsNetwork.Deserialize(buffer, this);
		}
		
		#region Static serialization methods
		
		/// <summary>
		/// Reads until the end of the stream, so no other data may follow this message.
		/// </summary>
		public static RequestChangeHeroUnitsNetwork Deserialize(Stream stream)
		{
			RequestChangeHeroUnitsNetwork instance = new RequestChangeHeroUnitsNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static RequestChangeHeroUnitsNetwork DeserializeLengthDelimited(Stream stream)
		{
			RequestChangeHeroUnitsNetwork instance = new RequestChangeHeroUnitsNetwork();
			RequestChangeHeroUnitsNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static RequestChangeHeroUnitsNetwork DeserializeLength(Stream stream, int length)
		{
			RequestChangeHeroUnitsNetwork instance = new RequestChangeHeroUnitsNetwork();
			RequestChangeHeroUnitsNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static RequestChangeHeroUnitsNetwork Deserialize(byte[] buffer)
		{
			RequestChangeHeroUnitsNetwork instance = new RequestChangeHeroUnitsNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static RequestChangeHeroUnitsNetwork Deserialize(byte[] buffer, RequestChangeHeroUnitsNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static RequestChangeHeroUnitsNetwork Deserialize(Stream stream, RequestChangeHeroUnitsNetwork instance)
		{
			// Both lists are created up front so the cases below can always call Add. Existing
			// lists are reused, not cleared.
			if(instance.UnitIds == null)
				instance.UnitIds = new List<int>();
			if(instance.Amounts == null)
				instance.Amounts = new List<int>();
			while (true)
			{
				// A -1 from ReadByte ends the message normally in this overload.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;

				switch (keyByte)
				{
					// Key 8 is field 1 as a varint. If it appears more than once, the last one
					// read wins.
					case 8:
						instance.HeroId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					// Key 16 is field 2 as a single varint. Only this unpacked form is added to
					// the list; field 2 with any other wire type goes to the default branch and is
					// skipped.
					case 16:
						instance.UnitIds.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					// Key 24 is field 3 as a varint. Because dispatch happens key by key, the two
					// lists can be interleaved on the wire and each still keeps its own order.
					case 24:
						instance.Amounts.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					default:
						// Decodes keys that take more than one byte and skips fields it does not
						// know.
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						// Field number 0 is never valid and means the stream is out of step.
						if (field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			return instance;
		}
		
		public static RequestChangeHeroUnitsNetwork DeserializeLengthDelimited(Stream stream, RequestChangeHeroUnitsNetwork instance)
		{
			if(instance.UnitIds == null)
				instance.UnitIds = new List<int>();
			if(instance.Amounts == null)
				instance.Amounts = new List<int>();
			// Adding the prefix value to the position after the prefix gives the absolute end. For
			// example, a prefix of 6 that ends at position 1 gives a limit of 7.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				// Ending exactly at the limit is normal. Going past it means the prefix and the
				// body disagree, and the read fails.
				if (stream.Position >= limit)
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();

				switch (keyByte)
				{
					case 8:
						instance.HeroId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.UnitIds.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 24:
						instance.Amounts.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			return instance;
		}

		public static RequestChangeHeroUnitsNetwork DeserializeLength(Stream stream, int length, RequestChangeHeroUnitsNetwork instance)
		{
			if(instance.UnitIds == null)
				instance.UnitIds = new List<int>();
			if(instance.Amounts == null)
				instance.Amounts = new List<int>();
			// Same loop, but the length comes from the caller instead of from a prefix.
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();

				switch (keyByte)
				{
					case 8:
						instance.HeroId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.UnitIds.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 24:
						instance.Amounts.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			return instance;
		}

		public byte[] ToBytes()
		{
			return RequestChangeHeroUnitsNetwork.SerializeToBytes(this);
		}
		
		public static void Serialize(Stream stream, RequestChangeHeroUnitsNetwork instance)
		{
			var msField = ProtocolParser.Stack.Pop();
			
			// HeroId is always written, even when it is 0.
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroId);
				if(instance.UnitIds != null)
			{
				// Every element gets its own key 16, and a null or empty list writes nothing. For
				// HeroId 7, UnitIds [3, 4] and Amounts [10], the output is 8, 7, 16, 3, 16, 4, 24,
				// 10.
				foreach(var item in instance.UnitIds)
				{
					stream.WriteByte(16);
					// A negative element is cast to ulong, so it is written as a ten-byte varint,
					// and the int cast on read restores it.
					ProtocolParser.WriteUInt64(stream, (ulong)item);
				}
			}
				if(instance.Amounts != null)
			{
				foreach(var item in instance.Amounts)
				{
					stream.WriteByte(24);
					ProtocolParser.WriteUInt64(stream, (ulong)item);
				}
			}

			ProtocolParser.Stack.Push(msField);

		}
		
		public static byte[] SerializeToBytes(RequestChangeHeroUnitsNetwork instance)
		{
			using(var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				// ToArray copies only the bytes written.
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(Stream stream, RequestChangeHeroUnitsNetwork instance)
		{
			// The body is serialized first so its length can be written as the varint prefix that
			// DeserializeLengthDelimited expects.
			byte[] data = RequestChangeHeroUnitsNetwork.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
		#endregion
		
	}
	
}
