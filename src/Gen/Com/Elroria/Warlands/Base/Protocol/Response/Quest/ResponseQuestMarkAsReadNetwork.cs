/*
 * Encodes and decodes a protocol-buffer message made of an optional status object (field 1) and a
 * repeated list of entity updates (field 2). Both fields are written as length-delimited embedded
 * messages. Each decode overload either creates or receives an instance, then runs one of three
 * parsing loops. The loops differ only in where reading stops: at the end of the stream, at a
 * varint length prefix, or at a length the caller gives. Serialize does the encoding, and the
 * byte-array and length-prefixed writers wrap it.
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
	public class ResponseQuestMarkAsReadNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public ResponseQuestMarkAsReadNetwork()
		{
		}
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }

		public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }

		/// <summary>
		/// Decodes into this existing instance, so entity updates already in the list stay and the
		/// parsed ones are appended after them.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
		
		public static ResponseQuestMarkAsReadNetwork Deserialize(Stream stream)
		{
			var instance = new ResponseQuestMarkAsReadNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static ResponseQuestMarkAsReadNetwork DeserializeLengthDelimited(Stream stream)
		{
			var instance = new ResponseQuestMarkAsReadNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static ResponseQuestMarkAsReadNetwork DeserializeLength(Stream stream, int length)
		{
			var instance = new ResponseQuestMarkAsReadNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static ResponseQuestMarkAsReadNetwork Deserialize(byte[] buffer)
		{
			var instance = new ResponseQuestMarkAsReadNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static ResponseQuestMarkAsReadNetwork Deserialize(byte[] buffer, ResponseQuestMarkAsReadNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Reads tag-value pairs until ReadByte returns -1, so all remaining bytes form one
		/// message. An empty stream gives a null status and an empty list.
		/// </summary>
		public static ResponseQuestMarkAsReadNetwork Deserialize(Stream stream, ResponseQuestMarkAsReadNetwork instance)
		{
			// The list is created before parsing so case 18 can always append. An existing list is
			// not cleared, so decoding twice into one instance accumulates entries.
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					break;
				// Known keys are matched on their single raw byte, where key = (field << 3) | wire
				// type 2. Field 1 gives 10 and field 2 gives 18.
				switch (keyByte)
				{
					case 10:
					// A repeated field 1 is merged into the status already read rather than
					// replacing it.
					if(instance.StatusCode == null)
						instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
					else
						Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
					continue;
case 18:
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
				}

				// Any other byte starts an unknown or multi-byte key. ReadKey finishes decoding it
				// from the stream, and SkipKey discards its value.
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				uint field = key.Field;
				if (field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		/// <summary>
		/// Reads a varint length, then stops exactly that many bytes later. For example, at
		/// Position 10 with length 5, the limit is 15.
		/// </summary>
		public static ResponseQuestMarkAsReadNetwork DeserializeLengthDelimited(Stream stream, ResponseQuestMarkAsReadNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			long length = ProtocolParser.ReadUInt32(stream);
			long limit = stream.Position + length;
			while (true)
			{
				// Ending past the limit means a nested value overran the declared length, for
				// example ending at 17 with a limit of 15. This is reported as an error.
				if(stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				// Here, reaching end of stream before the limit is an error, because the declared
				// length promised more bytes.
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
		/// Same bounded loop, but the caller supplies the length, so no prefix is read.
		/// </summary>
		public static ResponseQuestMarkAsReadNetwork DeserializeLength(Stream stream, int length, ResponseQuestMarkAsReadNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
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
		/// Writes field 1, then each field 2 entry in list order. A null status or null list is
		/// omitted, and an empty list writes nothing.
		/// </summary>
		public static void Serialize(Stream stream, ResponseQuestMarkAsReadNetwork instance)
		{
			// Each nested message is first written into one pooled scratch stream, because its
			// size must be written before its bytes.
			var msField = ProtocolParser.Stack.Pop();
			if(instance.StatusCode != null)
			{
				stream.WriteByte(10);
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				uint sizeStatusCode = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, sizeStatusCode);
				// GetBuffer exposes the whole backing array, which can be longer than the data, so
				// only the first size bytes are copied. For example, a 3-byte status writes 10,
				// then 3, then those 3 bytes.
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
			ProtocolParser.Stack.Push(msField);
		}

		public static byte[] SerializeToBytes(ResponseQuestMarkAsReadNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Serializes into a separate array first so its length is known, then writes that length
		/// as a varint followed by the bytes. This is the form DeserializeLengthDelimited reads.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, ResponseQuestMarkAsReadNetwork instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

	}
	
}

#pragma warning restore 1591
