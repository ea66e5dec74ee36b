/*
 * Encodes and decodes a protocol-buffer message with a status-code submessage in field 1, a
 * repeated list of entity updates in field 2 and an integer membership id in field 3. Serialize
 * writes the fields in that order, and SerializeToBytes, ToBytes and SerializeLengthDelimited wrap
 * it. Every read path ends in one of three loops that differ only in where they stop: end of
 * stream, a varint length prefix, or a caller-given length. Reading into an existing instance
 * merges rather than resets.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance
{
	[global::System.Serializable]
	public class ResponseNewAllianceMemberNetwork : IProtoBuf
	{
		public ResponseNewAllianceMemberNetwork ()
		{
		}
		
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
		
		/// <summary>
		/// Every read overload swaps a null list for an empty one first, so this is non-null after
		/// any read; Serialize writes nothing for a null or empty list.
		/// </summary>
		public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
		
		/// <summary>
		/// Serialize always writes this field, so even 0 costs two bytes: key 24 and a zero varint.
		/// </summary>
		public int MembershipId { get; set; }
		
		/// <summary>
		/// Decodes into this same object, so updates already in EntityUpdates stay and the new ones
		/// are appended after them.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return ResponseNewAllianceMemberNetwork.Deserialize(buffer, this);
		}

		/// <summary>
		/// Read from file or stream
		/// </summary>
		public static ResponseNewAllianceMemberNetwork Deserialize(Stream stream)
		{
			var instance = new ResponseNewAllianceMemberNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static ResponseNewAllianceMemberNetwork DeserializeLengthDelimited(Stream stream)
		{
			ResponseNewAllianceMemberNetwork instance = new ResponseNewAllianceMemberNetwork();
			ResponseNewAllianceMemberNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static ResponseNewAllianceMemberNetwork DeserializeLength(Stream stream, int length)
		{
			ResponseNewAllianceMemberNetwork instance = new ResponseNewAllianceMemberNetwork();
			ResponseNewAllianceMemberNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static ResponseNewAllianceMemberNetwork Deserialize(byte[] buffer)
		{
			var instance = new ResponseNewAllianceMemberNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static ResponseNewAllianceMemberNetwork Deserialize(byte[] buffer, ResponseNewAllianceMemberNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Stops only when ReadByte returns -1, so it consumes the entire stream; a message
		/// followed by other data needs a length-bounded overload.
		/// </summary>
		public static ResponseNewAllianceMemberNetwork Deserialize(Stream stream, ResponseNewAllianceMemberNetwork instance)
		{
			if (instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				// Key bytes are (field << 3) | wire type: 10 and 18 are fields 1 and 2 with wire
				// type 2 (length-delimited), and 24 is field 3 as a varint (3 << 3 | 0); only
				// one-byte keys can hit a case.
				switch (keyByte)
				{
					// Other keys, including multi-byte ones whose first byte is handed to ReadKey,
					// are read in full and their values skipped; field 0 is never valid in
					// protobuf and aborts the read.
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						ProtocolParser.SkipKey(stream, key);
						continue;
					case 10:
					{
						// A second field-1 record merges into the status object already held
						// instead of replacing it.
						if (instance.StatusCode == null)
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
					case 24:
					{
						// The cast keeps the low 32 bits; Serialize sign-extends negatives, so -1
						// goes out as 0xFFFFFFFFFFFFFFFF and reads back as -1.
						instance.MembershipId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					}
				}
			}
			
			return instance;
		}

		/// <summary>
		/// Reads a varint byte count and stops exactly at Position + length, so the stream must
		/// support Position; for example, a prefix of 5 that leaves Position at 1 gives a limit of
		/// 6. Running past the limit throws, and so does reaching end of stream before it.
		/// </summary>
		public static ResponseNewAllianceMemberNetwork DeserializeLengthDelimited(Stream stream, ResponseNewAllianceMemberNetwork instance)
		{
			if (instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			long length = ProtocolParser.ReadUInt32(stream);
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					
					throw new ProtocolBufferException("Read past max limit");
				}
				
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
				
				switch (keyByte)
				{
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						ProtocolParser.SkipKey(stream, key);
						continue;
					case 10:
					{
						if (instance.StatusCode == null)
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
					case 24:
					{
						instance.MembershipId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					}
				}
			}
			
			return instance;
		}

		public static ResponseNewAllianceMemberNetwork DeserializeLength(Stream stream, int length, ResponseNewAllianceMemberNetwork instance)
		{
			if (instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					
					throw new ProtocolBufferException("Read past max limit");
				}
				
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
				
				switch (keyByte)
				{
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						ProtocolParser.SkipKey(stream, key);
						continue;
					case 10:
					{
						if (instance.StatusCode == null)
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
					case 24:
					{
						instance.MembershipId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					}
				}
			}
			
			return instance;
		}
		
		public byte[] ToBytes()
		{
			return ResponseNewAllianceMemberNetwork.SerializeToBytes(this);
		}

		/// <summary>
		/// Writes no outer length prefix. Each nested message is first written to msField, a
		/// scratch MemoryStream taken from ProtocolParser.Stack, so its size can be written as a
		/// varint ahead of its bytes.
		/// </summary>
		public static void Serialize(Stream stream, ResponseNewAllianceMemberNetwork instance)
		{
			var msField = ProtocolParser.Stack.Pop();
			if (instance.StatusCode != null)
			{
				stream.WriteByte(10);
				// Clearing before each use keeps the previous nested message out of this one;
				// GetBuffer can be larger than the data, so only length bytes are copied.
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				uint length = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, length);
				stream.Write(msField.GetBuffer(), 0, (int)length);
			}
			if (instance.EntityUpdates != null)
			{
				// Each element becomes its own keyed, length-prefixed record, so three updates
				// give three field-2 records.
				foreach (var inst in instance.EntityUpdates)
				{
					stream.WriteByte(18);
					msField.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, inst);
					uint length = (uint)msField.Length;
					ProtocolParser.WriteUInt32(stream, length);
					stream.Write(msField.GetBuffer(), 0, (int)length);
				}
			}
			stream.WriteByte(24);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.MembershipId);
			// Gives the scratch stream back to ProtocolParser.Stack so later Serialize calls can
			// reuse it.
			ProtocolParser.Stack.Push(msField);
		}
		
		public static byte[] SerializeToBytes(ResponseNewAllianceMemberNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Builds the whole message in memory first to learn its size, then writes that size as a
		/// varint prefix so DeserializeLengthDelimited can find where the message ends.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, ResponseNewAllianceMemberNetwork instance)
		{
			var buffer = SerializeToBytes(instance);
			uint length = (uint)buffer.Length;
			ProtocolParser.WriteUInt32(stream, length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
}
