/*
 * Carries the six fields of a pre-battle info request: map position, map id, attacking hero id,
 * defending entity id and the defending entity's type. It converts them to and from the protocol
 * buffers wire format through SilentOrbit's ProtocolParser. Every reading path ends in one of
 * three loops that share the same tag switch and differ only in where they stop: end of stream, a
 * varint length prefix, or a length given by the caller. Writing goes through Serialize, which the
 * byte-array and length-prefixed helpers wrap, and which borrows a scratch stream from
 * ProtocolParser.Stack to measure the nested entity type before its length is written.
 */
using SilentOrbit.ProtocolBuffers;
using System;
using System.IO;
namespace Gen.Com.Elroria.Warlands.Protocol.Request.Battle
{
	[Serializable]
	public class RequestGetPreBattleInfoNetwork : IProtoBuf
	{
		public int PosX
		{
			get;
			set;
		}
		public int PosY
		{
			get;
			set;
		}
		public int MapId
		{
			get;
			set;
		}
		public int AttHeroId
		{
			get;
			set;
		}
		public int DefEntityId
		{
			get;
			set;
		}
		public Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork DefEntityType
		{
			get;
			set;
		}
		/// <summary>
		/// Fills this existing object rather than a new one, so properties whose field is absent
		/// from buffer keep their present values.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return RequestGetPreBattleInfoNetwork.Deserialize(buffer, this);
		}
		public static RequestGetPreBattleInfoNetwork Deserialize(Stream stream)
		{
			RequestGetPreBattleInfoNetwork requestGetPreBattleInfoNetwork = new RequestGetPreBattleInfoNetwork();
			RequestGetPreBattleInfoNetwork.Deserialize(stream, requestGetPreBattleInfoNetwork);
			return requestGetPreBattleInfoNetwork;
		}
		public static RequestGetPreBattleInfoNetwork DeserializeLengthDelimited(Stream stream)
		{
			RequestGetPreBattleInfoNetwork requestGetPreBattleInfoNetwork = new RequestGetPreBattleInfoNetwork();
			RequestGetPreBattleInfoNetwork.DeserializeLengthDelimited(stream, requestGetPreBattleInfoNetwork);
			return requestGetPreBattleInfoNetwork;
		}
		public static RequestGetPreBattleInfoNetwork DeserializeLength(Stream stream, int length)
		{
			RequestGetPreBattleInfoNetwork requestGetPreBattleInfoNetwork = new RequestGetPreBattleInfoNetwork();
			RequestGetPreBattleInfoNetwork.DeserializeLength(stream, length, requestGetPreBattleInfoNetwork);
			return requestGetPreBattleInfoNetwork;
		}
		public static RequestGetPreBattleInfoNetwork Deserialize(byte[] buffer)
		{
			RequestGetPreBattleInfoNetwork requestGetPreBattleInfoNetwork = new RequestGetPreBattleInfoNetwork();
			using (MemoryStream memoryStream = new MemoryStream(buffer))
			{
				RequestGetPreBattleInfoNetwork.Deserialize(memoryStream, requestGetPreBattleInfoNetwork);
			}
			return requestGetPreBattleInfoNetwork;
		}
		/// <summary>
		/// The buffer must hold exactly one message with no length prefix, because the wrapped loop
		/// reads until the memory stream runs out.
		/// </summary>
		public static RequestGetPreBattleInfoNetwork Deserialize(byte[] buffer, RequestGetPreBattleInfoNetwork instance)
		{
			using (MemoryStream memoryStream = new MemoryStream(buffer))
			{
				RequestGetPreBattleInfoNetwork.Deserialize(memoryStream, instance);
			}
			return instance;
		}
		/// <summary>
		/// Reads keys until ReadByte returns -1, so everything left in stream is taken as this one
		/// message. Use DeserializeLengthDelimited when more data follows. Each single-byte case is
		/// a protobuf key, the field number shifted left three bits plus the wire type: 8, 16, 24,
		/// 32 and 40 are fields 1 to 5 as varints, and 50 is field 6 (6 &lt;&lt; 3 | 2) as a
		/// length-delimited nested message.
		/// </summary>
		public static RequestGetPreBattleInfoNetwork Deserialize(Stream stream, RequestGetPreBattleInfoNetwork instance)
		{
			while (true)
			{
				int num = stream.ReadByte();
				if (num == -1)
				{
					break;
				}
				switch (num)
				{
				case 8:
					// The varint is read as 64 bits and truncated to int, so a negative value
					// written as a ten-byte varint, e.g. -1 sent as 0xFFFFFFFFFFFFFFFF, comes back
					// as -1.
					instance.PosX = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 16:
					instance.PosY = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 24:
					instance.MapId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 32:
					instance.AttHeroId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 40:
					instance.DefEntityId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 50:
					// A repeated field 6 merges into the existing DefEntityType instead of
					// replacing it, which follows protobuf's merge rule for embedded messages.
					if (instance.DefEntityType == null)
					{
						instance.DefEntityType = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
					}
					else
					{
						Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.DefEntityType);
					}
					continue;
				default:
				{
					// Keys that match none of the single bytes above, such as unknown fields or
					// field numbers too large for one key byte, are decoded in full and their
					// values skipped, so senders with extra fields still parse.
					Key key = ProtocolParser.ReadKey((byte)num, stream);
					uint field = key.Field;
					// Field number 0 is never valid in protobuf; reaching it means the reader is
					// out of step with the data.
					if (field == 0u)
					{
						throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					}
					ProtocolParser.SkipKey(stream, key);
					continue;
				}
				}
			}
			return instance;
		}
		public static RequestGetPreBattleInfoNetwork DeserializeLengthDelimited(Stream stream, RequestGetPreBattleInfoNetwork instance)
		{
			// The varint prefix gives the message length, and adding the current Position turns it
			// into an absolute end offset. For example, a prefix of 12 read with the stream then
			// at 40 gives an end of 52, so the stream must support Position.
			long num = (long)((ulong)ProtocolParser.ReadUInt32(stream));
			num += stream.Position;
			while (true)
			{
				// Stopping exactly on the end offset is success. Landing past it means a value ran
				// over the declared length, and this is reported rather than letting the read eat
				// into the next message.
				if (stream.Position >= num)
				{
					if (stream.Position == num)
					{
						break;
					}
					throw new ProtocolBufferException("Read past max limit");
				}
				else
				{
					int num2 = stream.ReadByte();
					// Inside a declared length, running out of bytes is an error, unlike the
					// unbounded Deserialize loop where it marks the normal end.
					if (num2 == -1)
					{
						throw new EndOfStreamException();
					}
					switch (num2)
					{
					case 8:
						instance.PosX = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.PosY = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.MapId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.AttHeroId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 40:
						instance.DefEntityId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 50:
						if (instance.DefEntityType == null)
						{
							instance.DefEntityType = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
						}
						else
						{
							Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.DefEntityType);
						}
						continue;
					default:
					{
						Key key = ProtocolParser.ReadKey((byte)num2, stream);
						uint field = key.Field;
						if (field == 0u)
						{
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						}
						ProtocolParser.SkipKey(stream, key);
						continue;
					}
					}
				}
			}
			return instance;
		}
		public static RequestGetPreBattleInfoNetwork DeserializeLength(Stream stream, int length, RequestGetPreBattleInfoNetwork instance)
		{
			// Same bounded loop as DeserializeLengthDelimited, but the caller supplies the length,
			// so no prefix is read from stream.
			long num = stream.Position + (long)length;
			while (true)
			{
				if (stream.Position >= num)
				{
					if (stream.Position == num)
					{
						break;
					}
					throw new ProtocolBufferException("Read past max limit");
				}
				else
				{
					int num2 = stream.ReadByte();
					if (num2 == -1)
					{
						throw new EndOfStreamException();
					}
					switch (num2)
					{
					case 8:
						instance.PosX = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.PosY = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.MapId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.AttHeroId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 40:
						instance.DefEntityId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 50:
						if (instance.DefEntityType == null)
						{
							instance.DefEntityType = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
						}
						else
						{
							Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.DefEntityType);
						}
						continue;
					default:
					{
						Key key = ProtocolParser.ReadKey((byte)num2, stream);
						uint field = key.Field;
						if (field == 0u)
						{
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						}
						ProtocolParser.SkipKey(stream, key);
						continue;
					}
					}
				}
			}
			return instance;
		}
		public byte[] ToBytes()
		{
			return RequestGetPreBattleInfoNetwork.SerializeToBytes(this);
		}
		/// <summary>
		/// All five int fields are written even when zero, while DefEntityType is written only when
		/// non-null. For example, PosX 300 becomes key byte 8 followed by the varint 0xAC 0x02.
		/// </summary>
		public static void Serialize(Stream stream, RequestGetPreBattleInfoNetwork instance)
		{
			// Scratch stream shared through ProtocolParser.Stack. It is pushed back at the end so
			// later nested serializations can reuse it.
			MemoryStream memoryStream = ProtocolParser.Stack.Pop();
			stream.WriteByte(8);
			// Casting through long sign-extends, so a negative value takes ten varint bytes, and
			// Deserialize's cast back to int restores it.
			ProtocolParser.WriteUInt64(stream, (ulong)((long)instance.PosX));
			stream.WriteByte(16);
			ProtocolParser.WriteUInt64(stream, (ulong)((long)instance.PosY));
			stream.WriteByte(24);
			ProtocolParser.WriteUInt64(stream, (ulong)((long)instance.MapId));
			stream.WriteByte(32);
			ProtocolParser.WriteUInt64(stream, (ulong)((long)instance.AttHeroId));
			stream.WriteByte(40);
			ProtocolParser.WriteUInt64(stream, (ulong)((long)instance.DefEntityId));
			if (instance.DefEntityType != null)
			{
				stream.WriteByte(50);
				// The nested message is written to the scratch stream first because its byte
				// length must come before it on the wire. SetLength(0) clears whatever an earlier
				// use left behind.
				memoryStream.SetLength(0L);
				Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.Serialize(memoryStream, instance.DefEntityType);
				uint value = (uint)memoryStream.Length;
				ProtocolParser.WriteUInt32(stream, value);
				// GetBuffer can return a backing array larger than the data, so only Length bytes
				// are copied.
				stream.Write(memoryStream.GetBuffer(), 0, (int)memoryStream.Length);
			}
			ProtocolParser.Stack.Push(memoryStream);
		}
		public static byte[] SerializeToBytes(RequestGetPreBattleInfoNetwork instance)
		{
			byte[] result;
			using (MemoryStream memoryStream = new MemoryStream())
			{
				RequestGetPreBattleInfoNetwork.Serialize(memoryStream, instance);
				result = memoryStream.ToArray();
			}
			return result;
		}
		public static void SerializeLengthDelimited(Stream stream, RequestGetPreBattleInfoNetwork instance)
		{
			// The whole message is serialized to an array first so its length is known before the
			// varint prefix is written. DeserializeLengthDelimited reads this layout back.
			byte[] buffer = RequestGetPreBattleInfoNetwork.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
}
