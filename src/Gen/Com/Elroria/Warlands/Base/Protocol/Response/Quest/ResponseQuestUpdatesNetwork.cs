/*
 * Encodes and decodes a protocol-buffer message with an optional status object (field 1) and two
 * repeated embedded-message lists: entity updates (field 2) and quest views (field 3). Decoding
 * has one parsing loop for each stop condition: end of stream, a varint length prefix read from
 * the stream, or a length the caller passes. The remaining Deserialize overloads only supply a new
 * instance or wrap a byte array in a MemoryStream. Serialize writes fields in field-number order,
 * and ToBytes, SerializeToBytes and SerializeLengthDelimited all build on it.
 */
#pragma warning disable 1591

using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Quest
{
	[global::System.Serializable]
	public class ResponseQuestUpdatesNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public ResponseQuestUpdatesNetwork()
		{
		}
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }

		public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }

		public List<Gen.Com.Elroria.Warlands.Protocol.Data.Quest.DataIQuestViewNetwork> QuestUpdates { get; set; }

		/// <summary>
		/// Merges into this object, so both lists keep their existing entries and gain the decoded
		/// ones.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
		
		public static ResponseQuestUpdatesNetwork Deserialize(Stream stream)
		{
			var instance = new ResponseQuestUpdatesNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static ResponseQuestUpdatesNetwork DeserializeLengthDelimited(Stream stream)
		{
			var instance = new ResponseQuestUpdatesNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static ResponseQuestUpdatesNetwork DeserializeLength(Stream stream, int length)
		{
			var instance = new ResponseQuestUpdatesNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		/// <summary>
		/// The whole array is parsed as one message, read until its end.
		/// </summary>
		public static ResponseQuestUpdatesNetwork Deserialize(byte[] buffer)
		{
			var instance = new ResponseQuestUpdatesNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static ResponseQuestUpdatesNetwork Deserialize(byte[] buffer, ResponseQuestUpdatesNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Fields may arrive in any order and may repeat. Each field 2 or 3 occurrence adds one
		/// list element, and a second field 1 is merged into the first status.
		/// </summary>
		public static ResponseQuestUpdatesNetwork Deserialize(Stream stream, ResponseQuestUpdatesNetwork instance)
		{
			// Both lists are made non-null before reading, so the append cases never meet a null
			// list, even when the message holds no entries.
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			if(instance.QuestUpdates == null)
				instance.QuestUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.Quest.DataIQuestViewNetwork>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					break;
				// Field 3 with wire type 2 encodes as (3 << 3) | 2 = 26, the third single-byte key
				// matched here.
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
						instance.QuestUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.Quest.DataIQuestViewNetwork.DeserializeLengthDelimited(stream));
						continue;
				}

				// Keys not handled above are decoded by ReadKey from this first byte onward, and
				// their values are skipped. This includes keys whose varint needs more than one
				// byte, such as field 16 and higher.
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				uint field = key.Field;
				if (field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static ResponseQuestUpdatesNetwork DeserializeLengthDelimited(Stream stream, ResponseQuestUpdatesNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			if(instance.QuestUpdates == null)
				instance.QuestUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.Quest.DataIQuestViewNetwork>();
			// The prefix is read before the limit is computed, so the limit covers only the
			// message body. This relies on the stream supporting Position.
			long length = ProtocolParser.ReadUInt32(stream);
			long limit = stream.Position + length;
			while (true)
			{
				// The check runs before each key, so a body of length 0 returns at once with empty
				// lists and the status left as it was.
				if(stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				// End of stream inside the declared length throws instead of returning a partial
				// message.
				if(keyByte == -1)
					throw new EndOfStreamException();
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
						instance.QuestUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.Quest.DataIQuestViewNetwork.DeserializeLengthDelimited(stream));
						continue;
				}

				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				uint field = key.Field;
				if (field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		/// <summary>
		/// Used when the enclosing reader already knows the body length. The same limit and overrun
		/// checks apply.
		/// </summary>
		public static ResponseQuestUpdatesNetwork DeserializeLength(Stream stream, int length, ResponseQuestUpdatesNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			if(instance.QuestUpdates == null)
				instance.QuestUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.Quest.DataIQuestViewNetwork>();
			long limit = stream.Position + length;
			while (true)
			{
				if(stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					throw new EndOfStreamException();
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
						instance.QuestUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.Quest.DataIQuestViewNetwork.DeserializeLengthDelimited(stream));
						continue;
				}

				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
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



		/// <summary>
		/// Null lists are skipped entirely, so an instance can be serialized with only some
		/// properties set. Each list element gets its own key, not a packed encoding.
		/// </summary>
		public static void Serialize(Stream stream, ResponseQuestUpdatesNetwork instance)
		{
			// Popped once and shared by all three fields. Each nested message is written into it
			// first to learn its size.
			var msField = ProtocolParser.Stack.Pop();
			if(instance.StatusCode != null)
			{
				stream.WriteByte(10);
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				// The size is written as a varint, so 200 bytes becomes the two bytes 0xC8 0x01.
				uint sizeStatusCode = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, sizeStatusCode);
				stream.Write(msField.GetBuffer(), 0, (int)sizeStatusCode);
			}
			if(instance.EntityUpdates != null)
			{
				foreach(var i in instance.EntityUpdates)
				{
					stream.WriteByte(18);
					msField.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, i);
					uint sizeEntityUpdates = (uint)msField.Length;
					ProtocolParser.WriteUInt32(stream, sizeEntityUpdates);
					stream.Write(msField.GetBuffer(), 0, (int)sizeEntityUpdates);
				}
			}
			if(instance.QuestUpdates != null)
			{
				foreach(var i in instance.QuestUpdates)
				{
					// Quest views follow all entity updates, so output is grouped by field number.
					stream.WriteByte(26);
					msField.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.Quest.DataIQuestViewNetwork.Serialize(msField, i);
					uint sizeQuestUpdates = (uint)msField.Length;
					ProtocolParser.WriteUInt32(stream, sizeQuestUpdates);
					stream.Write(msField.GetBuffer(), 0, (int)sizeQuestUpdates);
				}
			}
			// Returning the stream to the pool lets a later Serialize call reuse it.
			ProtocolParser.Stack.Push(msField);
		}

		/// <summary>
		/// ToArray copies only the bytes written, unlike the GetBuffer copy in Serialize.
		/// </summary>
		public static byte[] SerializeToBytes(ResponseQuestUpdatesNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// The body is built as an array first so its varint length can precede it. The result is
		/// the form DeserializeLengthDelimited expects.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, ResponseQuestUpdatesNetwork instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

	}
	
}

#pragma warning restore 1591
