/*
 * Encodes and decodes an alliance war description change response in protobuf wire format. It has
 * a status code message (field 1), repeated entity update messages (field 2) and a UTF-8
 * description string (field 3). The public Deserialize variants create or wrap their input, then
 * call one of three readers: an unbounded reader that stops at end of stream, one that first reads
 * a varint length, and one bounded by a caller-given length. Serialize produces the bytes that
 * ToBytes, SerializeToBytes and SerializeLengthDelimited hand out. Decoding into an existing
 * instance keeps fields that the input omits and appends to its update list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance
{
	[global::System.Serializable]
	public class ResponseChangeAllianceWarDescriptionNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public ResponseChangeAllianceWarDescriptionNetwork()
		{
		}
		

		/// <summary>
		/// Null means field 1 is omitted on write. On read, a later occurrence is merged into the
		/// object already present.
		/// </summary>
		public global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode{ get; set; }

		/// <summary>
		/// The readers turn a null list into an empty one before reading. Each decoded field 2
		/// record adds one element, and earlier elements are never removed.
		/// </summary>
		public List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates{ get; set; }

		/// <summary>
		/// A null Description is not written at all. An empty string is written as key and zero
		/// length (0x1A 0x00), so a reader can tell the two cases apart only against an instance
		/// whose Description starts null.
		/// </summary>
		public string Description{ get; set; }

		/// <summary>
		/// Decodes the buffer into this very object and returns it, with the same merge behaviour
		/// as the other readers.
		/// </summary>
		public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject (byte[] buffer)
		{
			return Deserialize (buffer, this);
		}

		public static ResponseChangeAllianceWarDescriptionNetwork Deserialize(Stream stream)
		{
			var instance = new ResponseChangeAllianceWarDescriptionNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static ResponseChangeAllianceWarDescriptionNetwork DeserializeLengthDelimited(Stream stream)
		{
			var instance = new ResponseChangeAllianceWarDescriptionNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static ResponseChangeAllianceWarDescriptionNetwork DeserializeLength(Stream stream, int length)
		{
			var instance = new ResponseChangeAllianceWarDescriptionNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static ResponseChangeAllianceWarDescriptionNetwork Deserialize(byte[] buffer)
		{
			var instance = new ResponseChangeAllianceWarDescriptionNetwork();
			using(var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static ResponseChangeAllianceWarDescriptionNetwork Deserialize(byte[] buffer, ResponseChangeAllianceWarDescriptionNetwork instance)
		{
			using(var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Loops until the stream reports end of data. That end is the only normal exit, so
		/// anything after the message in the stream would be read as part of it.
		/// </summary>
		public static ResponseChangeAllianceWarDescriptionNetwork Deserialize(Stream stream, ResponseChangeAllianceWarDescriptionNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				// Known single-byte keys: 10 and 18 carry length-prefixed messages for fields 1
				// and 2. 26 (3 × 8 + 2) carries field 3 as a length-prefixed string.
				switch(keyByte)
				{
					case 10:
						if(instance.StatusCode == null)
							instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 26:
						// A repeated field 3 overwrites the earlier value, so the last description
						// in the input wins.
						instance.Description = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
						continue;
				}
				// Other key bytes, including the first byte of a multi-byte key, go through
				// ReadKey, and the value is skipped according to its wire type.
				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				// A decoded field number of 0 is not valid protobuf, so decoding stops with an
				// exception.
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		/// <summary>
		/// The prefix gives the message size, and the loop runs until Position equals the position
		/// after the prefix plus that size. For example, a two-byte prefix 0x96 0x01 (150) read
		/// from position 10 gives a limit of 12 + 150 = 162.
		/// </summary>
		public static ResponseChangeAllianceWarDescriptionNetwork DeserializeLengthDelimited(Stream stream, ResponseChangeAllianceWarDescriptionNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			long length = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			long limit = stream.Position + length;
			while (true)
			{
				// Overshooting the limit means a field straddled the boundary, which is treated as
				// corrupt input.
				if(stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				// The stream ended before the declared length was consumed, so the message is
				// truncated.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch(keyByte)
				{
					case 10:
						if(instance.StatusCode == null)
							instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 26:
						instance.Description = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
						continue;
				}
				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		/// <summary>
		/// Used when the caller already knows the byte count, for instance from an outer header. No
		/// length is read from the stream, and any reads beyond the count raise the same exceptions
		/// as the prefixed reader.
		/// </summary>
		public static ResponseChangeAllianceWarDescriptionNetwork DeserializeLength(Stream stream, int length, ResponseChangeAllianceWarDescriptionNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			long limit = stream.Position + length;
			while (true)
			{
				if(stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch(keyByte)
				{
					case 10:
						if(instance.StatusCode == null)
							instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 26:
						instance.Description = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
						continue;
				}
				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		

		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}

		/// <summary>
		/// Writes present fields in field order, using a pooled scratch stream to measure each
		/// nested message before writing its length. For example, the description "ab" alone gives
		/// 0x1A 0x02 0x61 0x62.
		/// </summary>
		public static void Serialize(Stream stream, ResponseChangeAllianceWarDescriptionNetwork instance)
		{
			var ms = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			if (instance.StatusCode != null)
			{
				stream.WriteByte(10);
				// Resetting the length before each use stops bytes from the status message or an
				// earlier update from being counted again.
				ms.SetLength(0);
				global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(ms, instance.StatusCode);
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)ms.Length);
				// Copies only the written part of the internal buffer, because its capacity can
				// exceed ms.Length.
				stream.Write(ms.GetBuffer(), 0, (int)ms.Length);
			}
			if (instance.EntityUpdates != null)
			{
				foreach (var i in instance.EntityUpdates)
				{
					stream.WriteByte(18);
					ms.SetLength(0);
					global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(ms, i);
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)ms.Length);
					stream.Write(ms.GetBuffer(), 0, (int)ms.Length);
				}
			}
			if (instance.Description != null)
			{
				stream.WriteByte(26);
				// WriteBytes writes the UTF-8 byte count before the bytes. The prefix is therefore
				// the encoded length, not the character count, and ReadString reads it back the
				// same way.
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.Description));
			}
			// Returns the borrowed scratch stream so later Serialize calls can reuse it.
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
		}
		

		public static byte[] SerializeToBytes(ResponseChangeAllianceWarDescriptionNetwork instance)
		{
			using(var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Serializes the whole message to an array first, because the varint prefix needs the
		/// final byte count before any body byte is written.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, ResponseChangeAllianceWarDescriptionNetwork instance)
		{
			var data = SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}

}
