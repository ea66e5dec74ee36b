/*
 * Converts a response message between the protocol buffer wire format and an object with a status
 * code and a list of entity updates. The Deserialize overloads lead into three parsing loops,
 * which stop at the end of the stream, after a varint length prefix, or after a byte count the
 * caller gives. Each loop merges into the supplied instance and skips unknown fields. Serialize
 * uses a pooled MemoryStream from ProtocolParser.Stack to measure each nested message before
 * writing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Quest
{
	[global::System.Serializable]
	public class ResponseQuestCollectRewardsNetwork : IProtoBuf
	{
		public ResponseQuestCollectRewardsNetwork()
		{
		}
		
		
		/// <summary>
		/// Field 1, a nested message; it stays null when missing, and Serialize then leaves it out.
		/// </summary>
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
		/// <summary>
		/// Field 2, repeated; parsing only appends, so a reused instance keeps its earlier entries.
		/// </summary>
		public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
		
		/// <summary>
		/// Fills this instance instead of making a new one, so existing entity updates are kept.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return ResponseQuestCollectRewardsNetwork.Deserialize(buffer, this);
		}
		
		public static ResponseQuestCollectRewardsNetwork Deserialize(Stream stream)
		{
			ResponseQuestCollectRewardsNetwork instance = new ResponseQuestCollectRewardsNetwork();
			ResponseQuestCollectRewardsNetwork.Deserialize(stream, instance);
			return instance;
		}

		public static ResponseQuestCollectRewardsNetwork DeserializeLengthDelimited(Stream stream)
		{
			ResponseQuestCollectRewardsNetwork instance = new ResponseQuestCollectRewardsNetwork();
			ResponseQuestCollectRewardsNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static ResponseQuestCollectRewardsNetwork DeserializeLength(Stream stream, int length)
		{
			ResponseQuestCollectRewardsNetwork instance = new ResponseQuestCollectRewardsNetwork();
			ResponseQuestCollectRewardsNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}

		public static	ResponseQuestCollectRewardsNetwork Deserialize(byte[] buffer)
		{
			ResponseQuestCollectRewardsNetwork instance = new ResponseQuestCollectRewardsNetwork();
			using (var ms = new MemoryStream(buffer))
				ResponseQuestCollectRewardsNetwork.Deserialize(ms, instance);
			return instance;
		}
		public static ResponseQuestCollectRewardsNetwork Deserialize(byte[] buffer, ResponseQuestCollectRewardsNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				ResponseQuestCollectRewardsNetwork.Deserialize(ms, instance);
			return instance;
		}
		/// <summary>
		/// Loops until ReadByte returns -1, so the stream must contain this message alone.
		/// </summary>
		public static ResponseQuestCollectRewardsNetwork Deserialize(Stream stream, ResponseQuestCollectRewardsNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while (true)
			{
				// The byte is a one-byte key, (field << 3) | wire type: 10 is field 1 and 18 is
				// field 2, both length-delimited.
				int k = stream.ReadByte();
				if (k == -1)
					break;
				switch (k)
				{
					case 10:
					{
						// A repeated field 1 merges into the status object already present.
						if(instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					}
					case 18:
					{
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					}
				}
				// Unknown fields are decoded by ReadKey and skipped by SkipKey according to their
				// wire type. This keeps the parser aligned with data from newer message layouts.
				var key = ProtocolParser.ReadKey((byte)k, stream);
				// Field number 0 cannot occur in valid input, so the stream is corrupt or
				// misaligned.
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static ResponseQuestCollectRewardsNetwork DeserializeLengthDelimited(Stream stream, ResponseQuestCollectRewardsNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The length prefix plus the current Position gives the end offset, so the stream must
			// support Position.
			long length = (long)ProtocolParser.ReadUInt32(stream);
			length += stream.Position;
			while (stream.Position < length)
			{
				int k = stream.ReadByte();
				// Running out of bytes before the promised length is an error here.
				if (k == -1)
					throw new System.IO.EndOfStreamException();
				switch (k)
				{
					case 10:
					{
						if(instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					}
					case 18:
					{
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					}
				}
				var key = ProtocolParser.ReadKey((byte)k, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			// If a nested read crossed the end offset, Position is past it and the message is
			// rejected.
			if (stream.Position != length)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}

		/// <summary>
		/// The caller supplies the body size directly, so no prefix is read.
		/// </summary>
		public static ResponseQuestCollectRewardsNetwork DeserializeLength(Stream stream, int length, ResponseQuestCollectRewardsNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int k = stream.ReadByte();
				if (k == -1)
					throw new System.IO.EndOfStreamException();
				switch (k)
				{
					case 10:
					{
						if(instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					}
					case 18:
					{
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					}
				}
				var key = ProtocolParser.ReadKey((byte)k, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			if (stream.Position != limit)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}
		
		public byte[] ToBytes()
		{
			return ResponseQuestCollectRewardsNetwork.SerializeToBytes(this);
		}
		
		public static void Serialize(Stream stream, ResponseQuestCollectRewardsNetwork instance)
		{
			// The scratch stream comes from a shared pool and is returned at the end.
			var msField = ProtocolParser.Stack.Pop();
		
			if (instance.StatusCode != null)
			{
				stream.WriteByte(10);
				// Clearing the length drops the previous nested message. Only length bytes of
				// GetBuffer are copied, because the backing array may be larger.
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				// The nested message's size has to be written before its bytes, hence the scratch
				// stream.
				uint length = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, length);
				stream.Write(msField.GetBuffer(), 0, (int)length);
			}
			if (instance.EntityUpdates != null)
			{
				foreach (var i in instance.EntityUpdates)
				{
					stream.WriteByte(18);
					msField.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, i);
					uint length = (uint)msField.Length;
					ProtocolParser.WriteUInt32(stream, length);
					stream.Write(msField.GetBuffer(), 0, (int)length);
				}
			}

			ProtocolParser.Stack.Push(msField);
		}
		
		public static byte[] SerializeToBytes(ResponseQuestCollectRewardsNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				ResponseQuestCollectRewardsNetwork.Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, ResponseQuestCollectRewardsNetwork instance)
		{
			// Serializing to an array first gives the length needed for the varint prefix that
			// DeserializeLengthDelimited expects.
			byte[] buffer = ResponseQuestCollectRewardsNetwork.SerializeToBytes(instance);
			uint length = (uint)buffer.Length;
			ProtocolParser.WriteUInt32(stream, length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
	
}
