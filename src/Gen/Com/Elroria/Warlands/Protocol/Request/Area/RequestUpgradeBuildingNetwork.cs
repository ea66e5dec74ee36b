/*
 * Encodes and decodes a three-field protocol buffer message: two integers as varints in fields 1
 * and 2, and a boolean flag in field 3. Every static Deserialize overload ends in one of three
 * loops that share the same field switch. The loops stop at the end of the stream, at a varint
 * length prefix, or at a length the caller gives. Serialize always writes all three fields in
 * order, and the byte-array and length-prefixed helpers wrap it.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;
namespace Gen.Com.Elroria.Warlands.Protocol.Request.Area
{
	/// <summary>
	/// ToObject and ToBytes give IProtoBuf callers instance access; all the real work is in the
	/// static methods.
	/// </summary>
	[global::System.Serializable]
	public class RequestUpgradeBuildingNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public RequestUpgradeBuildingNetwork()
		{
		}
		
		/// <summary>
		/// Negative values round-trip, but each one costs ten bytes because the int is
		/// sign-extended to a 64-bit varint before it is written.
		/// </summary>
		public int AreaId
		{
			get;
			set;
		}
		
		public int BuildingId
		{
			get;
			set;
		}
		
		/// <summary>
		/// Encoded as a varint 0 or 1 and always written, so a receiver cannot tell an explicit
		/// false from a default.
		/// </summary>
		public bool DirectSkip
		{
			get;
			set;
		}
		
		/// <summary>
		/// Deserializes into this object, so a field missing from buffer leaves the matching
		/// property unchanged.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestUpgradeBuildingNetwork.Deserialize(buffer, this);
		}
		
		/// <summary>
		/// Reads to the end of the stream, so any bytes after the message would be parsed as more
		/// fields.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestUpgradeBuildingNetwork Deserialize(System.IO.Stream stream)
		{
			Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestUpgradeBuildingNetwork instance = new Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestUpgradeBuildingNetwork();
			Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestUpgradeBuildingNetwork.Deserialize(stream, instance);
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestUpgradeBuildingNetwork DeserializeLengthDelimited(System.IO.Stream stream)
		{
			Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestUpgradeBuildingNetwork instance = new Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestUpgradeBuildingNetwork();
			Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestUpgradeBuildingNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestUpgradeBuildingNetwork DeserializeLength(System.IO.Stream stream, int length)
		{
			Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestUpgradeBuildingNetwork instance = new Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestUpgradeBuildingNetwork();
			Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestUpgradeBuildingNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestUpgradeBuildingNetwork Deserialize(byte[] buffer)
		{
			Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestUpgradeBuildingNetwork instance = new Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestUpgradeBuildingNetwork();
			using (var ms = new System.IO.MemoryStream(buffer))
				Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestUpgradeBuildingNetwork.Deserialize(ms, instance);
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestUpgradeBuildingNetwork Deserialize(byte[] buffer, Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestUpgradeBuildingNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestUpgradeBuildingNetwork.Deserialize(ms, instance);
		}
		
		public static Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestUpgradeBuildingNetwork Deserialize(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestUpgradeBuildingNetwork instance)
		{
			// Each key byte is (field << 3) | wire type: 8, 16 and 24 are fields 1 to 3 as
			// varints; anything else goes to the default branch.
			while (true)
			{
				int keyByte = stream.ReadByte();
				// End of stream at a key boundary is how this loop finishes.
				if (keyByte == -1)
					break;
				switch (keyByte)
				{
					case 8:
						// ReadUInt64 consumes bytes until one has its high bit clear; for example,
						// AC 02 decodes to 0x2C + (2 << 7) = 300, and the cast to int keeps the
						// low 32 bits.
						instance.AreaId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.BuildingId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.DirectSkip = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
						continue;
					default:
						// Unrecognised keys are completed by ReadKey and their values skipped
						// according to wire type, so newer fields in the input do not break
						// decoding.
						global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						// A field number of 0 is illegal and means the reader is misaligned.
						if (field == 0)
							throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}

			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestUpgradeBuildingNetwork DeserializeLengthDelimited(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestUpgradeBuildingNetwork instance)
		{
			// The varint prefix counts the bytes of the message body; it is added to the position
			// after the prefix to get the absolute end offset.
			long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				if (stream.Position >= limit)
				{
					// Reaching limit exactly ends the message; passing it means a field overran
					// the declared length.
					if (stream.Position == limit)
						break;
					else
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				// Reaching the end of the stream before limit means the input was cut short.
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.AreaId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.BuildingId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.DirectSkip = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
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

		public static Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestUpgradeBuildingNetwork DeserializeLength(System.IO.Stream stream, int length, Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestUpgradeBuildingNetwork instance)
		{
			// Same bounded loop, with the length taken from the caller instead of a prefix.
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
						instance.AreaId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.BuildingId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.DirectSkip = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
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
		/// For example, AreaId 300, BuildingId 2 and DirectSkip false give 08 AC 02 10 02 18 00:
		/// 300 splits into its low seven bits 0x2C with the continuation bit set (0xAC), followed
		/// by 300 &gt;&gt; 7 = 2.
		/// </summary>
		public static void Serialize(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestUpgradeBuildingNetwork instance)
		{
			var msField2Stack = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			stream.WriteByte(8);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
			stream.WriteByte(16);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BuildingId);
			stream.WriteByte(24);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.DirectSkip);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField2Stack);
		}

		public static byte[] SerializeToBytes(Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestUpgradeBuildingNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestUpgradeBuildingNetwork.Serialize(ms, instance);
				// Copies out only the bytes that were written.
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// Serializes to an array first so the length is known before the prefix is written; the
		/// output can be read back with DeserializeLengthDelimited.
		/// </summary>
		public static void SerializeLengthDelimited(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestUpgradeBuildingNetwork instance)
		{
			var data = SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}
}
