/*
 * Holds the reply to a hero cave reward collection and converts it to and from the protobuf wire
 * format with the SilentOrbit runtime. Each reader loops over key bytes, stores scalars directly,
 * hands nested messages to their own types' length-delimited readers, and skips fields it does not
 * recognise. The three readers differ only in where they stop: at the end of the stream, at a
 * varint length prefix, or at a length the caller gives. Writing runs the other way, buffering
 * each nested message in a pooled scratch stream so its byte count can be written before its
 * bytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Cave
{
	[Serializable]
	public class ResponseCollectHeroCaveRewardsNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		/// <summary>
		/// Field 1; null means absent, and Serialize then writes nothing for it.
		/// </summary>
		public  Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
		/// <summary>
		/// Field 2, repeated; readers append to this list, so reading into an instance that already
		/// has entries keeps the old ones and adds the new ones after them.
		/// </summary>
		public  List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
		/// <summary>
		/// HeroId, HeroCaveVisitCount and HeroCaveLevel are fields 3, 4 and 5, carried as varints
		/// and written on every Serialize call, even when zero.
		/// </summary>
		public  int HeroId { get; set; }
		public  int HeroCaveVisitCount { get; set; }
		public  int HeroCaveLevel { get; set; }
		/// <summary>
		/// Field 6, repeated and appended to in the same way as EntityUpdates.
		/// </summary>
		public  List<Gen.Com.Elroria.Warlands.Base.Protocol.Reward.DataIRewardViewNetwork> RewardViews { get; set; }
		/// <summary>
		/// Decodes into this object rather than a new one, so an existing StatusCode is merged and
		/// existing list entries are kept.
		/// </summary>
		public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}

		/// <summary>
		/// Reads a top-level message whose body runs to the end of the stream.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Cave.ResponseCollectHeroCaveRewardsNetwork Deserialize(Stream stream)
		{
			var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Cave.ResponseCollectHeroCaveRewardsNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		/// <summary>
		/// Expects a varint byte count in front of the message body, the form used when a message
		/// is nested or several share one stream.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Cave.ResponseCollectHeroCaveRewardsNetwork DeserializeLengthDelimited(Stream stream)
		{
			var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Cave.ResponseCollectHeroCaveRewardsNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		/// <summary>
		/// The caller supplies the body length, so no prefix is read from the stream.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Cave.ResponseCollectHeroCaveRewardsNetwork DeserializeLength(Stream stream, int length)
		{
			var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Cave.ResponseCollectHeroCaveRewardsNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Cave.ResponseCollectHeroCaveRewardsNetwork Deserialize(byte[] buffer)
		{
			var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Cave.ResponseCollectHeroCaveRewardsNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Cave.ResponseCollectHeroCaveRewardsNetwork Deserialize(byte[] buffer, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Cave.ResponseCollectHeroCaveRewardsNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		/// <summary>
		/// Top-level reader: it stops only when ReadByte returns -1, so anything after this message
		/// in the stream is read as more fields. Null lists are created first so the repeated cases
		/// can call Add without checks.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Cave.ResponseCollectHeroCaveRewardsNetwork Deserialize(Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Cave.ResponseCollectHeroCaveRewardsNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			if(instance.RewardViews == null)
				instance.RewardViews = new List<Gen.Com.Elroria.Warlands.Base.Protocol.Reward.DataIRewardViewNetwork>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				// Each single-byte key is (field number << 3) | wire type. For example, 10, 18 and
				// 50 are fields 1, 2 and 6 with wire type 2 (length-delimited), and 24, 32 and 40
				// are fields 3, 4 and 5 with wire type 0 (varint).
				switch (keyByte)
				{
					case 10:
						// A second occurrence of field 1 is merged into the status already read
						// instead of replacing it.
						if (instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 24:
						// The varint is read as 64 bits and cast to int. A negative id written as
						// (ulong)-1 arrives as 0xFFFFFFFFFFFFFFFF, and the cast keeps the low 32
						// bits, which gives -1 again.
						instance.HeroId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.HeroCaveVisitCount = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 40:
						instance.HeroCaveLevel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 50:
						instance.RewardViews.Add(Gen.Com.Elroria.Warlands.Base.Protocol.Reward.DataIRewardViewNetwork.DeserializeLengthDelimited(stream));
						continue;
				}
				// A key not matched above, including a multi-byte key for a field number of 16 or
				// more, is decoded in full. Field 0 cannot occur in valid protobuf and signals a
				// corrupt stream. Any other unknown field is skipped according to its wire type.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				uint field = key.Field;
				if (field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Cave.ResponseCollectHeroCaveRewardsNetwork DeserializeLengthDelimited(Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Cave.ResponseCollectHeroCaveRewardsNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			if(instance.RewardViews == null)
				instance.RewardViews = new List<Gen.Com.Elroria.Warlands.Base.Protocol.Reward.DataIRewardViewNetwork>();
			// The prefix counts the body bytes after itself. For example, a one-byte prefix of 7
			// read at position 3 leaves position 4, so the limit is 11.
			long length = (long)ProtocolParser.ReadUInt32(stream);
			long limit = stream.Position + length;
			while (true)
			{
				// Landing exactly on the limit ends the message. Being past it means a nested
				// reader consumed bytes beyond this message's boundary.
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				// Unlike the top-level reader, reaching the end of data before the limit is a
				// truncated message and throws.
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 10:
						if (instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 24:
						instance.HeroId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.HeroCaveVisitCount = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 40:
						instance.HeroCaveLevel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 50:
						instance.RewardViews.Add(Gen.Com.Elroria.Warlands.Base.Protocol.Reward.DataIRewardViewNetwork.DeserializeLengthDelimited(stream));
						continue;
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				uint field = key.Field;
				if (field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Cave.ResponseCollectHeroCaveRewardsNetwork DeserializeLength(Stream stream, int length, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Cave.ResponseCollectHeroCaveRewardsNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			if(instance.RewardViews == null)
				instance.RewardViews = new List<Gen.Com.Elroria.Warlands.Base.Protocol.Reward.DataIRewardViewNetwork>();
			// The limit is counted from the current position, with no prefix read.
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 10:
						if (instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 24:
						instance.HeroId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.HeroCaveVisitCount = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 40:
						instance.HeroCaveLevel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 50:
						instance.RewardViews.Add(Gen.Com.Elroria.Warlands.Base.Protocol.Reward.DataIRewardViewNetwork.DeserializeLengthDelimited(stream));
						continue;
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				uint field = key.Field;
				if (field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}

		public static void Serialize(Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Cave.ResponseCollectHeroCaveRewardsNetwork instance)
		{
			// A single scratch MemoryStream is taken from the parser's shared pool, reused for
			// every nested message in this call, and pushed back at the end.
			var msField = ProtocolParser.Stack.Pop();
			if (instance.StatusCode != null)
			{
			stream.WriteByte(10);
			// The scratch stream still holds the previous nested message, so it is cleared before
			// each use.
			msField.SetLength(0);
			Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
			uint Length = (uint)msField.Length;
			ProtocolParser.WriteUInt32(stream, Length);
			// GetBuffer returns the whole backing array, which can be longer than the data
			// written, so only Length bytes are copied.
			stream.Write(msField.GetBuffer(), 0, (int)Length);
			}
			if (instance.EntityUpdates != null)
			{
				foreach (var i in instance.EntityUpdates)
				{
					stream.WriteByte(18);
					msField.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, i);
					uint Length = (uint)msField.Length;
					ProtocolParser.WriteUInt32(stream, Length);
					stream.Write(msField.GetBuffer(), 0, (int)Length);
				}
			}

			// Casting a negative int to ulong sign-extends it, so a negative value takes the full
			// ten-byte varint. The reader's int cast restores it.
			stream.WriteByte(24);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroId);
			stream.WriteByte(32);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroCaveVisitCount);
			stream.WriteByte(40);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroCaveLevel);
			if (instance.RewardViews != null)
			{
				foreach (var i in instance.RewardViews)
				{
					stream.WriteByte(50);
					msField.SetLength(0);
					Gen.Com.Elroria.Warlands.Base.Protocol.Reward.DataIRewardViewNetwork.Serialize(msField, i);
					uint Length = (uint)msField.Length;
					ProtocolParser.WriteUInt32(stream, Length);
					stream.Write(msField.GetBuffer(), 0, (int)Length);
				}
			}

			ProtocolParser.Stack.Push(msField);
		}

		public static byte[] SerializeToBytes(Gen.Com.Elroria.Warlands.Base.Protocol.Response.Cave.ResponseCollectHeroCaveRewardsNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Serializes into a separate array first, because the length prefix must be known before
		/// the body is written.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Cave.ResponseCollectHeroCaveRewardsNetwork instance)
		{
			var data = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}

}
