/*
 * Holds a world-map message with a status code, a list of entity updates, a map id and a list of
 * entity tokens, and converts it to and from the protocol buffers wire format. Every decoding
 * overload ends in one of three loops. One stops at the end of the stream, one at a varint length
 * prefix read from the stream, and one at a length the caller supplies. Encoding writes fields 1
 * to 4 in order and stages each nested message in a pooled scratch stream, so its length can be
 * written before its bytes. Decoding into an existing instance appends to its lists and merges
 * into its status code instead of replacing them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;

namespace Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap
{
	[System.Serializable]
	public class ResponseWorldMapObjectsRemovedNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public ResponseWorldMapObjectsRemovedNetwork(){}
		/// <summary>
		/// Field 1, sent under key 10. It stays null when absent, and then Serialize writes nothing
		/// for it.
		/// </summary>
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
		/// <summary>
		/// Field 2, repeated, with one key-18 record per element. Every decoder creates the list
		/// when it is null, so it is not null after decoding.
		/// </summary>
		public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
		/// <summary>
		/// Field 3, a varint under key 24. Serialize writes it even when it is zero. If decoding
		/// never meets the key, the field keeps whatever value it had before.
		/// </summary>
		public int MapId { get; set; }
		/// <summary>
		/// Field 4, repeated under key 34 and handled the same way as EntityUpdates.
		/// </summary>
		public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTokenNetwork> EntityTokens { get; set; }
		
		/// <summary>
		/// Decodes the whole buffer into this instance, appending to any lists already present, and
		/// returns the instance as the interface type.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}
		
		/// <summary>
		/// Reads fields until the stream ends, so the stream must hold only this message. Use
		/// DeserializeLengthDelimited when several messages follow one another.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapObjectsRemovedNetwork Deserialize(Stream stream)
		{
			var instance = new Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapObjectsRemovedNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapObjectsRemovedNetwork DeserializeLengthDelimited(Stream stream)
		{
			var instance = new Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapObjectsRemovedNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		/// <summary>
		/// Reads exactly length bytes of fields with no prefix. It depends on the stream's Position
		/// property.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapObjectsRemovedNetwork DeserializeLength(Stream stream, int length)
		{
			var instance = new Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapObjectsRemovedNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapObjectsRemovedNetwork Deserialize(byte[] buffer)
		{
			var instance = new Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapObjectsRemovedNetwork();
			using (var ms = new MemoryStream(buffer))
				Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapObjectsRemovedNetwork.Deserialize(ms, instance);
			return instance;
		}

		public static Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapObjectsRemovedNetwork Deserialize(byte[] buffer, Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapObjectsRemovedNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapObjectsRemovedNetwork.Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Dispatches on the first byte of each key. Every known key fits in one byte because key =
		/// field number × 8 + wire type: 10 is field 1 type 2 (length-delimited), 18 is field 2
		/// type 2, 24 is field 3 type 0 (varint) and 34 is field 4 type 2.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapObjectsRemovedNetwork Deserialize(Stream stream, Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapObjectsRemovedNetwork instance)
		{
			// Lists are created only when missing. Decoding into a reused instance therefore adds
			// to its existing entries rather than replacing them.
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			
			if(instance.EntityTokens == null)
				instance.EntityTokens = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTokenNetwork>();
			
			
			while(true)
			{
				int keyByte = stream.ReadByte();
				// Reaching the end of the stream is the normal way out of this loop, not an error.
				if(keyByte == -1)
					break;
				
				switch(keyByte)
				{
					
					case 10:
					// A repeated status-code field is merged into the object already decoded,
					// which is protobuf's rule for embedded messages.
					if(instance.StatusCode == null)
						instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
					else
						DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
					continue;
					
					
					
					case 18:
					instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
					continue;
					
					
					
					case 24:
					
					// The varint is read as 64 bits and cut down to int. Serialize sign-extends
					// negative values, so -1 goes out as 0xFFFFFFFFFFFFFFFF and this cast turns it
					// back into -1.
					instance.MapId = (int) ProtocolParser.ReadUInt64(stream);
					
					continue;
					
					case 34:
					instance.EntityTokens.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTokenNetwork.DeserializeLengthDelimited(stream));
					continue;
					
					
				}
				
				
				// The first byte matched no known field. ReadKey finishes decoding the key, which
				// may span several bytes, so the unknown field can be skipped according to its
				// wire type.
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				
				// Protobuf never uses field number 0, so it can only come from a misaligned or
				// corrupt stream.
				if(key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				ProtocolParser.SkipKey(stream, key);
			}
			
			return instance;
		}
		public static Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapObjectsRemovedNetwork DeserializeLengthDelimited(Stream stream, Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapObjectsRemovedNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			
			if(instance.EntityTokens == null)
				instance.EntityTokens = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTokenNetwork>();
			
			// The varint prefix gives the size of the body. Adding the current position turns it
			// into an absolute end offset: a prefix of 20 that finishes at position 5 makes the
			// loop stop at 25.
			long length = (long) ProtocolParser.ReadUInt32(stream);
			length += stream.Position;
			while(stream.Position < length)
			{
				int keyByte = stream.ReadByte();
				// Inside a declared length, running out of bytes means the input is truncated, so
				// the method throws instead of stopping.
				if(keyByte == -1)
					throw new System.IO.EndOfStreamException();
				
				switch(keyByte)
				{
					
					case 10:
					if(instance.StatusCode == null)
						instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
					else
						DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
					continue;
					
					
					
					case 18:
					instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
					continue;
					
					
					
					case 24:
					
					instance.MapId = (int) ProtocolParser.ReadUInt64(stream);
					
					continue;
					
					case 34:
					instance.EntityTokens.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTokenNetwork.DeserializeLengthDelimited(stream));
					continue;
					
					
				}
				
				
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				
				if(key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				ProtocolParser.SkipKey(stream, key);
			}
			
			// A nested field that reads past the end leaves Position beyond the limit, and this
			// check catches that overrun.
			if(stream.Position != length)
				throw new ProtocolBufferException("Read past max limit");
			
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapObjectsRemovedNetwork DeserializeLength(Stream stream, int length, Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapObjectsRemovedNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			
			if(instance.EntityTokens == null)
				instance.EntityTokens = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTokenNetwork>();
			
			// The loop matches DeserializeLengthDelimited, but the end offset comes from the
			// caller's length rather than from a prefix in the stream.
			long limit = stream.Position + length;
			while(stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					throw new System.IO.EndOfStreamException();
				
				switch(keyByte)
				{
					
					case 10:
					if(instance.StatusCode == null)
						instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
					else
						DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
					continue;
					
					
					
					case 18:
					instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
					continue;
					
					
					
					case 24:
					
					instance.MapId = (int) ProtocolParser.ReadUInt64(stream);
					
					continue;
					
					case 34:
					instance.EntityTokens.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTokenNetwork.DeserializeLengthDelimited(stream));
					continue;
					
					
				}
				
				
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				
				if(key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				ProtocolParser.SkipKey(stream, key);
			}
			
			if(stream.Position != limit)
				throw new ProtocolBufferException("Read past max limit");
			
			return instance;
		}
		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}
		
		/// <summary>
		/// Writes the fields in field-number order and adds no length prefix of its own. One
		/// scratch stream taken from ProtocolParser.Stack serves every nested field.
		/// </summary>
		public static void Serialize(Stream stream, Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapObjectsRemovedNetwork instance)
		{
			var msField = ProtocolParser.Stack.Pop();
			
			if(instance.StatusCode != null)
			{
				
				
				stream.WriteByte(10);
				// Clearing the scratch stream first keeps bytes from the previous field out of
				// this one.
				msField.SetLength(0);
				DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				// The nested body has to be fully encoded before its length is known, which is why
				// it passes through the scratch stream instead of going straight to the output.
				uint StatusCodeLength = (uint) msField.Length;
				ProtocolParser.WriteUInt32(stream, StatusCodeLength);
				// GetBuffer exposes the whole underlying array, which can be larger than the data,
				// so only Length bytes are copied.
				stream.Write(msField.GetBuffer(), 0, (int)msField.Length);
			}
			// A null list and an empty list both write nothing, and both decode back as an empty
			// list.
			if(instance.EntityUpdates != null)
			{
				foreach(var kvp in instance.EntityUpdates)
				{
					
					
					stream.WriteByte(18);
					msField.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, kvp);
					uint EntityUpdatesLength = (uint) msField.Length;
					ProtocolParser.WriteUInt32(stream, EntityUpdatesLength);
					stream.Write(msField.GetBuffer(), 0, (int)msField.Length);
				}
			}
			
			
			stream.WriteByte(24);
			// The cast to ulong sign-extends a negative MapId, so a negative value takes ten bytes
			// on the wire.
			ProtocolParser.WriteUInt64(stream, (ulong) instance.MapId);
			
			if(instance.EntityTokens != null)
			{
				foreach(var kvp in instance.EntityTokens)
				{
					
					
					stream.WriteByte(34);
					msField.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTokenNetwork.Serialize(msField, kvp);
					uint EntityTokensLength = (uint) msField.Length;
					ProtocolParser.WriteUInt32(stream, EntityTokensLength);
					stream.Write(msField.GetBuffer(), 0, (int)msField.Length);
				}
			}
			// Puts the scratch stream back in the shared pool for later Serialize calls.
			ProtocolParser.Stack.Push(msField);
		}
		
		/// <summary>
		/// Encodes into a new MemoryStream and returns an array holding only the bytes that were
		/// written.
		/// </summary>
		public static byte[] SerializeToBytes(Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapObjectsRemovedNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapObjectsRemovedNetwork.Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// Encodes the whole message first so its byte count can be written as the varint prefix
		/// that DeserializeLengthDelimited reads.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapObjectsRemovedNetwork instance)
		{
			byte[] buffer = Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapObjectsRemovedNetwork.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint) buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		
		

	}
	
}
