/*
 * Converts a response holding a status code, entity updates, an area id, a count of available
 * slots and a production type to and from the protocol buffer wire format. Every Deserialize
 * overload and ToObject ends in one of three stream readers. These stop at the end of the stream,
 * at a length read from the stream, or at a length the caller gives. Each reader maps one key byte
 * per field, decoding the two integer fields as varints and the three message fields through their
 * own length-delimited readers, and skips anything else. Serialize writes fields in field-number
 * order, measuring each nested message in a pooled scratch stream before writing its length and
 * bytes.
 */
#region Usings

using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Data.Military.Production;

#endregion

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production 
{	
	/// <summary>
	/// Fields 1, 2 and 5 are length-delimited messages and fields 3 and 4 are varint integers; the
	/// key bytes in the readers and in Serialize encode exactly this layout.
	/// </summary>
	[Serializable]
	public class ResponseMilitaryProductionBuySlotNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public ResponseMilitaryProductionBuySlotNetwork ()
		{
		}

		#region Properties

		public global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
		
		public List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
	
		/// <summary>
		/// Written on every Serialize even when zero, and left at zero by the readers when the
		/// input has no field 3.
		/// </summary>
		public int AreaId { get; set; }
	
		/// <summary>
		/// Like AreaId, always written and read as a varint truncated to int.
		/// </summary>
		public int AvailableSlots { get; set; }
	
		/// <summary>
		/// Optional nested message in field 5; omitted by Serialize when null and merged into when
		/// already set before decoding.
		/// </summary>
		public global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork ProductionType { get; set; }
		
		#endregion

		#region IProtoBuf implementation

		/// <summary>
		/// Decodes into this object, so values already set are kept unless the input overwrites
		/// them, and EntityUpdates grows by the decoded entries instead of being cleared.
		/// </summary>
		public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionBuySlotNetwork.Deserialize(buffer, this);
		}

		/// <summary>
		/// Unbounded: consumes the stream to its end, so no other data may follow this message in
		/// it.
		/// </summary>
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionBuySlotNetwork Deserialize(Stream stream)
		{
			global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionBuySlotNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionBuySlotNetwork();
			global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionBuySlotNetwork.Deserialize(stream, instance);
			return instance;
		}
		
		/// <summary>
		/// Reads a varint length first and stops exactly at that many bytes, which lets several
		/// messages share one stream.
		/// </summary>
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionBuySlotNetwork DeserializeLengthDelimited(Stream stream)
		{
			global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionBuySlotNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionBuySlotNetwork();
			global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionBuySlotNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		/// <summary>
		/// The caller supplies the byte count, and any length prefix must already have been
		/// consumed.
		/// </summary>
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionBuySlotNetwork DeserializeLength(Stream stream, int length)
		{
			global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionBuySlotNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionBuySlotNetwork();
			global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionBuySlotNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}

		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionBuySlotNetwork Deserialize(byte[] buffer)
		{
			global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionBuySlotNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionBuySlotNetwork();
			// The MemoryStream ends where the buffer ends, which is what stops the unbounded
			// reader.
			using (var ms = new MemoryStream(buffer))
				global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionBuySlotNetwork.Deserialize(ms, instance);
			return instance;
		}
		
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionBuySlotNetwork Deserialize(byte[] buffer, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionBuySlotNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionBuySlotNetwork.Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Any key byte may appear in any order and any number of times; a later occurrence of a
		/// scalar field overwrites the earlier value.
		/// </summary>
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionBuySlotNetwork Deserialize(Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionBuySlotNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while (true)
			{
				// End of stream is the normal way out of this loop, since there is no length
				// bound.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;

				switch (keyByte)
				{
					// Key 10 is field 1 with wire type 2 (1 << 3 | 2); an existing status object
					// is filled in place rather than replaced.
					case 10:
						if(instance.StatusCode == null)
							instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					// Key 24 is field 3 with wire type 0 (3 << 3 | 0), a varint.
					case 24:
						// The varint is read as 64 bits and cast to int, which undoes the sign
						// extension applied in Serialize: a stored -1 comes back from all 64 bits
						// set as -1.
						instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.AvailableSlots = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					// Key 42 is field 5 with wire type 2 (5 << 3 | 2).
					case 42:
						if(instance.ProductionType == null)
							instance.ProductionType = global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
						else
							global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.ProductionType);
						continue;
				}

				// Keys not matched above, including multi-byte keys for field numbers 16 and
				// higher, are parsed from this byte plus any bytes that follow.
				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				// Unrecognised fields are skipped by wire type, so input carrying extra fields
				// still decodes.
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}
			
			return instance;
		}
		
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionBuySlotNetwork DeserializeLengthDelimited(Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionBuySlotNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The prefix is a varint byte count added to Position below, so the stream has to
			// report Position.
			long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// Running out of bytes before the bound is reached means the input was cut short.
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
					// Key 32 is field 4 with wire type 0 (4 << 3 | 0).
					case 24:
						instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.AvailableSlots = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 42:
						if(instance.ProductionType == null)
							instance.ProductionType = global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
						else
							global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.ProductionType);
						continue;
				}

				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}
			// If a nested field overran the bound, Position ends past limit and this check rejects
			// the message.
			if (stream.Position != limit)
				throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
			return instance;
		}
		
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionBuySlotNetwork DeserializeLength(Stream stream, int length, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionBuySlotNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// For example, length 20 at Position 100 stops reading at 120.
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
					case 24:
						instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.AvailableSlots = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 42:
						if(instance.ProductionType == null)
							instance.ProductionType = global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
						else
							global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.ProductionType);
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
			return ResponseMilitaryProductionBuySlotNetwork.SerializeToBytes(this);
		}

		public static void Serialize(Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionBuySlotNetwork instance)
		{
			// The pooled scratch stream is shared by fields 1, 2 and 5 in turn and truncated
			// before each, then returned at the end.
			var ms = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			
			if (instance.StatusCode != null)
			{
				stream.WriteByte(10);
				ms.SetLength(0);
				global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(ms, instance.StatusCode);
				uint msLen = (uint)ms.Length;
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLen);
				// Only msLen bytes are copied because the array from GetBuffer can be longer than
				// the data written.
				stream.Write(ms.GetBuffer(), 0, (int)msLen);
			}
			if (instance.EntityUpdates != null)
			{
				// Each element gets its own key 18 and length prefix, and an empty list writes no
				// bytes at all.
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
			// Fields 3 and 4 have no null check, so they are always present in the output even
			// when zero.
			stream.WriteByte(24);
			// The int is widened to UInt64 with sign extension, so negative values take the full
			// ten varint bytes; 300 is written as the two bytes 0xAC 0x02 after key 24.
			ProtocolParser.WriteUInt64(stream, (UInt64)instance.AreaId);
						stream.WriteByte(32);
			ProtocolParser.WriteUInt64(stream, (UInt64)instance.AvailableSlots);
						// Field 5 comes last, after the two integers, keeping output in
						// field-number order.
						if (instance.ProductionType != null)
			{
				stream.WriteByte(42);
				ms.SetLength(0);
				global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.Serialize(ms, instance.ProductionType);
				uint msLen = (uint)ms.Length;
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLen);
				stream.Write(ms.GetBuffer(), 0, (int)msLen);
			}

			global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
		}
		
		public static byte[] SerializeToBytes(global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionBuySlotNetwork instance)
		{
			using (var ms = new MemoryStream())
			{ 
				global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionBuySlotNetwork.Serialize(ms, instance);
				// ToArray returns a copy of exactly the bytes written.
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionBuySlotNetwork instance)
		{
			// The whole message is serialized to an array first so its length prefix can be
			// written before the payload.
			byte[] buffer = global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseMilitaryProductionBuySlotNetwork.SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		#endregion
	}
}
