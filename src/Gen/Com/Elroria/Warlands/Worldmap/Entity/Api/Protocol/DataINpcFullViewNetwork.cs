/*
 * Maps a full view of a non-player map entity to and from the protocol-buffer wire format. The
 * entity carries a faction, an owner name, a level, a skin, a hex position, a version, an entity
 * id and two nested type messages, as fields 1 to 9. Input is parsed by one of two loops with the
 * same field handling. The first reads to end of stream. The second stops at a byte limit taken
 * from a length prefix or passed by the caller, and rejects reads that stop short of or run past
 * that limit. Serialize writes the fields in field-number order. It measures nested messages in a
 * scratch MemoryStream popped from ProtocolParser.Stack and pushed back afterwards. The byte-array
 * and length-prefixed writers build on Serialize.
 */
namespace Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol
{
	[global::System.Serializable]
	public class DataINpcFullViewNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public DataINpcFullViewNetwork()
		{
		}
		public int FactionId { get; set; }
		public string OwnerName { get; set; }
		public int Level { get; set; }
		public int SkinId { get; set; }
		public global::Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork Position { get; set; }
		public int Version { get; set; }
		public int EntityId { get; set; }
		public global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork Type { get; set; }
		public global::Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork WorldMapObjectType { get; set; }
		/// <summary>
		/// Merges into this object, so fields missing from the buffer keep their earlier values.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}
		public static DataINpcFullViewNetwork Deserialize(global::System.IO.Stream stream)
		{
			var instance = new DataINpcFullViewNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		public static DataINpcFullViewNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			var instance = new DataINpcFullViewNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		/// <summary>
		/// Reads exactly length bytes from the current position as one message, with no prefix
		/// consumed.
		/// </summary>
		public static DataINpcFullViewNetwork DeserializeLength(global::System.IO.Stream stream, int length)
		{
			var instance = new DataINpcFullViewNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		public static DataINpcFullViewNetwork Deserialize(byte[] buffer)
		{
			var instance = new DataINpcFullViewNetwork();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		/// <summary>
		/// Merge variant: only fields present in the buffer overwrite values already held by the
		/// given instance.
		/// </summary>
		public static DataINpcFullViewNetwork Deserialize(byte[] buffer, DataINpcFullViewNetwork instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		/// <summary>
		/// Consumes the stream to its end, so any trailing bytes would be parsed as more fields of
		/// this message. Key bytes follow (field &lt;&lt; 3) | wire type. For example, 42 = 5
		/// &lt;&lt; 3 | 2 marks field 5 as length-delimited, and 48 = 6 &lt;&lt; 3 | 0 marks field
		/// 6 as a varint.
		/// </summary>
		public static DataINpcFullViewNetwork Deserialize(global::System.IO.Stream stream, DataINpcFullViewNetwork instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				switch (keyByte)
				{
					case 8:
						instance.FactionId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						// Field 2 is a length-prefixed string. A later occurrence simply replaces
						// an earlier one.
						instance.OwnerName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
						continue;
					case 24:
						instance.Level = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.SkinId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 42:
						// When Position already exists, the incoming bytes are merged into it
						// rather than allocating a new object.
						if (instance.Position == null)
							instance.Position = Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.Position);
						continue;
					case 48:
						instance.Version = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 56:
						instance.EntityId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 66:
						if (instance.Type == null)
							instance.Type = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
						continue;
					case 74:
						if (instance.WorldMapObjectType == null)
							instance.WorldMapObjectType = Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream, instance.WorldMapObjectType);
						continue;
					default:
						// An unrecognised field is skipped by its wire type. A decoded field
						// number of 0 is not a valid protobuf field and aborts parsing.
						var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldId = key.Field;
						if (fieldId == 0)
							throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			return instance;
		}
		public static DataINpcFullViewNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, DataINpcFullViewNetwork instance)
		{
			// Reads the varint size prefix first, then parses exactly that many bytes as the
			// message body.
			long length = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			return DeserializeLength(stream, (int)length, instance);
		}
		public static DataINpcFullViewNetwork DeserializeLength(global::System.IO.Stream stream, int length, DataINpcFullViewNetwork instance)
		{
			// The end offset is absolute, so the stream must report Position, and length must not
			// reach past the bytes the caller means to hand over.
			long endPosition = stream.Position + length;
			while (true)
			{
				if (stream.Position >= endPosition)
				{
					// Overshooting the end means a field inside ran past the declared length, so
					// parsing stops with an exception instead of returning partial data.
					if (stream.Position == endPosition)
						break;
					else
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				// Running out of input before the declared end is treated as truncation.
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						// The 64-bit varint is cut to its low 32 bits, which lets negative ints
						// written through the (ulong) cast come back unchanged.
						instance.FactionId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						instance.OwnerName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
						continue;
					case 24:
						instance.Level = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.SkinId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 42:
						if (instance.Position == null)
							instance.Position = Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.Position);
						continue;
					case 48:
						instance.Version = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 56:
						instance.EntityId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 66:
						if (instance.Type == null)
							instance.Type = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
						continue;
					case 74:
						if (instance.WorldMapObjectType == null)
							instance.WorldMapObjectType = Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream, instance.WorldMapObjectType);
						continue;
					default:
						var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldId = key.Field;
						if (fieldId == 0)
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
		public static void Serialize(global::System.IO.Stream stream, DataINpcFullViewNetwork instance)
		{
			// The scratch stream is taken once and reused for Position, Type and
			// WorldMapObjectType, each time cleared before use.
			var msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			// Integer fields such as FactionId are written unconditionally, so a zero value still
			// costs a key byte and a one-byte varint.
			stream.WriteByte(8);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.FactionId);
			if (instance.OwnerName != null)
			{
				stream.WriteByte(18);
				// The string is UTF-8 encoded and written with its byte length as prefix. A null
				// OwnerName is omitted, so a reader leaves its own value unchanged.
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.OwnerName));
			}
			stream.WriteByte(24);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Level);
			stream.WriteByte(32);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.SkinId);
			if (instance.Position != null)
			{
				stream.WriteByte(42);
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.Serialize(msField, instance.Position);
				uint field_length = (uint)msField.Length;
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, field_length);
				// Writes only the measured bytes, because GetBuffer returns the whole underlying
				// array, which may be longer.
				stream.Write(msField.GetBuffer(), 0, (int)field_length);
			}
			stream.WriteByte(48);
			// A negative Version or EntityId becomes a sign-extended ulong and takes ten varint
			// bytes on the wire.
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Version);
			stream.WriteByte(56);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.EntityId);
			if (instance.Type != null)
			{
				stream.WriteByte(66);
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.Serialize(msField, instance.Type);
				uint field_length = (uint)msField.Length;
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, field_length);
				stream.Write(msField.GetBuffer(), 0, (int)field_length);
			}
			if (instance.WorldMapObjectType != null)
			{
				stream.WriteByte(74);
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.Serialize(msField, instance.WorldMapObjectType);
				uint field_length = (uint)msField.Length;
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, field_length);
				stream.Write(msField.GetBuffer(), 0, (int)field_length);
			}
			// Returns the scratch stream to the shared stack so nested and later Serialize calls
			// can pop it again.
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
		}
		public static byte[] SerializeToBytes(DataINpcFullViewNetwork instance)
		{
			using (var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		public static void SerializeLengthDelimited(global::System.IO.Stream stream, DataINpcFullViewNetwork instance)
		{
			// The body is built in full first, because its byte count is needed for the prefix
			// written before it.
			byte[] buffer = SerializeToBytes(instance);
			uint length = (uint)buffer.Length;
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
}
