/*
 * Holds a hero id, an XP step count and an XP XML id, and converts them to and from protocol
 * buffers wire format through the SilentOrbit ProtocolParser helpers. The three properties are
 * varint fields 1 to 3. Serialize writes all of them. Deserialize reads fields until end of
 * stream, DeserializeLengthDelimited until the end set by a varint length prefix, and
 * DeserializeLength until a byte count the caller gives. Each one overwrites properties as fields
 * arrive.
 */
using System;
using System.IO;
using global::System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Hero {
  [global::System.Serializable]
	public class RequestBuyHeroXpNetwork: SilentOrbit.ProtocolBuffers.IProtoBuf {
		public RequestBuyHeroXpNetwork(){}

		public int HeroId { get; set; }

		/// <summary>
		/// Field 2, key byte 16. Values of 128 or more take more than one varint byte; for example,
		/// 300 is written as AC 02.
		/// </summary>
		public int HeroXpStepCount { get; set; }

		public int HeroXpXmlId { get; set; }

		#region Implementation of IProto
		/// <summary>
		/// Used to deserialize into an existing object
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			// Reuses this object, so properties not in the buffer keep their present values. Clear
			// them first if a full reset is wanted.
			return Deserialize(buffer, this);
		}

		#endregion
		#region Deserialize

		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Hero.RequestBuyHeroXpNetwork Deserialize(System.IO.Stream stream)
		{
			var instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Hero.RequestBuyHeroXpNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Hero.RequestBuyHeroXpNetwork DeserializeLengthDelimited(System.IO.Stream stream)
		{
			var instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Hero.RequestBuyHeroXpNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

    /// <summary>
    /// Read stream until exactly (absolute) length is reached.  Use when message length is known in advance, for example in Streams.
    /// </summary>
		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Hero.RequestBuyHeroXpNetwork DeserializeLength(System.IO.Stream stream, int length)
		{
			var instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Hero.RequestBuyHeroXpNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static RequestBuyHeroXpNetwork Deserialize(byte[] buffer)
		{
			var instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Hero.RequestBuyHeroXpNetwork();
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static RequestBuyHeroXpNetwork Deserialize(byte[] buffer, global::Gen.Com.Elroria.Warlands.Protocol.Request.Hero.RequestBuyHeroXpNetwork instance)
		{
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Hero.RequestBuyHeroXpNetwork Deserialize(System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Hero.RequestBuyHeroXpNetwork instance)
		{
			// Unbounded read: the first -1 from ReadByte ends the message. An empty stream
			// therefore leaves every property at its prior value.
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;

				// Key byte 8 is (1 << 3) | 0: field 1 as a varint. ReadUInt64 returns a 64-bit
				// value and the int cast keeps only its low 32 bits, so a negative id written as a
				// ten-byte varint comes back unchanged.
				if (keyByte == 8)
				{
					instance.HeroId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				if (keyByte == 16)
				{
					instance.HeroXpStepCount = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				if (keyByte == 24)
				{
					instance.HeroXpXmlId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}

				// Reached for keys other than 8, 16 and 24. Field 0 is never valid and throws;
				// other fields are skipped according to their wire type.
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Hero.RequestBuyHeroXpNetwork DeserializeLengthDelimited(System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Hero.RequestBuyHeroXpNetwork instance)
		{
			// Example: for bytes 06 08 01 10 03 18 02 starting at position 0, the prefix 6 is
			// read, Position becomes 1 and the limit becomes 7, exactly where the third field
			// ends.
			long length = ProtocolParser.ReadUInt32(stream);
			length += stream.Position;
			while (stream.Position < length)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();

				if (keyByte == 8)
				{
					instance.HeroId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				if (keyByte == 16)
				{
					instance.HeroXpStepCount = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				if (keyByte == 24)
				{
					instance.HeroXpXmlId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}

				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}

			// A Position beyond the limit means the last field ran past the declared length, so
			// the message is rejected.
			if(stream.Position != length) //Explicit limit check
				throw new ProtocolBufferException("Read past max limit");

			return instance;
		}

		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Hero.RequestBuyHeroXpNetwork DeserializeLength(System.IO.Stream stream, int length, global::Gen.Com.Elroria.Warlands.Protocol.Request.Hero.RequestBuyHeroXpNetwork instance)
		{
			// The limit is relative to the current Position, so the caller must already have
			// consumed any header before the message body.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();

				if (keyByte == 8)
				{
					instance.HeroId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				if (keyByte == 16)
				{
					instance.HeroXpStepCount = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				if (keyByte == 24)
				{
					instance.HeroXpXmlId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}

				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}

			if(stream.Position != limit) //Explicit limit check
				throw new ProtocolBufferException("Read past max limit");

			return instance;
		}
		#endregion

    #region Serialize

		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}

		/// <summary>
		/// Writes keys 8, 16 and 24, each followed by a varint. HeroId 1, HeroXpStepCount 3 and
		/// HeroXpXmlId 2 become 08 01 10 03 18 02. Zero values are still written.
		/// </summary>
		public static void Serialize(System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Hero.RequestBuyHeroXpNetwork instance)
		{
			var ms = ProtocolParser.Stack.Pop();
			{

				//instance.HeroId

				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroId);

				//instance.HeroXpStepCount

				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroXpStepCount);

				//instance.HeroXpXmlId

				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroXpXmlId);

			}
			ProtocolParser.Stack.Push(ms);
		}

		public static byte[] SerializeToBytes(global::Gen.Com.Elroria.Warlands.Protocol.Request.Hero.RequestBuyHeroXpNetwork instance)
		{
			using (var ms = new System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Hero.RequestBuyHeroXpNetwork instance)
		{
			// Serializes once to learn the length, then writes the varint length prefix followed
			// by those bytes, which is the layout DeserializeLengthDelimited expects.
			var data = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}
	#endregion
}
