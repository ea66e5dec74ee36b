/*
 * Encodes and decodes a player record in protocol buffer wire format with the SilentOrbit
 * ProtocolParser helpers. The record has fields 1 to 15: twelve scalar ints, one string, a
 * repeated nested DataIntegerTupleNetwork field (7) and a repeated int field (13). Three static
 * readers share one key-byte switch and differ only in where they stop: at end of stream, at a
 * varint length prefix, or at a caller-given length. Serialize writes every scalar
 * unconditionally, even when it is zero, and omits a null Name or a null list. It stages each
 * nested tuple in a MemoryStream borrowed from ProtocolParser.Stack to learn its size. ToObject
 * and ToBytes are instance shortcuts to the byte-array methods.
 */
using System.IO;
using System;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Protocol.Data.Player
{

	/// <summary>
	/// Scalars start at 0 and Name and both lists start at null. A field missing from decoded input
	/// leaves its property at whatever value it held before.
	/// </summary>
	[Serializable]
	public class DataIPlayerCommonViewNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
	{


		public DataIPlayerCommonViewNetwork()
		{
		}
		/// <summary>
		/// Field 1 uses key byte 8 and is written even when it is 0.
		/// </summary>
		public int PlayerId{ get; set; }

		/// <summary>
		/// Field 2 is a UTF-8 string under key byte 18. A null Name is omitted on write and stays
		/// null on read, while an empty string is written with length 0.
		/// </summary>
		public string Name{ get; set; }

		public int Level{ get; set; }

		public int FactionId{ get; set; }

		public int FactionChangeCooldown{ get; set; }

		public int AllianceId{ get; set; }

		/// <summary>
		/// Field 7 is a repeated nested message under key byte 58, and each element is its own
		/// length-delimited entry.
		/// </summary>
		public global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork> AreaIds{ get; set; }

		public int HonorLevelId{ get; set; }

		public int TaxCollectionDeltaTime{ get; set; }

		public int FearLevelId{ get; set; }

		public int VipLevelId{ get; set; }

		public int VipDuration{ get; set; }

		/// <summary>
		/// Field 13 is a repeated int written unpacked, with one key byte 104 per element.
		/// </summary>
		public global::System.Collections.Generic.List<int> FinishedResearchLevelIds{ get; set; }

		public int ActiveResearchLevelXmlId{ get; set; }

		public int ActiveResearchEndTimeInSeconds{ get; set; }

		/// <summary>
		/// Decodes into this same object: scalars present in the buffer overwrite the old values,
		/// and lists grow.
		/// </summary>
		public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}
		/// <summary>
		/// Reads keys until the stream ends, so the stream must hold exactly one message.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataIPlayerCommonViewNetwork Deserialize(global::System.IO.Stream stream)
		{
			Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataIPlayerCommonViewNetwork instance = new Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataIPlayerCommonViewNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		/// <summary>
		/// Expects the varint byte-count prefix that SerializeLengthDelimited writes.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataIPlayerCommonViewNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataIPlayerCommonViewNetwork instance = new Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataIPlayerCommonViewNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		public static Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataIPlayerCommonViewNetwork DeserializeLength(global::System.IO.Stream stream, int length)
		{
			Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataIPlayerCommonViewNetwork instance = new Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataIPlayerCommonViewNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		public static Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataIPlayerCommonViewNetwork Deserialize(byte[] buffer)
		{
			Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataIPlayerCommonViewNetwork instance = new Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataIPlayerCommonViewNetwork();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		/// <summary>
		/// Lets a caller reuse an instance, but any list it already holds is appended to, not
		/// replaced.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataIPlayerCommonViewNetwork Deserialize(byte[] buffer, Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataIPlayerCommonViewNetwork instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataIPlayerCommonViewNetwork Deserialize(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataIPlayerCommonViewNetwork instance)
		{
			// Lists are created only when null, which is why reading into an existing instance
			// appends to them.
			if(instance.AreaIds == null)
				instance.AreaIds = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork>();
			if(instance.FinishedResearchLevelIds == null)
				instance.FinishedResearchLevelIds = new global::System.Collections.Generic.List<int>();
			// The loop exits only when ReadByte returns -1 at a key boundary.
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				// All fifteen fields fit in a one-byte key ((field << 3) | wire type), so 120 is
				// field 15 varint. A field of 16 or above needs a two-byte key and would land in
				// default.
				switch (keyByte)
				{
					case 8:
						// If a scalar field appears more than once, the last value wins. This
						// holds for every scalar case below.
						instance.PlayerId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						// ReadString takes a varint byte length followed by that many UTF-8 bytes.
						instance.Name = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
						continue;
					case 24:
						instance.Level = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.FactionId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 40:
						instance.FactionChangeCooldown = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 48:
						instance.AllianceId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 58:
						// Each occurrence adds one new tuple, and the nested reader consumes that
						// tuple's own length prefix.
						instance.AreaIds.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 64:
						instance.HonorLevelId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 72:
						instance.TaxCollectionDeltaTime = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 80:
						instance.FearLevelId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 88:
						instance.VipLevelId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 96:
						instance.VipDuration = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 104:
						// Values are appended in stream order, so duplicates are kept.
						instance.FinishedResearchLevelIds.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
						continue;
					case 112:
						instance.ActiveResearchLevelXmlId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 120:
						instance.ActiveResearchEndTimeInSeconds = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;

					// Any byte not matched above, such as the first byte of a multi-byte key, goes
					// to ReadKey to read the complete key.
					default:
						Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						switch (key.Field)
						{
							case 0:
								// Field number 0 is invalid in protocol buffers, so reaching it
								// means the input is misaligned or corrupt.
								throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
							default:
								// Unknown fields are skipped by wire type, so extra fields do not
								// stop decoding.
								global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
								break;
						}
						break;
				}
			}

			return instance;
		}
		public static Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataIPlayerCommonViewNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataIPlayerCommonViewNetwork instance)
		{
			if(instance.AreaIds == null)
				instance.AreaIds = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork>();
			if(instance.FinishedResearchLevelIds == null)
				instance.FinishedResearchLevelIds = new global::System.Collections.Generic.List<int>();
			// The prefix is read first so that limit counts from the byte after it. For example, a
			// prefix of 200 is the two bytes C8 01, so reading it at offset 0 gives limit 202.
			long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.PlayerId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						instance.Name = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
						continue;
					case 24:
						instance.Level = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.FactionId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 40:
						instance.FactionChangeCooldown = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 48:
						instance.AllianceId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 58:
						instance.AreaIds.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 64:
						instance.HonorLevelId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 72:
						instance.TaxCollectionDeltaTime = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 80:
						instance.FearLevelId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 88:
						instance.VipLevelId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 96:
						instance.VipDuration = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 104:
						instance.FinishedResearchLevelIds.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
						continue;
					case 112:
						instance.ActiveResearchLevelXmlId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 120:
						instance.ActiveResearchEndTimeInSeconds = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;

					default:
						Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						switch (key.Field)
						{
							case 0:
								throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
							default:
								global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
								break;
						}
						break;
				}
			}

			// Position is past limit when the last field overran the declared length.
			if (stream.Position != limit)
				throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
			return instance;
		}
		public static Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataIPlayerCommonViewNetwork DeserializeLength(global::System.IO.Stream stream, int length, Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataIPlayerCommonViewNetwork instance)
		{
			if(instance.AreaIds == null)
				instance.AreaIds = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork>();
			if(instance.FinishedResearchLevelIds == null)
				instance.FinishedResearchLevelIds = new global::System.Collections.Generic.List<int>();
			// The caller supplies the byte count, so no prefix is read.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.PlayerId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						instance.Name = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
						continue;
					case 24:
						instance.Level = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.FactionId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 40:
						instance.FactionChangeCooldown = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 48:
						instance.AllianceId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 58:
						instance.AreaIds.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 64:
						instance.HonorLevelId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 72:
						instance.TaxCollectionDeltaTime = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 80:
						instance.FearLevelId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 88:
						instance.VipLevelId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 96:
						instance.VipDuration = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 104:
						instance.FinishedResearchLevelIds.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
						continue;
					case 112:
						instance.ActiveResearchLevelXmlId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 120:
						instance.ActiveResearchEndTimeInSeconds = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;

					default:
						Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						switch (key.Field)
						{
							case 0:
								throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
							default:
								global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
								break;
						}
						break;
				}
			}

			if (stream.Position != limit)
				throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
			return instance;
		}
		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}
		public static void Serialize(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataIPlayerCommonViewNetwork instance)
		{
			// Borrows a shared scratch stream, used only for the nested AreaIds tuples and
			// returned at the end.
			var msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			// Because scalars are written even when they are 0, a zero PlayerId still costs two
			// bytes (08 00).
			stream.WriteByte(8);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.PlayerId);
			if(instance.Name != null)
			{
				stream.WriteByte(18);
				// The prefix counts UTF-8 bytes, not chars, so a name made of one two-byte
				// character has length 2.
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.Name));
			}
			stream.WriteByte(24);
			// Each int is cast to ulong, so a negative value such as -1 becomes a ten-byte varint.
			// The readers' ReadUInt64 and int cast turn it back into -1.
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Level);
			stream.WriteByte(32);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.FactionId);
			stream.WriteByte(40);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.FactionChangeCooldown);
			stream.WriteByte(48);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AllianceId);
			// A null list writes nothing, and both null and empty lists decode as empty.
			if(instance.AreaIds != null)
			{
				foreach(var i in instance.AreaIds)
				{
				stream.WriteByte(58);
				// The scratch stream is cleared per tuple so that its Length equals that tuple's
				// size. The size is written as a varint, then only that many bytes of GetBuffer,
				// whose array can be longer.
				msField.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.Serialize(msField, i);
					uint size = (uint)msField.Length;
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, size);
					stream.Write(msField.GetBuffer(), 0, (int)size);
				}
			}
			stream.WriteByte(64);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.HonorLevelId);
			stream.WriteByte(72);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.TaxCollectionDeltaTime);
			stream.WriteByte(80);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.FearLevelId);
			stream.WriteByte(88);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.VipLevelId);
			stream.WriteByte(96);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.VipDuration);
			// Each element is written with its own key byte 104, in list order.
			if(instance.FinishedResearchLevelIds != null)
			{
				foreach(var i in instance.FinishedResearchLevelIds)
				{
					stream.WriteByte(104);
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)i);
				}
			}
			// Fields 14 and 15 come last, matching the numeric order the readers accept in any
			// order anyway.
			stream.WriteByte(112);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ActiveResearchLevelXmlId);
			stream.WriteByte(120);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ActiveResearchEndTimeInSeconds);

			// Returns the scratch stream for reuse by later Serialize calls.
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
		}
		/// <summary>
		/// ToArray copies exactly the written bytes out of the growable MemoryStream.
		/// </summary>
		public static byte[] SerializeToBytes(Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataIPlayerCommonViewNetwork instance)
		{
			using (var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		/// <summary>
		/// The body is serialized to an array first because the varint length prefix must precede
		/// it.
		/// </summary>
		public static void SerializeLengthDelimited(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataIPlayerCommonViewNetwork instance)
		{
			var data = SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}

}
