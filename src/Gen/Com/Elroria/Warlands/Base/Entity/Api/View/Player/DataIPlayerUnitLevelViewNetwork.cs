/*
 * Converts a player's unit-level record to and from protocol buffer wire format using the
 * SilentOrbit ProtocolParser helpers. The record has two repeated int fields (1 and 2) and two
 * nested DataUnitLevelUpgradeNetwork messages (3 and 4). Three static readers share one key-byte
 * switch and differ only in where they stop: at the end of the stream, at a varint length prefix,
 * or at a length the caller gives. Serialize writes the fields in number order. It stages each
 * nested message in a MemoryStream borrowed from ProtocolParser.Stack so it can learn the
 * message's size before writing it. ToObject and ToBytes are instance shortcuts to the byte-array
 * methods.
 */
using System.IO;
using System;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Player
{

	/// <summary>
	/// Every property is public and settable, and the constructor sets nothing, so both lists and
	/// both nested messages start as null until a reader fills them or the caller assigns them.
	/// </summary>
	[Serializable]
	public class DataIPlayerUnitLevelViewNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
	{


		public DataIPlayerUnitLevelViewNetwork()
		{
		}

		/// <summary>
		/// Field 1 is written unpacked: each element gets its own key byte 8 and a varint, so [3,
		/// 5] encodes as 08 03 08 05.
		/// </summary>
		public global::System.Collections.Generic.List<int> SoldierLevels{ get; set; }

		/// <summary>
		/// Field 2 is repeated and unpacked like SoldierLevels, under key byte 16.
		/// </summary>
		public global::System.Collections.Generic.List<int> ToolLevels{ get; set; }

		/// <summary>
		/// Field 3 is a nested message written length-delimited under key byte 26, and it stays
		/// null when the input lacks it.
		/// </summary>
		public Gen.Com.Elroria.Warlands.Protocol.Data.Military.Upgrade.DataUnitLevelUpgradeNetwork SoldierLevelUpgradeSlot{ get; set; }

		/// <summary>
		/// Field 4 is encoded like SoldierLevelUpgradeSlot, under key byte 34.
		/// </summary>
		public Gen.Com.Elroria.Warlands.Protocol.Data.Military.Upgrade.DataUnitLevelUpgradeNetwork ToolLevelUpgradeSlot{ get; set; }

		/// <summary>
		/// Decodes into this same object and returns it, so lists it already holds grow and do not
		/// reset.
		/// </summary>
		public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}
		/// <summary>
		/// Reads keys until ReadByte reports end of stream, so the stream must hold exactly one
		/// message with nothing after it.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Player.DataIPlayerUnitLevelViewNetwork Deserialize(global::System.IO.Stream stream)
		{
			Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Player.DataIPlayerUnitLevelViewNetwork instance = new Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Player.DataIPlayerUnitLevelViewNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		/// <summary>
		/// Expects the varint byte-count prefix that SerializeLengthDelimited writes ahead of the
		/// body.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Player.DataIPlayerUnitLevelViewNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Player.DataIPlayerUnitLevelViewNetwork instance = new Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Player.DataIPlayerUnitLevelViewNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		public static Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Player.DataIPlayerUnitLevelViewNetwork DeserializeLength(global::System.IO.Stream stream, int length)
		{
			Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Player.DataIPlayerUnitLevelViewNetwork instance = new Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Player.DataIPlayerUnitLevelViewNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		public static Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Player.DataIPlayerUnitLevelViewNetwork Deserialize(byte[] buffer)
		{
			Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Player.DataIPlayerUnitLevelViewNetwork instance = new Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Player.DataIPlayerUnitLevelViewNetwork();
			// The whole buffer is treated as one message, and the MemoryStream is disposed after
			// reading.
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Player.DataIPlayerUnitLevelViewNetwork Deserialize(byte[] buffer, Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Player.DataIPlayerUnitLevelViewNetwork instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Player.DataIPlayerUnitLevelViewNetwork Deserialize(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Player.DataIPlayerUnitLevelViewNetwork instance)
		{
			// Lists are created only when null, so decoding into an existing instance appends to
			// its lists instead of clearing them.
			if(instance.SoldierLevels == null)
				instance.SoldierLevels = new global::System.Collections.Generic.List<int>();
			if(instance.ToolLevels == null)
				instance.ToolLevels = new global::System.Collections.Generic.List<int>();
			// End of data right before a key is the normal exit here, unlike the bounded readers,
			// which throw.
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				// A key byte is (field number << 3) | wire type, so 8 is field 1 varint, 16 is
				// field 2 varint, 26 is field 3 length-delimited and 34 is field 4
				// length-delimited.
				switch (keyByte)
				{
					case 8:
						// The varint is read as 64 bits and then truncated to int, so a -1 written
						// as the ten-byte varint of (ulong)-1 reads back as -1.
						instance.SoldierLevels.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
						continue;
					case 16:
						instance.ToolLevels.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
						continue;
					case 26:
						// A second occurrence of field 3 merges into the existing nested object
						// rather than replacing it.
						if(instance.SoldierLevelUpgradeSlot == null)
							instance.SoldierLevelUpgradeSlot = Gen.Com.Elroria.Warlands.Protocol.Data.Military.Upgrade.DataUnitLevelUpgradeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.Military.Upgrade.DataUnitLevelUpgradeNetwork.DeserializeLengthDelimited(stream, instance.SoldierLevelUpgradeSlot);
						continue;
					case 34:
						if(instance.ToolLevelUpgradeSlot == null)
							instance.ToolLevelUpgradeSlot = Gen.Com.Elroria.Warlands.Protocol.Data.Military.Upgrade.DataUnitLevelUpgradeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.Military.Upgrade.DataUnitLevelUpgradeNetwork.DeserializeLengthDelimited(stream, instance.ToolLevelUpgradeSlot);
						continue;

					// Any other byte, including the first byte of a multi-byte key, goes to
					// ReadKey, which reads the rest of the key from the stream.
					default:
						Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						switch (key.Field)
						{
							case 0:
								// Field number 0 is not valid in protocol buffers, so it means the
								// reader is misaligned or the input is corrupt.
								throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
							default:
								// Unrecognised fields are skipped according to their wire type, so
								// extra data does not stop decoding.
								global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
								break;
						}
						break;
				}
			}

			return instance;
		}
		public static Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Player.DataIPlayerUnitLevelViewNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Player.DataIPlayerUnitLevelViewNetwork instance)
		{
			if(instance.SoldierLevels == null)
				instance.SoldierLevels = new global::System.Collections.Generic.List<int>();
			if(instance.ToolLevels == null)
				instance.ToolLevels = new global::System.Collections.Generic.List<int>();
			// The prefix is read first, so adding Position gives the end offset after the prefix.
			// For example, a one-byte prefix of 4 read at offset 10 leaves Position at 11, so
			// limit is 15. The stream must support Position.
			long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// Running out of data before limit means the prefix claimed more bytes than the
				// stream holds.
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.SoldierLevels.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
						continue;
					case 16:
						instance.ToolLevels.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
						continue;
					case 26:
						if(instance.SoldierLevelUpgradeSlot == null)
							instance.SoldierLevelUpgradeSlot = Gen.Com.Elroria.Warlands.Protocol.Data.Military.Upgrade.DataUnitLevelUpgradeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.Military.Upgrade.DataUnitLevelUpgradeNetwork.DeserializeLengthDelimited(stream, instance.SoldierLevelUpgradeSlot);
						continue;
					case 34:
						if(instance.ToolLevelUpgradeSlot == null)
							instance.ToolLevelUpgradeSlot = Gen.Com.Elroria.Warlands.Protocol.Data.Military.Upgrade.DataUnitLevelUpgradeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.Military.Upgrade.DataUnitLevelUpgradeNetwork.DeserializeLengthDelimited(stream, instance.ToolLevelUpgradeSlot);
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

			// A field that ended past limit leaves Position beyond it, so the read is rejected
			// instead of letting the next message start misaligned.
			if (stream.Position != limit)
				throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
			return instance;
		}
		public static Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Player.DataIPlayerUnitLevelViewNetwork DeserializeLength(global::System.IO.Stream stream, int length, Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Player.DataIPlayerUnitLevelViewNetwork instance)
		{
			if(instance.SoldierLevels == null)
				instance.SoldierLevels = new global::System.Collections.Generic.List<int>();
			if(instance.ToolLevels == null)
				instance.ToolLevels = new global::System.Collections.Generic.List<int>();
			// Works the same way as DeserializeLengthDelimited, but the caller supplies the byte
			// count, so no prefix is read.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.SoldierLevels.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
						continue;
					case 16:
						instance.ToolLevels.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
						continue;
					case 26:
						if(instance.SoldierLevelUpgradeSlot == null)
							instance.SoldierLevelUpgradeSlot = Gen.Com.Elroria.Warlands.Protocol.Data.Military.Upgrade.DataUnitLevelUpgradeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.Military.Upgrade.DataUnitLevelUpgradeNetwork.DeserializeLengthDelimited(stream, instance.SoldierLevelUpgradeSlot);
						continue;
					case 34:
						if(instance.ToolLevelUpgradeSlot == null)
							instance.ToolLevelUpgradeSlot = Gen.Com.Elroria.Warlands.Protocol.Data.Military.Upgrade.DataUnitLevelUpgradeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.Military.Upgrade.DataUnitLevelUpgradeNetwork.DeserializeLengthDelimited(stream, instance.ToolLevelUpgradeSlot);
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
		public static void Serialize(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Player.DataIPlayerUnitLevelViewNetwork instance)
		{
			// Borrows a shared scratch stream for the nested messages and pushes it back at the
			// end of the method.
			var msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			// A null list writes nothing, so null and empty lists encode identically and both
			// decode as empty lists.
			if(instance.SoldierLevels != null)
			{
				foreach(var i in instance.SoldierLevels)
				{
					stream.WriteByte(8);
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)i);
				}
			}
			if(instance.ToolLevels != null)
			{
				foreach(var i in instance.ToolLevels)
				{
					stream.WriteByte(16);
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)i);
				}
			}
			if(instance.SoldierLevelUpgradeSlot != null)
			{
				stream.WriteByte(26);
				// The scratch stream is cleared before each nested message so that its Length is
				// that message's size. The size is written first as a varint, then only that many
				// bytes of GetBuffer, whose array can be longer than the data.
				msField.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.Military.Upgrade.DataUnitLevelUpgradeNetwork.Serialize(msField, instance.SoldierLevelUpgradeSlot);
					uint size = (uint)msField.Length;
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, size);
					stream.Write(msField.GetBuffer(), 0, (int)size);
			}
			if(instance.ToolLevelUpgradeSlot != null)
			{
				stream.WriteByte(34);
				msField.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.Military.Upgrade.DataUnitLevelUpgradeNetwork.Serialize(msField, instance.ToolLevelUpgradeSlot);
					uint size = (uint)msField.Length;
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, size);
					stream.Write(msField.GetBuffer(), 0, (int)size);
			}

			// Returns the scratch stream so later Serialize calls can reuse it.
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
		}
		/// <summary>
		/// Writes into a fresh MemoryStream, and ToArray copies out exactly the bytes written.
		/// </summary>
		public static byte[] SerializeToBytes(Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Player.DataIPlayerUnitLevelViewNetwork instance)
		{
			using (var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		/// <summary>
		/// The body is serialized to an array first because its length must be known before the
		/// varint prefix is written.
		/// </summary>
		public static void SerializeLengthDelimited(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Player.DataIPlayerUnitLevelViewNetwork instance)
		{
			var data = SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}

}
