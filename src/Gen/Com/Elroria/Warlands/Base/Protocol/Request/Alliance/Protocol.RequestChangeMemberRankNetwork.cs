/*
 * Encodes and decodes, in protocol buffer wire format, a request that carries an alliance rank and
 * a member id. Field 1 is the rank, stored as a nested message with a length prefix. Field 2 is
 * the id, stored as a varint. Every read overload creates or fills an instance and then runs one
 * of three loops, which differ only in where they stop: at the end of the stream, at a varint
 * length prefix read first, or at a length the caller gives. Every write path goes through
 * Serialize.
 */
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance
{
	[System.Serializable]
	public class RequestChangeMemberRankNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		/// <summary>
		/// Default constructor for protobuf.
		/// </summary>
		public RequestChangeMemberRankNetwork()
		{
		}
		/// <summary>
		/// NewRank
		/// </summary>
		public Gen.Com.Elroria.Warlands.Base.Entity.Impl.DataAllianceRankNetwork NewRank { get; set; }

		/// <summary>
		/// MemberId
		/// </summary>
		public int MemberId { get; set; }

		/// <summary>
		/// Get protobuf object from subclass of IProtoBuf.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			// Reads into this object instead of a new one, so a rank it already holds is filled in
			// place rather than replaced.
			return RequestChangeMemberRankNetwork.Deserialize(buffer, this);
		}
		
		#region Static serialization methods
		
		/// <summary>
		/// Treats everything up to the end of the stream as a single message, so no other data may
		/// follow it in the stream.
		/// </summary>
		public static RequestChangeMemberRankNetwork Deserialize(Stream stream)
		{
			RequestChangeMemberRankNetwork instance = new RequestChangeMemberRankNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static RequestChangeMemberRankNetwork DeserializeLengthDelimited(Stream stream)
		{
			RequestChangeMemberRankNetwork instance = new RequestChangeMemberRankNetwork();
			RequestChangeMemberRankNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static RequestChangeMemberRankNetwork DeserializeLength(Stream stream, int length)
		{
			RequestChangeMemberRankNetwork instance = new RequestChangeMemberRankNetwork();
			RequestChangeMemberRankNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static RequestChangeMemberRankNetwork Deserialize(byte[] buffer)
		{
			RequestChangeMemberRankNetwork instance = new RequestChangeMemberRankNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static RequestChangeMemberRankNetwork Deserialize(byte[] buffer, RequestChangeMemberRankNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static RequestChangeMemberRankNetwork Deserialize(Stream stream, RequestChangeMemberRankNetwork instance)
		{
			while (true)
			{
				// In this overload a -1 from ReadByte is the normal end of the message, not an
				// error.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;

				switch (keyByte)
				{
					// Key 10 means field 1 with wire type 2 (length-prefixed), which is how
					// Serialize writes NewRank.
					case 10:
						// When a rank object already exists, the nested bytes are read into it
						// instead of into a new object.
						if(instance.NewRank == null)
							instance.NewRank = Gen.Com.Elroria.Warlands.Base.Entity.Impl.DataAllianceRankNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Entity.Impl.DataAllianceRankNetwork.DeserializeLengthDelimited(stream, instance.NewRank);
						continue;
					case 16:
						// The varint is read as 64 bits and cut to int. A negative id, which
						// Serialize writes as a ten-byte varint, comes back unchanged: -1 is
						// written as 0xFFFFFFFFFFFFFFFF and read back as -1.
						instance.MemberId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						// Any other byte begins a key that may take several bytes. Fields with
						// unknown numbers are skipped, so input that carries extra fields still
						// parses.
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						// Field number 0 is never valid, so it means the stream is corrupt or out
						// of step.
						if (field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			return instance;
		}
		
		public static RequestChangeMemberRankNetwork DeserializeLengthDelimited(Stream stream, RequestChangeMemberRankNetwork instance)
		{
			// The prefix gives the body length, and adding the current position turns it into an
			// end offset. For example, a prefix of 5 that ends at position 1 gives a limit of 6.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				// Landing exactly on the limit ends the message normally. Going past it means the
				// prefix and the body disagree, so the read fails. This check reads
				// stream.Position, so the stream must be able to report its position.
				if (stream.Position >= limit)
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				int keyByte = stream.ReadByte();
				// Inside a declared length, running out of bytes is an error, not a normal end.
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();

				switch (keyByte)
				{
					case 10:
						if(instance.NewRank == null)
							instance.NewRank = Gen.Com.Elroria.Warlands.Base.Entity.Impl.DataAllianceRankNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Entity.Impl.DataAllianceRankNetwork.DeserializeLengthDelimited(stream, instance.NewRank);
						continue;
					case 16:
						instance.MemberId = (int)ProtocolParser.ReadUInt64(stream);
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

		public static RequestChangeMemberRankNetwork DeserializeLength(Stream stream, int length, RequestChangeMemberRankNetwork instance)
		{
			// Runs the same loop as the length-delimited overload, but the byte count comes from
			// the caller instead of from a prefix.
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
					case 10:
						if(instance.NewRank == null)
							instance.NewRank = Gen.Com.Elroria.Warlands.Base.Entity.Impl.DataAllianceRankNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Entity.Impl.DataAllianceRankNetwork.DeserializeLengthDelimited(stream, instance.NewRank);
						continue;
					case 16:
						instance.MemberId = (int)ProtocolParser.ReadUInt64(stream);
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
			return RequestChangeMemberRankNetwork.SerializeToBytes(this);
		}
		
		public static void Serialize(Stream stream, RequestChangeMemberRankNetwork instance)
		{
			// A scratch stream taken from ProtocolParser.Stack holds the nested rank, because its
			// length has to be written before its bytes.
			var msField = ProtocolParser.Stack.Pop();
			
			if(instance.NewRank != null)
			{
				stream.WriteByte(10);
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Entity.Impl.DataAllianceRankNetwork.Serialize(msField, instance.NewRank);
				// GetBuffer can be longer than the data written, so only msFieldLength bytes are
				// copied after the prefix.
				uint msFieldLength = (uint)msField.Length; ProtocolParser.WriteUInt32(stream, msFieldLength);
				stream.Write(msField.GetBuffer(), 0, (int)msFieldLength);
			}
			// MemberId is written even when it is 0. With no rank and an id of 5, the whole
			// message is the two bytes 16, 5.
			stream.WriteByte(16);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.MemberId);

			ProtocolParser.Stack.Push(msField);

		}
		
		public static byte[] SerializeToBytes(RequestChangeMemberRankNetwork instance)
		{
			using(var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(Stream stream, RequestChangeMemberRankNetwork instance)
		{
			// The body is serialized first so its length is known for the varint prefix that
			// DeserializeLengthDelimited reads back.
			byte[] data = RequestChangeMemberRankNetwork.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
		#endregion
		
	}
	
}
