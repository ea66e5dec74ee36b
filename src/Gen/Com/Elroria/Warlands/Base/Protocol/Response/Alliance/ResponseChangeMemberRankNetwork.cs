/*
 * Converts a four-field message between objects and protocol buffer wire bytes: a nested status
 * code (field 1), repeated entity updates (field 2), a nested rank (field 3) and an integer member
 * id (field 4). The public Deserialize overloads either create a fresh instance or fill one passed
 * in. All of them feed into three read loops that differ only in how they find the end of the
 * message: the end of the stream, a varint length prefix, or a length the caller gives. Serialize
 * writes the fields in number order and sizes each nested message in a pooled scratch stream.
 */
#pragma warning disable 1591

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance
{
	[System.Serializable]
	public class ResponseChangeMemberRankNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		/// <summary>
		/// Field 1. It stays null when absent, and Serialize then writes nothing for it.
		/// </summary>
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }

		/// <summary>
		/// Field 2. Every read loop creates this list if it is null. Decoding into an instance that
		/// already holds items appends to them rather than replacing them.
		/// </summary>
		public System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }

		/// <summary>
		/// Field 3. Like StatusCode, a repeated occurrence on the wire is merged into the existing
		/// object instead of replacing it.
		/// </summary>
		public Gen.Com.Elroria.Warlands.Base.Entity.Impl.DataAllianceRankNetwork NewRank { get; set; }

		/// <summary>
		/// Field 4, carried as a varint. Being a value type, it is always written, even when zero.
		/// </summary>
		public int MemberId { get; set; }

		/// <summary>
		/// Decodes buffer into this same object, merging or overwriting field by field, and returns
		/// it.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}

		public static ResponseChangeMemberRankNetwork Deserialize(System.IO.Stream stream)
		{
			var instance=new ResponseChangeMemberRankNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static ResponseChangeMemberRankNetwork DeserializeLengthDelimited(System.IO.Stream stream)
		{
			var instance=new ResponseChangeMemberRankNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static ResponseChangeMemberRankNetwork DeserializeLength(System.IO.Stream stream, int length)
		{
			var instance=new ResponseChangeMemberRankNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static ResponseChangeMemberRankNetwork Deserialize(byte[] buffer)
		{
			var instance=new ResponseChangeMemberRankNetwork();
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static ResponseChangeMemberRankNetwork Deserialize(byte[] buffer, ResponseChangeMemberRankNetwork instance)
		{
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Reads keys until the stream ends, so all remaining bytes count as one message. Each key
		/// byte is (field number &lt;&lt; 3) | wire type: 10, 18 and 26 are fields 1 to 3 with
		/// length-delimited type 2, and 32 is field 4 with varint type 0.
		/// </summary>
		public static ResponseChangeMemberRankNetwork Deserialize(System.IO.Stream stream, ResponseChangeMemberRankNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				switch (keyByte)
				{
					case 10:
						if(instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 26:
						if(instance.NewRank == null)
							instance.NewRank = Gen.Com.Elroria.Warlands.Base.Entity.Impl.DataAllianceRankNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Entity.Impl.DataAllianceRankNetwork.DeserializeLengthDelimited(stream, instance.NewRank);
						continue;
					case 32:
						// The varint is read as 64 bits and then truncated. A negative id, written
						// sign-extended, therefore comes back unchanged: -1 is read as
						// 0xFFFFFFFFFFFFFFFF and casts back to -1.
						instance.MemberId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
				}

				// Any other byte starts a possibly multi-byte key for a field this class does not
				// handle, and that field's data is skipped. Field number 0 is not legal in
				// protocol buffers, so it means the stream is corrupt or misaligned.
				var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}

			return instance;
		}

		public static ResponseChangeMemberRankNetwork DeserializeLengthDelimited(System.IO.Stream stream, ResponseChangeMemberRankNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The prefix gives the body size, which becomes an absolute end position. For example,
			// a prefix of 5 that ends at position 10 puts the end at 15, and the loop runs while
			// Position is below 15.
			long length = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			length += stream.Position;
			while (stream.Position < length)
			{
				int keyByte = stream.ReadByte();
				// Inside a bounded message an early end of stream means truncated input, so unlike
				// the unbounded loop this one throws.
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 10:
						if(instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 26:
						if(instance.NewRank == null)
							instance.NewRank = Gen.Com.Elroria.Warlands.Base.Entity.Impl.DataAllianceRankNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Entity.Impl.DataAllianceRankNetwork.DeserializeLengthDelimited(stream, instance.NewRank);
						continue;
					case 32:
						instance.MemberId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
				}

				var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}

			// A nested field whose bytes cross the computed end leaves Position beyond it, and
			// that case is rejected here.
			if(stream.Position != length)
				throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
			return instance;
		}

		public static ResponseChangeMemberRankNetwork DeserializeLength(System.IO.Stream stream, int length, ResponseChangeMemberRankNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// Here the caller supplies the body length and no prefix is read. Reading Position
			// needs a stream that supports it.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 10:
						if(instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 26:
						if(instance.NewRank == null)
							instance.NewRank = Gen.Com.Elroria.Warlands.Base.Entity.Impl.DataAllianceRankNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Entity.Impl.DataAllianceRankNetwork.DeserializeLengthDelimited(stream, instance.NewRank);
						continue;
					case 32:
						instance.MemberId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
				}

				var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}

			if(stream.Position != limit)
				throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
			return instance;
		}

		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}

		public static void Serialize(System.IO.Stream stream, ResponseChangeMemberRankNetwork instance)
		{
			// Each nested message is first written to this scratch stream to learn its byte count,
			// because the length prefix must come before the body on the wire.
			var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			if(instance.StatusCode != null)
			{
				stream.WriteByte(10);
				// Clears whatever the previous field left, since the same scratch stream is reused
				// for every nested value.
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				uint sizeStatusCode = (uint)msField.Length;
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, sizeStatusCode);
				// GetBuffer exposes the internal array, which can be longer than the content, so
				// only sizeStatusCode bytes are copied.
				stream.Write(msField.GetBuffer(), 0, (int)sizeStatusCode);
			}
			if(instance.EntityUpdates != null)
			{
				// Each item becomes its own entry with key 18 and its own length prefix. An empty
				// list writes nothing.
				foreach(var entityUpdatesItem in instance.EntityUpdates)
				{
					stream.WriteByte(18);
					msField.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, entityUpdatesItem);
					uint sizeEntityUpdates = (uint)msField.Length;
					SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, sizeEntityUpdates);
					stream.Write(msField.GetBuffer(), 0, (int)sizeEntityUpdates);
				}
			}
			if(instance.NewRank != null)
			{
				stream.WriteByte(26);
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Entity.Impl.DataAllianceRankNetwork.Serialize(msField, instance.NewRank);
				uint sizeNewRank = (uint)msField.Length;
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, sizeNewRank);
				stream.Write(msField.GetBuffer(), 0, (int)sizeNewRank);
			}
			// Example: MemberId 300 is written as key 32 followed by the varint bytes 0xAC 0x02.
			// The first byte holds the low seven bits with the continuation bit set, and the
			// second holds the remaining 2.
			stream.WriteByte(32);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.MemberId);
			// Returns the scratch stream to the pool for later Serialize calls.
			SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
		}

		public static byte[] SerializeToBytes(ResponseChangeMemberRankNetwork instance)
		{
			using (var ms = new System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(System.IO.Stream stream, ResponseChangeMemberRankNetwork instance)
		{
			// Serializes into a separate array first so the total size is known for the varint
			// prefix that DeserializeLengthDelimited reads.
			var data = SerializeToBytes(instance);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}
}

#pragma warning restore 1591
