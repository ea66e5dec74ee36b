/*
 * Converts an alliance state change response between objects and protobuf wire bytes. It has three
 * fields: a status code message (field 1), a list of entity update messages (field 2) and an open
 * flag (field 3). The instance-creating and buffer overloads all lead into three stream readers,
 * which differ only in where they stop: at end of stream, after a varint length prefix, or after a
 * length the caller gives. Writing goes through Serialize, which ToBytes, SerializeToBytes and
 * SerializeLengthDelimited wrap. The readers fill an existing instance without clearing it, so
 * reusing an instance merges the new data into the old.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance
{
	[global::System.Serializable]
	public class ResponseChangeAllianceStateNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public ResponseChangeAllianceStateNetwork()
		{
		}
		

		/// <summary>
		/// Null means field 1 is absent. Serialize then writes nothing for it, and a reader creates
		/// it the first time it sees key byte 10.
		/// </summary>
		public global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode{ get; set; }

		/// <summary>
		/// Each element travels as its own field 2 record. Every reader replaces a null list with
		/// an empty one before reading, and Serialize skips a null list.
		/// </summary>
		public List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates{ get; set; }

		/// <summary>
		/// This field has no absent state: Serialize writes it even when false, and a reader keeps
		/// the prior value if field 3 is missing.
		/// </summary>
		public bool AllianceIsOpen{ get; set; }

		/// <summary>
		/// Fills this same instance from a whole buffer and returns it. Values already set survive
		/// unless the buffer overwrites them, and updates are appended to the existing list.
		/// </summary>
		public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject (byte[] buffer)
		{
			return Deserialize (buffer, this);
		}

		public static ResponseChangeAllianceStateNetwork Deserialize(Stream stream)
		{
			var instance = new ResponseChangeAllianceStateNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static ResponseChangeAllianceStateNetwork DeserializeLengthDelimited(Stream stream)
		{
			var instance = new ResponseChangeAllianceStateNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static ResponseChangeAllianceStateNetwork DeserializeLength(Stream stream, int length)
		{
			var instance = new ResponseChangeAllianceStateNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static ResponseChangeAllianceStateNetwork Deserialize(byte[] buffer)
		{
			var instance = new ResponseChangeAllianceStateNetwork();
			using(var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static ResponseChangeAllianceStateNetwork Deserialize(byte[] buffer, ResponseChangeAllianceStateNetwork instance)
		{
			using(var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Reads key/value records until ReadByte returns -1, so it consumes the rest of the stream
		/// and fits a stream that holds exactly one message.
		/// </summary>
		public static ResponseChangeAllianceStateNetwork Deserialize(Stream stream, ResponseChangeAllianceStateNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				// Fast path for single-byte keys, where key = field number × 8 + wire type. 10 is
				// field 1, wire type 2 (length-prefixed); 18 is field 2, wire type 2; 24 is field
				// 3, wire type 0 (varint).
				switch(keyByte)
				{
					case 10:
						// A repeated field 1 is merged into the existing status object rather than
						// replacing it, which matches protobuf's rule for embedded messages.
						if(instance.StatusCode == null)
							instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 24:
						instance.AllianceIsOpen = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
						continue;
				}
				// Any other key is decoded here and its value skipped, so unknown fields are
				// tolerated. This includes multi-byte keys for field numbers 16 and up, since 16 ×
				// 8 = 128 needs two varint bytes.
				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				// Field number 0 is invalid in protobuf, so it signals a misaligned or corrupt
				// stream.
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		/// <summary>
		/// Reads a varint length, then reads records until Position reaches the end of that length.
		/// For example, a prefix byte 0x05 at position 0 leaves Position at 1, so the limit is 6
		/// and the loop ends exactly at 6. The stream must support Position.
		/// </summary>
		public static ResponseChangeAllianceStateNetwork DeserializeLengthDelimited(Stream stream, ResponseChangeAllianceStateNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			long length = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			long limit = stream.Position + length;
			while (true)
			{
				// Being past the limit means the last record crossed the message boundary, so it
				// is an error rather than a normal end.
				if(stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				// Running out of data before the limit is an error here, unlike the unbounded
				// reader, where it is the normal end.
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
					case 24:
						instance.AllianceIsOpen = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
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
		/// Uses the same bounded loop, but the caller supplies the length, so no prefix is read. A
		/// length of 0 returns at once, with only the list initialized.
		/// </summary>
		public static ResponseChangeAllianceStateNetwork DeserializeLength(Stream stream, int length, ResponseChangeAllianceStateNetwork instance)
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
					case 24:
						instance.AllianceIsOpen = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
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
		/// Writes fields in number order. Each nested message is first written to a scratch
		/// MemoryStream borrowed from ProtocolParser.Stack, so its byte length is known before its
		/// length prefix is written. The scratch stream goes back on the stack at the end.
		/// </summary>
		public static void Serialize(Stream stream, ResponseChangeAllianceStateNetwork instance)
		{
			var ms = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			if (instance.StatusCode != null)
			{
				stream.WriteByte(10);
				// Clears the scratch stream's earlier contents so the measured length covers only
				// this message.
				ms.SetLength(0);
				global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(ms, instance.StatusCode);
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)ms.Length);
				// GetBuffer exposes the internal array, which may be longer than the data, so only
				// ms.Length bytes are copied.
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
			// For example, no status, an empty list and AllianceIsOpen true produce the two bytes
			// 0x18 0x01.
			stream.WriteByte(24);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.AllianceIsOpen);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
		}
		

		public static byte[] SerializeToBytes(ResponseChangeAllianceStateNetwork instance)
		{
			using(var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Serializes to a full array first because the varint length prefix must come before the
		/// body. DeserializeLengthDelimited reads this form back.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, ResponseChangeAllianceStateNetwork instance)
		{
			var data = SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}

}
