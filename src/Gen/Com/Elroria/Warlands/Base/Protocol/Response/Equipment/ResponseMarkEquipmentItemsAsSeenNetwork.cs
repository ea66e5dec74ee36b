/*
 * Converts a response holding a status code, a list of entity updates and three further fields to
 * and from the protocol buffer wire format. Every Deserialize overload and ToObject ends in one of
 * three stream readers. The unbounded reader stops at the end of the stream, one reads a length
 * prefix first, and one takes a length from the caller. Each reader switches on the key byte,
 * decodes nested messages through their own length-delimited readers, and skips fields it does not
 * recognise. Serialize writes each nested message into a pooled scratch stream first so its length
 * can go out before its bytes.
 */
#region Usings

using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;

#endregion

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment 
{	
	/// <summary>
	/// Field 1 carries the status code and field 2 the entity updates, both as length-delimited
	/// nested messages; the key bytes 10 and 18 used below encode exactly these field numbers.
	/// </summary>
	[Serializable]
	public class ResponseMarkEquipmentItemsAsSeenNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public ResponseMarkEquipmentItemsAsSeenNetwork ()
		{
		}

		#region Properties

		/// <summary>
		/// Stays null when the input has no field 1, and Serialize then omits the field entirely.
		/// </summary>
		public global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
		
		/// <summary>
		/// Each element travels as its own field-2 entry, so a null list and an empty list both
		/// serialize to nothing; the readers replace null with an empty list, so a round trip turns
		/// null into empty.
		/// </summary>
		public List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
		
		#endregion

		#region IProtoBuf implementation

		/// <summary>
		/// Decodes into this object rather than a new one, so an existing StatusCode is merged into
		/// and existing EntityUpdates entries stay, with decoded entries appended after them.
		/// </summary>
		public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseMarkEquipmentItemsAsSeenNetwork.Deserialize(buffer, this);
		}

		/// <summary>
		/// Reads until the stream ends, so the stream must hold this message and nothing after it.
		/// </summary>
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseMarkEquipmentItemsAsSeenNetwork Deserialize(Stream stream)
		{
			global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseMarkEquipmentItemsAsSeenNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseMarkEquipmentItemsAsSeenNetwork();
			global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseMarkEquipmentItemsAsSeenNetwork.Deserialize(stream, instance);
			return instance;
		}
		
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseMarkEquipmentItemsAsSeenNetwork DeserializeLengthDelimited(Stream stream)
		{
			global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseMarkEquipmentItemsAsSeenNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseMarkEquipmentItemsAsSeenNetwork();
			global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseMarkEquipmentItemsAsSeenNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseMarkEquipmentItemsAsSeenNetwork DeserializeLength(Stream stream, int length)
		{
			global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseMarkEquipmentItemsAsSeenNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseMarkEquipmentItemsAsSeenNetwork();
			global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseMarkEquipmentItemsAsSeenNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}

		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseMarkEquipmentItemsAsSeenNetwork Deserialize(byte[] buffer)
		{
			global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseMarkEquipmentItemsAsSeenNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseMarkEquipmentItemsAsSeenNetwork();
			// The MemoryStream over the buffer gives the unbounded reader a definite end at the
			// buffer's last byte.
			using (var ms = new MemoryStream(buffer))
				global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseMarkEquipmentItemsAsSeenNetwork.Deserialize(ms, instance);
			return instance;
		}
		
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseMarkEquipmentItemsAsSeenNetwork Deserialize(byte[] buffer, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseMarkEquipmentItemsAsSeenNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseMarkEquipmentItemsAsSeenNetwork.Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// The list is created before the loop so that case 18 can always call Add.
		/// </summary>
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseMarkEquipmentItemsAsSeenNetwork Deserialize(Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseMarkEquipmentItemsAsSeenNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while (true)
			{
				// A -1 from ReadByte is the only normal exit, because this overload has no length
				// bound.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;

				switch (keyByte)
				{
					// Key 10 is field 1 with wire type 2 (1 << 3 | 2 = 10); a repeated field 1
					// merges into the existing status object instead of replacing it.
					case 10:
						if(instance.StatusCode == null)
							instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					// Key 18 is field 2 with wire type 2 (2 << 3 | 2 = 18); each occurrence adds
					// exactly one element.
					case 18:
						instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
				}

				// Keys the switch did not match, including multi-byte keys for field numbers 16
				// and above, are parsed from the byte already read plus any following bytes.
				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				// Protocol buffers forbid field number 0, so a zero here means the bytes are not a
				// valid key at this position.
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				// Unknown fields are skipped according to their wire type rather than rejected, so
				// input with extra fields still decodes.
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}
			
			return instance;
		}
		
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseMarkEquipmentItemsAsSeenNetwork DeserializeLengthDelimited(Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseMarkEquipmentItemsAsSeenNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The length prefix is added to the current Position, so the stream must report
			// Position; a prefix of 12 read when Position is 40 ends the message at 52.
			long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// Inside a bound, running out of bytes means the input was cut short, unlike the
				// unbounded reader where it is the normal end.
				if (keyByte == -1)
					throw new EndOfStreamException();
				switch (keyByte)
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
				}

				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}
			// A nested field whose bytes run over the bound leaves Position past limit; the loop
			// then exits and this check reports it.
			if (stream.Position != limit)
				throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
			return instance;
		}
		
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseMarkEquipmentItemsAsSeenNetwork DeserializeLength(Stream stream, int length, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseMarkEquipmentItemsAsSeenNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The bound here comes from the caller's length instead of a prefix, so the caller
			// must have already consumed any prefix.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
				switch (keyByte)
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
				}

				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}
			if (stream.Position != limit)
				throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
			return instance;
		}

		public byte[] ToBytes()
		{
			return ResponseMarkEquipmentItemsAsSeenNetwork.SerializeToBytes(this);
		}

		public static void Serialize(Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseMarkEquipmentItemsAsSeenNetwork instance)
		{
			// One scratch stream from the library's shared pool is reused for every nested field,
			// truncated with SetLength(0) before each, and pushed back at the end.
			var ms = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			
			if (instance.StatusCode != null)
			{
				// The key goes out first, then the varint length, then the payload, which is the
				// order the readers consume.
				stream.WriteByte(10);
				ms.SetLength(0);
				global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(ms, instance.StatusCode);
				uint msLen = (uint)ms.Length;
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLen);
				// GetBuffer returns the backing array, which may be longer than the data written,
				// so only msLen bytes are copied.
				stream.Write(ms.GetBuffer(), 0, (int)msLen);
			}
			if (instance.EntityUpdates != null)
			{
				// Elements are written in list order, and the readers append them in the order
				// read, so order survives a round trip.
				foreach(var entityUpdates in instance.EntityUpdates)
				{
					stream.WriteByte(18);
					ms.SetLength(0);
					global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(ms, entityUpdates);
					uint msLen = (uint)ms.Length;
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLen);
					stream.Write(ms.GetBuffer(), 0, (int)msLen);
				}
			}

			global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
		}
		
		public static byte[] SerializeToBytes(global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseMarkEquipmentItemsAsSeenNetwork instance)
		{
			using (var ms = new MemoryStream())
			{ 
				global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseMarkEquipmentItemsAsSeenNetwork.Serialize(ms, instance);
				// ToArray copies only the bytes written, not the stream's spare capacity.
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseMarkEquipmentItemsAsSeenNetwork instance)
		{
			// The message is serialized to an array first because its length prefix must be
			// written before any of its bytes.
			byte[] buffer = global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseMarkEquipmentItemsAsSeenNetwork.SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		#endregion
	}
}
