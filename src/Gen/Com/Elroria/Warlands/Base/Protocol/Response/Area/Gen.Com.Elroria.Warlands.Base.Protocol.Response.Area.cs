/*
 * Converts one repair-building response between protobuf wire bytes and an object holding a status
 * code, a list of entity updates, an area id and a building view. Every byte-array and stream
 * entry point funnels into one of three parsing loops, which differ only in where they stop: at
 * the end of the stream, after a varint length prefix, or after a length the caller gives. Each
 * loop dispatches on the key byte: tags 10, 18 and 34 are length-delimited fields 1, 2 and 4, and
 * tag 24 is the varint field 3. Writing emits fields in number order, and each nested message is
 * first buffered in a pooled MemoryStream so its length can be written ahead of it.
 */
using SilentOrbit.ProtocolBuffers;
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area
{
	/// <summary>
	/// Parsing into an existing instance merges rather than resets: nested messages already present
	/// are filled in place, and entity updates are appended to the list that is already there.
	/// </summary>
	[global::System.Serializable]
	public class ResponseRepairBuildingNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public ResponseRepairBuildingNetwork ()
		{
		}
		
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
		/// <summary>
		/// Repeated field 2; the deserializers create an empty list when it is null, so after any
		/// parse it is non-null even when no update arrived.
		/// </summary>
		public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
		/// <summary>
		/// Varint field 3, written on every serialize even when it is 0, which costs two bytes (24,
		/// 0).
		/// </summary>
		public int AreaId { get; set; }
		public Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork Building { get; set; }
		/// <summary>
		/// Parses the buffer into this object itself, so fields it already holds are merged with
		/// the new data rather than replaced.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject (byte[] buffer)
		{
			return (IProtoBuf)ResponseRepairBuildingNetwork.Deserialize (buffer, this);
		}
		public static ResponseRepairBuildingNetwork Deserialize (Stream stream)
		{
			var instance = new ResponseRepairBuildingNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static ResponseRepairBuildingNetwork DeserializeLengthDelimited (Stream stream)
		{
			var instance = new ResponseRepairBuildingNetwork();
			ResponseRepairBuildingNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static ResponseRepairBuildingNetwork DeserializeLength(Stream stream, int length)
		{
			var instance = new ResponseRepairBuildingNetwork();
			ResponseRepairBuildingNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}
		
		/// <summary>
		/// The MemoryStream covers the whole buffer, so the entire array must be a single message
		/// with no length prefix.
		/// </summary>
		public static ResponseRepairBuildingNetwork Deserialize(byte[] buffer)
		{
			var instance = new ResponseRepairBuildingNetwork();
			using (var ms = new MemoryStream(buffer))
				ResponseRepairBuildingNetwork.Deserialize(ms, instance);
			return instance;
		}
		
		public static ResponseRepairBuildingNetwork Deserialize(byte[] buffer, ResponseRepairBuildingNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Reads until ReadByte returns -1, so the stream must end exactly where the message ends;
		/// any trailing data would be parsed as more fields.
		/// </summary>
		public static ResponseRepairBuildingNetwork Deserialize(Stream stream, ResponseRepairBuildingNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				switch (keyByte)
				{
					
					// Tag 10 is field 1 with wire type 2, since (1 << 3) | 2 = 10; a repeated
					// occurrence is merged into the existing status object.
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
						// The varint is read as 64 bits and cast down, so a negative id written as
						// its sign-extended ulong, such as -1, reads back as -1.
						instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 34:
						if(instance.Building == null)
							instance.Building = Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream, instance.Building);
						continue;
					// Keys that are not single bytes, or fields this type does not know, come
					// here; they are skipped, so a sender that adds fields does not break the
					// parse.
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						// Field number 0 is never valid in protobuf, so it means the reader has
						// lost its place in the stream.
						if (field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			return instance;
		}
		
		/// <summary>
		/// Reads a varint byte count and parses only that many bytes, so several messages can
		/// follow one another in a stream; it relies on stream.Position, so the stream must support
		/// reading its position.
		/// </summary>
		public static ResponseRepairBuildingNetwork DeserializeLengthDelimited(Stream stream, ResponseRepairBuildingNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The prefix is relative, so it is turned into an absolute end position: a 300-byte
			// body read at position 2 gives a limit of 302.
			long length = (long)ProtocolParser.ReadUInt32(stream);
			length += stream.Position;
			while (stream.Position < length)
			{
				int keyByte = stream.ReadByte();
				// Running out of data inside the declared length means the message was cut short,
				// unlike the open-ended loop, where end of stream is the normal way to stop.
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
						instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 34:
						if(instance.Building == null)
							instance.Building = Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream, instance.Building);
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
			
			// A nested field that straddles the declared end leaves Position past the limit; this
			// check makes that an error instead of silently reading into the next message.
			if(stream.Position != length)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}
		
		/// <summary>
		/// Same loop as the length-delimited form, but the byte count comes from the caller instead
		/// of from a prefix in the stream.
		/// </summary>
		public static ResponseRepairBuildingNetwork DeserializeLength(Stream stream, int length, ResponseRepairBuildingNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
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
						instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 34:
						if(instance.Building == null)
							instance.Building = Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream, instance.Building);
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
			
			if(stream.Position != limit)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}
		public byte[] ToBytes()
		{
			return ResponseRepairBuildingNetwork.SerializeToBytes(this);
		}
		
		/// <summary>
		/// Null nested messages and a null list are left out entirely, while AreaId is always
		/// written.
		/// </summary>
		public static void Serialize(Stream stream, ResponseRepairBuildingNetwork instance)
		{
			// One pooled scratch stream is reused for every nested field; SetLength(0) clears it
			// before each use so that output from an earlier field is not carried over.
			var msField = ProtocolParser.Stack.Pop();
			if(instance.StatusCode != null)
			{
				stream.WriteByte(10);
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				uint length = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, length);
				// GetBuffer exposes the stream's whole backing array, which can be longer than the
				// data, so only the first length bytes are copied.
				stream.Write(msField.GetBuffer(), 0, (int)length);
			}
			if(instance.EntityUpdates != null)
			{
				foreach(var entry in instance.EntityUpdates)
				{
					stream.WriteByte(18);
					msField.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, entry);
					uint length = (uint)msField.Length;
					ProtocolParser.WriteUInt32(stream, length);
					stream.Write(msField.GetBuffer(), 0, (int)length);
				}
			}
			stream.WriteByte(24);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
			if(instance.Building != null)
			{
				stream.WriteByte(34);
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.Serialize(msField, instance.Building);
				uint length = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, length);
				stream.Write(msField.GetBuffer(), 0, (int)length);
			}
			// Returns the scratch stream to the shared pool so later Serialize calls can reuse it.
			ProtocolParser.Stack.Push(msField);
		}
		
		public static byte[] SerializeToBytes(ResponseRepairBuildingNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// Writes the body length as a varint ahead of the body, which is the layout
		/// DeserializeLengthDelimited expects; a 300-byte body gets the prefix bytes 0xAC 0x02.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, ResponseRepairBuildingNetwork instance)
		{
			byte[] buffer = ResponseRepairBuildingNetwork.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
	
}
