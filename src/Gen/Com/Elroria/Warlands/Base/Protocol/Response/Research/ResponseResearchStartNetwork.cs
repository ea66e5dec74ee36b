/*
 * Holds a research-start response, made of an optional status code, a list of entity updates, a
 * research level id and an active research end time, and converts it to and from protocol buffer
 * wire format with the ProtocolParser helpers. Every reader uses the same field switch and differs
 * only in where it stops: at the end of the stream, at the end given by a leading varint length,
 * or at a length the caller supplies. The byte-array, new-instance and IProtoBuf methods all route
 * to these readers. Serialize writes fields 1 to 4 in order and uses a pooled scratch stream to
 * measure each nested message before writing it.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Research
{
	
	[global::System.Serializable]
	public class ResponseResearchStartNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		/// <summary>
		/// Leaves the status and the list null and both integers at 0. The readers create the list
		/// on demand, and Serialize skips the null members but always writes the integers.
		/// </summary>
		public ResponseResearchStartNetwork()
		{
		}
		
		/// <summary>
		/// Gets or sets the value of the "statusCode" field
		/// </summary>
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode
		{
			get;
			set;
		}
		
		/// <summary>
		/// Gets or sets the value of the "entityUpdates" field
		/// </summary>
		public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates
		{
			get;
			set;
		}
		
		/// <summary>
		/// Gets or sets the value of the "researchLevelXmlId" field
		/// </summary>
		public int ResearchLevelXmlId
		{
			get;
			set;
		}
		
		/// <summary>
		/// Gets or sets the value of the "activeResearchEndTimeInSeconds" field
		/// </summary>
		public int ActiveResearchEndTimeInSeconds
		{
			get;
			set;
		}
		
		/// <summary>
		/// Decodes into this object, so reusing it merges the status, adds more updates to the list
		/// and overwrites the integer fields that are present on the wire.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}
		
		public static ResponseResearchStartNetwork Deserialize(global::System.IO.Stream stream)
		{
			ResponseResearchStartNetwork instance = new ResponseResearchStartNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static ResponseResearchStartNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			ResponseResearchStartNetwork instance = new ResponseResearchStartNetwork();
			ResponseResearchStartNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static ResponseResearchStartNetwork DeserializeLength(global::System.IO.Stream stream, int length)
		{
			ResponseResearchStartNetwork instance = new ResponseResearchStartNetwork();
			ResponseResearchStartNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static ResponseResearchStartNetwork Deserialize(byte[] buffer)
		{
			ResponseResearchStartNetwork instance = new ResponseResearchStartNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static ResponseResearchStartNetwork Deserialize(byte[] buffer, ResponseResearchStartNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static ResponseResearchStartNetwork Deserialize(Stream stream, ResponseResearchStartNetwork instance)
		{
			// The list is created only if it is missing and is never cleared, so updates from an
			// earlier read on the same instance stay in it.
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				// The end of the stream ends a message here, because this reader has no length to
				// read up to.
				if (keyByte == -1)
					break;
				
				// Tags combine the field number and wire type as (field << 3) | type: 10 and 18
				// are fields 1 and 2 (length-delimited), and 24 and 32 are fields 3 and 4
				// (varint). Fields are accepted in any order.
				switch (keyByte)
				{
					case 10:
						// A repeated field 1 merges into the status object already held instead of
						// replacing it.
						if(instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 24:
						// Reads a 64-bit varint and keeps its low 32 bits through the int cast. A
						// sign-extended negative value, such as -1 written as 0xFFFFFFFFFFFFFFFF,
						// comes back as -1. A later field 3 overwrites an earlier one.
						instance.ResearchLevelXmlId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						// Decoded the same way as field 3, with the last occurrence winning.
						instance.ActiveResearchEndTimeInSeconds = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						// Multi-byte keys and unknown fields are decoded in full and skipped. A
						// field number of 0 can only mean damaged input, so it throws.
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
		
		public static ResponseResearchStartNetwork DeserializeLengthDelimited(Stream stream, ResponseResearchStartNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The prefix is a body size that is made absolute by adding Position. For example, a
			// prefix of 9 that ends at Position 2 means the body ends at 11.
			long length = (long)ProtocolParser.ReadUInt32(stream);
			length += stream.Position;
			while (stream.Position < length)
			{
				int keyByte = stream.ReadByte();
				// When a length is known, running out of input before that length is reached is an
				// error rather than a normal end.
				if (keyByte == -1)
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
					case 24:
						instance.ResearchLevelXmlId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.ActiveResearchEndTimeInSeconds = (int)ProtocolParser.ReadUInt64(stream);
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
			
			// A nested read that crosses the end moves Position past it, and this comparison
			// throws in that case.
			if (stream.Position != length)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}
		
		public static ResponseResearchStartNetwork DeserializeLength(Stream stream, int length, ResponseResearchStartNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The caller gives the body size, so no prefix is read. The loop and the final check
			// are the same as in DeserializeLengthDelimited.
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
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 24:
						instance.ResearchLevelXmlId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.ActiveResearchEndTimeInSeconds = (int)ProtocolParser.ReadUInt64(stream);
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
			
			if (stream.Position != limit)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}
		
		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}
		
		public static void Serialize(Stream stream, ResponseResearchStartNetwork instance)
		{
			// Borrows a scratch MemoryStream from the shared ProtocolParser.Stack and returns it
			// after the last field.
			var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			if(instance.StatusCode != null)
			{
				stream.WriteByte(10);
				// Emptying the reused scratch stream makes its Length equal to the size of this
				// nested message alone.
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				uint length = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, length);
				// Writes only the first length bytes, because GetBuffer can expose spare capacity
				// beyond the data. For example, a 4-byte status is written as 10, 4 and then those
				// bytes.
				stream.Write(msField.GetBuffer(), 0, (int)length);
			}
			if(instance.EntityUpdates != null)
			{
				foreach(var entityUpdates_item in instance.EntityUpdates)
				{
					// Each update gets its own key 18 and its own size prefix, so it is read back
					// as one list entry.
					stream.WriteByte(18);
					msField.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, entityUpdates_item);
					uint length = (uint)msField.Length;
					ProtocolParser.WriteUInt32(stream, length);
					stream.Write(msField.GetBuffer(), 0, (int)length);
				}
			}
			// The integer fields are always written, even when they are 0. An instance with no
			// status, no updates and both integers at 0 serializes to exactly four bytes: 24, 0,
			// 32, 0.
			stream.WriteByte(24);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.ResearchLevelXmlId);
			stream.WriteByte(32);
			// Casting a negative int to ulong sign-extends, so the value takes ten varint bytes.
			// The int cast in the readers restores it.
			ProtocolParser.WriteUInt64(stream, (ulong)instance.ActiveResearchEndTimeInSeconds);
			SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
		}
		
		public static byte[] SerializeToBytes(ResponseResearchStartNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				// Copies out only the written bytes, with no length prefix, which is the layout
				// Deserialize(byte[]) reads.
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(Stream stream, ResponseResearchStartNetwork instance)
		{
			// Builds the full body first because its size has to be written before it. The output
			// is what DeserializeLengthDelimited reads.
			byte[] buffer = ResponseResearchStartNetwork.SerializeToBytes(instance);
			uint length = (uint)buffer.Length;
			ProtocolParser.WriteUInt32(stream, length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
	
}
