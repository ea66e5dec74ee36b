/*
 * Converts an area-construction update response between object form and the Protocol Buffers wire
 * format with the SilentOrbit ProtocolParser helpers. Field 1 is a status code, field 2 a repeated
 * entity update list, field 3 the area id as a varint and field 4 the building under construction.
 * Fields 1, 2 and 4 are written as length-delimited nested messages. Three parsers share one
 * field-dispatch loop and differ only in where they stop: the end of the stream, a varint length
 * prefix, or a length the caller passes in. Serialize emits fields in field-number order and
 * borrows scratch MemoryStreams from ProtocolParser.Stack to measure nested messages before
 * writing them.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area
{	
	/// <summary>
	/// Wire message type; a new instance has null references and an AreaId of 0, and the
	/// deserializers replace a null EntityUpdates with an empty list.
	/// </summary>
	[System.Serializable]
	public class ResponseUpdateAreaConstructionNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public ResponseUpdateAreaConstructionNetwork()
		{
		}
		
		/// <summary>
		/// Field 1; left out of the output when null.
		/// </summary>
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
		
		/// <summary>
		/// Repeated field 2; deserializing appends to any entries already present.
		/// </summary>
		public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
		
		/// <summary>
		/// Id of the area that is under construction.
		/// </summary>
		public int AreaId { get; set; }
		
		/// <summary>
		/// The building under construction.
		/// </summary>
		public Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork ConstructionBuilding { get; set; }
		
		/// <summary>
		/// Parses into this object, so the values read overwrite AreaId, merge into existing nested
		/// objects and append to EntityUpdates.
		/// </summary>
		public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return ResponseUpdateAreaConstructionNetwork.Deserialize(buffer, this);
		}
		
		/// <summary>
		/// Reads until the stream reports end of data.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area.ResponseUpdateAreaConstructionNetwork Deserialize(System.IO.Stream stream)
		{
			var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area.ResponseUpdateAreaConstructionNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		/// <summary>
		/// Reads a varint byte count and then exactly that many bytes of message.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area.ResponseUpdateAreaConstructionNetwork DeserializeLengthDelimited(System.IO.Stream stream)
		{
			var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area.ResponseUpdateAreaConstructionNetwork();
			ResponseUpdateAreaConstructionNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		/// <summary>
		/// Bounded read where the caller, not the stream, supplies the byte count.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area.ResponseUpdateAreaConstructionNetwork DeserializeLength(System.IO.Stream stream, int length)
		{
			var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area.ResponseUpdateAreaConstructionNetwork();
			ResponseUpdateAreaConstructionNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area.ResponseUpdateAreaConstructionNetwork Deserialize(byte[] buffer)
		{
			var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area.ResponseUpdateAreaConstructionNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Merges into the given instance and returns it.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area.ResponseUpdateAreaConstructionNetwork Deserialize(byte[] buffer, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area.ResponseUpdateAreaConstructionNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Deserialize(ms, instance);
		}
		
		/// <summary>
		/// Unbounded parser behind the stream and buffer overloads.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area.ResponseUpdateAreaConstructionNetwork Deserialize(Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area.ResponseUpdateAreaConstructionNetwork instance)
		{
			// Only EntityUpdates is prepared here; StatusCode and ConstructionBuilding are created
			// when they first appear.
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while (true)
			{
				// End of stream is the normal exit, so nothing may follow the message on this
				// stream.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte) {
					// Raw key byte (field << 3) | wire type: 10 is field 1 and 18 is field 2, both
					// length-delimited.
					case 10:
					
						if(instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
					
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					// 24 is field 3 with wire type 0, a varint.
					case 24:
						// The value is read as 64 bits and then narrowed. A negative AreaId,
						// written as a sign-extended ten-byte varint, therefore comes back
						// unchanged: -1 is written as 0xFFFFFFFFFFFFFFFF and casts back to -1.
						instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					// 34 is field 4, length-delimited.
					case 34:
					
						// A repeated building field merges into the existing object instead of
						// replacing it.
						if(instance.ConstructionBuilding == null)
							instance.ConstructionBuilding = Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream, instance.ConstructionBuilding);
						continue;
				}
				
				// Other bytes begin either multi-byte keys or known fields with an unexpected wire
				// type; the key is decoded in full and its value skipped.
				var key = ProtocolParser.ReadKey((byte) keyByte, stream);
				
				switch (key.Field) {
					default:
						ProtocolParser.SkipKey(stream, key);
						break;
					case 0:
						// Field 0 cannot occur in valid Protocol Buffers data, so this flags a
						// corrupt or misaligned stream.
						throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				}
			}
			
			return instance;
		}
		
		/// <summary>
		/// Bounded parser for nested or framed messages; it needs a stream whose Position can be
		/// read.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area.ResponseUpdateAreaConstructionNetwork DeserializeLengthDelimited(Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area.ResponseUpdateAreaConstructionNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			long limit = ProtocolParser.ReadUInt32(stream);
			// Turns the relative count into an absolute end position: starting at position 20 with
			// a one-byte prefix of 8, the limit becomes 29.
			limit += stream.Position;
			while (true)
			{
				// Stopping exactly on the limit ends the message; overshooting means a nested
				// field ran past the frame.
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}
				
				// Reaching end of data inside the frame is an error here.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				
				switch (keyByte) {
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
					
						if(instance.ConstructionBuilding == null)
							instance.ConstructionBuilding = Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream, instance.ConstructionBuilding);
						continue;
				}
				
				var key = ProtocolParser.ReadKey((byte) keyByte ,stream);
				
				switch (key.Field) {
					default:
						ProtocolParser.SkipKey(stream, key);
						break;
					case 0:
						throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				}
			}
			
			
			return instance;
			
		}
		
		/// <summary>
		/// Same loop as DeserializeLengthDelimited with the count passed in; the limit counts from
		/// the current position.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area.ResponseUpdateAreaConstructionNetwork DeserializeLength(Stream stream, int length, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area.ResponseUpdateAreaConstructionNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}
				
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				
				switch (keyByte) {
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
					
						if(instance.ConstructionBuilding == null)
							instance.ConstructionBuilding = Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream, instance.ConstructionBuilding);
						continue;
				}
				
				var key = ProtocolParser.ReadKey((byte) keyByte ,stream);
				
				switch (key.Field) {
					default:
						ProtocolParser.SkipKey(stream, key);
						break;
					case 0:
						throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				}
			}
			
			
			return instance;
			
		}
		
		/// <summary>
		/// Returns a fresh array holding the serialized message without a length prefix.
		/// </summary>
		public byte[] ToBytes()
		{
			return ResponseUpdateAreaConstructionNetwork.SerializeToBytes(this);
		}
		
		        
		/// <summary>
		/// Writes field 1, the field 2 entries, field 3 and then field 4. Null references and null
		/// or empty lists produce no bytes, but AreaId is written even when it is 0.
		/// </summary>
		public static void Serialize(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area.ResponseUpdateAreaConstructionNetwork instance)
		{
			// Popped unconditionally and pushed back at the end, which keeps the shared pool
			// balanced even when StatusCode is null.
			var msStatusCode = (MemoryStream)ProtocolParser.Stack.Pop();
			if (instance.StatusCode != null)
			{
				
				stream.WriteByte(0x0a);
				// Clears leftover bytes from the reused scratch stream so Length matches this
				// nested message.
				msStatusCode.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msStatusCode, instance.StatusCode);
				var length = (uint)msStatusCode.Length;
				ProtocolParser.WriteUInt32(stream, length);
				// GetBuffer returns the full backing array, which may be larger than the data, so
				// the write is bounded by Length.
				stream.Write(msStatusCode.GetBuffer(), 0, (int)msStatusCode.Length);
			}
			if (instance.EntityUpdates != null)
			{
				// Shared by all entries, truncated before each one and returned once the loop
				// ends.
				var msEntityUpdates = (MemoryStream)ProtocolParser.Stack.Pop();
				foreach(var entityUpdatesEntry in instance.EntityUpdates)
				{
					
					stream.WriteByte(0x12);
					msEntityUpdates.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msEntityUpdates, entityUpdatesEntry);
					var length = (uint)msEntityUpdates.Length;
					ProtocolParser.WriteUInt32(stream, length);
					stream.Write(msEntityUpdates.GetBuffer(), 0, (int)msEntityUpdates.Length);
				}
				ProtocolParser.Stack.Push(msEntityUpdates);
			}
			
			// 0x18 is field 3 as a varint; an AreaId of 5 produces the bytes 0x18 0x05.
			stream.WriteByte(0x18);
	        // The cast to ulong sign-extends negative values, so any negative id takes ten varint
	        // bytes.
	        ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
			if (instance.ConstructionBuilding != null)
			{
				// Borrowed only when the building is present, and returned inside this block.
				var msConstructionBuilding = (MemoryStream)ProtocolParser.Stack.Pop();
				
				stream.WriteByte(0x22);
				msConstructionBuilding.SetLength(0);
				Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.Serialize(msConstructionBuilding, instance.ConstructionBuilding);
				var length = (uint)msConstructionBuilding.Length;
				ProtocolParser.WriteUInt32(stream, length);
				stream.Write(msConstructionBuilding.GetBuffer(), 0, (int)msConstructionBuilding.Length);
				ProtocolParser.Stack.Push(msConstructionBuilding);
			}
			// Returns the first scratch stream last.
			ProtocolParser.Stack.Push(msStatusCode);
		}
		
		/// <summary>
		/// Serializes into a private MemoryStream and copies out just the bytes written.
		/// </summary>
		public static byte[] SerializeToBytes(Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area.ResponseUpdateAreaConstructionNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area.ResponseUpdateAreaConstructionNetwork.Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// Frames the message with a varint byte count, the form DeserializeLengthDelimited reads;
		/// the bytes are built first so the count can come before them.
		/// </summary>
		public static void SerializeLengthDelimited(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area.ResponseUpdateAreaConstructionNetwork instance)
		{
			var data = ResponseUpdateAreaConstructionNetwork.SerializeToBytes(instance);
	        ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}
	
}
