/*
 * Encodes and decodes a three-field protocol buffer message: two integers as varints in fields 1
 * and 2, and a boolean in field 3. Three read loops stop at the end of the stream, at a varint
 * length prefix, or at a length the caller gives, and they back all the static Deserialize
 * overloads. The byte-array variants wrap those loops in a MemoryStream. Serialize writes every
 * field in field-number order whatever its value, and SerializeToBytes and
 * SerializeLengthDelimited build on it.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player
{
	/// <summary>
	/// Has no nested messages, so every value is a single varint and decoding never recurses into
	/// another type.
	/// </summary>
	[global::System.Serializable]
	public class RequestUnlockKingdomNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public RequestUnlockKingdomNetwork()
		{
		}
		
		public int UnlockingMapId
		{
			get;
			set;
		}
		
		public int PaymentAreaId
		{
			get;
			set;
		}
		
		/// <summary>
		/// Sent as a one-byte varint, 1 for true and 0 for false; because Serialize always writes
		/// it, false is sent explicitly and not omitted.
		/// </summary>
		public bool Premium
		{
			get;
			set;
		}
		
		/// <summary>
		/// Fills this object in place, so properties that are absent from buffer keep whatever
		/// values they already held.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestUnlockKingdomNetwork.Deserialize(buffer, this);
		}
		
		/// <summary>
		/// Consumes the stream to its end, so it only suits a stream that carries this one message.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestUnlockKingdomNetwork Deserialize(System.IO.Stream stream)
		{
			Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestUnlockKingdomNetwork instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestUnlockKingdomNetwork();
			Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestUnlockKingdomNetwork.Deserialize(stream, instance);
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestUnlockKingdomNetwork DeserializeLengthDelimited(System.IO.Stream stream)
		{
			Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestUnlockKingdomNetwork instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestUnlockKingdomNetwork();
			Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestUnlockKingdomNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestUnlockKingdomNetwork DeserializeLength(System.IO.Stream stream, int length)
		{
			Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestUnlockKingdomNetwork instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestUnlockKingdomNetwork();
			Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestUnlockKingdomNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestUnlockKingdomNetwork Deserialize(byte[] buffer)
		{
			Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestUnlockKingdomNetwork instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestUnlockKingdomNetwork();
			using (var ms = new System.IO.MemoryStream(buffer))
				Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestUnlockKingdomNetwork.Deserialize(ms, instance);
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestUnlockKingdomNetwork Deserialize(byte[] buffer, Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestUnlockKingdomNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestUnlockKingdomNetwork.Deserialize(ms, instance);
		}
		
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestUnlockKingdomNetwork Deserialize(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestUnlockKingdomNetwork instance)
		{
			// Keys 8, 16 and 24 are fields 1, 2 and 3 with wire type 0 (varint), since the key is
			// field << 3; a known field arriving with another wire type falls to default and is
			// skipped.
			while (true)
			{
				int keyByte = stream.ReadByte();
				// Running out of input between fields ends the message normally.
				if (keyByte == -1)
					break;
				switch (keyByte)
				{
					case 8:
						// When a field appears more than once, the later value overwrites the
						// earlier one; the 64-bit varint is truncated to int by the cast.
						instance.UnlockingMapId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.PaymentAreaId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.Premium = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
						continue;
					default:
						// ReadKey finishes a key of any length, and SkipKey then steps over its
						// value by wire type, so fields this type does not know are discarded.
						global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						// Field number 0 cannot occur in valid input and signals that decoding has
						// gone out of step with the data.
						if (field == 0)
							throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}

			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestUnlockKingdomNetwork DeserializeLengthDelimited(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestUnlockKingdomNetwork instance)
		{
			// Limit is the absolute stream position where the message ends: the prefix value plus
			// the position just after the prefix.
			long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				if (stream.Position >= limit)
				{
					// Stopping exactly on limit is success; ending past it means a value crossed
					// the message boundary.
					if (stream.Position == limit)
						break;
					else
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				// Input that ends before limit is reached is treated as truncated.
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.UnlockingMapId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.PaymentAreaId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.Premium = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
						continue;
					default:
						global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}

			return instance;
		}

		public static Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestUnlockKingdomNetwork DeserializeLength(System.IO.Stream stream, int length, Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestUnlockKingdomNetwork instance)
		{
			// The caller gives the byte count here, so no length prefix is read.
			var limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.UnlockingMapId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.PaymentAreaId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.Premium = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
						continue;
					default:
						global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}

			return instance;
		}
		
		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}
		
		/// <summary>
		/// For example, UnlockingMapId 3, PaymentAreaId 5 and Premium true serialize to 08 03 10 05
		/// 18 01; all three keys are written even when the values are zero or false.
		/// </summary>
		public static void Serialize(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestUnlockKingdomNetwork instance)
		{
			var msField2Stack = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			stream.WriteByte(8);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.UnlockingMapId);
			stream.WriteByte(16);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.PaymentAreaId);
			stream.WriteByte(24);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.Premium);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField2Stack);
		}

		public static byte[] SerializeToBytes(Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestUnlockKingdomNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestUnlockKingdomNetwork.Serialize(ms, instance);
				// Returns just the written bytes as a new array.
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// Builds the body first so its byte count can be written as the varint prefix that
		/// DeserializeLengthDelimited expects.
		/// </summary>
		public static void SerializeLengthDelimited(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestUnlockKingdomNetwork instance)
		{
			var data = SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}
}
