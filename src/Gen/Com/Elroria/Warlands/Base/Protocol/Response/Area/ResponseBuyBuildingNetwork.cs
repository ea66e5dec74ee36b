/*
 * Maps a response carrying a status, a list of entity updates, an area id and one building onto
 * protocol buffer wire format and back. The static Deserialize overloads all lead into one of
 * three loops: one reads to the end of the stream, one reads a varint length prefix first, and one
 * is bounded by a length the caller gives. Each loop dispatches on the one-byte key and hands
 * nested messages to the length-delimited readers of their own types. Serialize writes fields in
 * ascending field order, borrowing a scratch MemoryStream from the shared ProtocolParser.Stack to
 * measure each nested message before writing its length prefix. SerializeLengthDelimited produces
 * exactly the form DeserializeLengthDelimited expects.
 */
#pragma warning disable 1591

#region Designer generated code
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area {
		
		#region ResponseBuyBuildingNetwork
	/// <summary>
	/// Plain holder whose four properties map to protobuf fields 1 to 4; the empty constructor
	/// leaves EntityUpdates null until one of the Deserialize methods creates the list.
	/// </summary>
	[global::System.Serializable]
	public class ResponseBuyBuildingNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
		public ResponseBuyBuildingNetwork() {}
		
		#region StatusCode
		/// <summary>
		/// Default is null
		/// </summary>
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
		#endregion

		/// <summary>
		/// Repeated field 2: every occurrence in the input is appended, so a list that already
		/// holds items keeps them when the instance is deserialized into again.
		/// </summary>
		public System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
		
		#region AreaId
		/// <summary>
		/// Field 3, a varint. A negative value is sign-extended to 64 bits when written, so -1
		/// becomes ten varint bytes; the (int) cast on read keeps the low 32 bits, which gives -1
		/// back.
		/// </summary>
		public int AreaId { get; set; }
		#endregion

		#region Building
		/// <summary>
		/// Default is null
		/// </summary>
		public Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork Building { get; set; }
		#endregion

		/// <summary>
		/// Deserializes into this instance rather than a new one, so fields absent from the buffer
		/// keep their current values and entity updates are appended to the existing list.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }

		/// <summary>
		/// Consumes the stream up to its end, so it only suits a stream that holds exactly one
		/// message; a message embedded among others needs DeserializeLengthDelimited.
		/// </summary>
		public static ResponseBuyBuildingNetwork Deserialize(global::System.IO.Stream stream)
		{
			ResponseBuyBuildingNetwork instance = new ResponseBuyBuildingNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static ResponseBuyBuildingNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			ResponseBuyBuildingNetwork instance = new ResponseBuyBuildingNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		/// <summary>
		/// Reads exactly length bytes from the current position; the caller supplies the size
		/// instead of a prefix in the stream.
		/// </summary>
		public static ResponseBuyBuildingNetwork DeserializeLength(global::System.IO.Stream stream, int length)
		{
			ResponseBuyBuildingNetwork instance = new ResponseBuyBuildingNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		/// <summary>
		/// The MemoryStream wraps the buffer, and the whole buffer is read as one message.
		/// </summary>
		public static ResponseBuyBuildingNetwork Deserialize(byte[] buffer)
		{
			ResponseBuyBuildingNetwork instance = new ResponseBuyBuildingNetwork();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static ResponseBuyBuildingNetwork Deserialize(byte[] buffer, ResponseBuyBuildingNetwork instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static ResponseBuyBuildingNetwork Deserialize(global::System.IO.Stream stream, ResponseBuyBuildingNetwork instance)
		{
			// Created here rather than in the constructor, so the case 18 branch can always call
			// Add.
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while(true)
			{
				// Each key is first tried as a single byte. The tag is the field number times 8
				// plus the wire type, so 10, 18 and 34 are fields 1, 2 and 4 with wire type 2
				// (length-delimited), and 24 is field 3 with wire type 0 (varint). End of stream
				// here is the normal way out of the loop.
				var key = stream.ReadByte();
				if(key == -1)
					break;
				switch(key)
				{
					
				#region StatusCode
					case 10:
						// A second occurrence of field 1 is merged into the object already read
						// rather than replacing it, following protobuf rules for nested messages.
						if (instance.StatusCode == null)
							instance.StatusCode = Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
				#endregion
					
					case 18:
						instance.EntityUpdates.Add(Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					
				#region AreaId
					case 24:
						instance.AreaId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
				#endregion
					
				#region Building
					case 34:
						if (instance.Building == null)
							instance.Building = Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream);
						else
							Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream, instance.Building);
						continue;
				#endregion
					
					// Keys not matched above are decoded in full, starting from this first byte,
					// and their value is skipped by wire type. These include fields above 15,
					// whose key needs two or more bytes, unknown fields, and known fields with
					// another wire type. Field 0 cannot occur in valid data, so it aborts the
					// parse.
					default:
						SilentOrbit.ProtocolBuffers.Key keyStruct = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
						uint field = keyStruct.Field;
						if(field == 0)
							throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, keyStruct);
						break;
				}
			}
			
			return instance;
		}

		public static ResponseBuyBuildingNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, ResponseBuyBuildingNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The varint prefix gives the body size; adding the position after the prefix gives
			// the absolute end. For a prefix of 5 read at position 0, the prefix takes one byte
			// and limit is 6.
			long limit = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while(stream.Position < limit)
			{
				var key = stream.ReadByte();
				// Inside a bounded body, running out of bytes before the limit means the input was
				// truncated, so unlike the unbounded loop this throws.
				if(key == -1)
					throw new global::System.IO.EndOfStreamException();
				switch(key)
				{
					
				#region StatusCode
					case 10:
						if (instance.StatusCode == null)
							instance.StatusCode = Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
				#endregion
					
					case 18:
						instance.EntityUpdates.Add(Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					
				#region AreaId
					case 24:
						instance.AreaId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
				#endregion
					
				#region Building
					case 34:
						if (instance.Building == null)
							instance.Building = Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream);
						else
							Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream, instance.Building);
						continue;
				#endregion
					
					default:
						SilentOrbit.ProtocolBuffers.Key keyStruct = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
						uint field = keyStruct.Field;
						if(field == 0)
							throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, keyStruct);
						break;
				}
			}
			
			// A nested value that ran past the limit leaves the position beyond it; this check
			// rejects that case instead of returning a half-merged message.
			if(stream.Position != limit)
				throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
			return instance;
		}

		public static ResponseBuyBuildingNetwork DeserializeLength(global::System.IO.Stream stream, int length, ResponseBuyBuildingNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// Same loop as the length-delimited version, with the body size taken from the
			// argument; a length of 0 reads no field.
			long limit = stream.Position + length;
			while(stream.Position < limit)
			{
				var key = stream.ReadByte();
				if(key == -1)
					throw new global::System.IO.EndOfStreamException();
				switch(key)
				{
					
				#region StatusCode
					case 10:
						if (instance.StatusCode == null)
							instance.StatusCode = Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
				#endregion
					
					case 18:
						instance.EntityUpdates.Add(Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					
				#region AreaId
					case 24:
						instance.AreaId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
				#endregion
					
				#region Building
					case 34:
						if (instance.Building == null)
							instance.Building = Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream);
						else
							Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream, instance.Building);
						continue;
				#endregion
					
					default:
						SilentOrbit.ProtocolBuffers.Key keyStruct = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
						uint field = keyStruct.Field;
						if(field == 0)
							throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, keyStruct);
						break;
				}
			}
			
			if(stream.Position != limit)
				throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
			return instance;
		}
		public byte[] ToBytes() { return SerializeToBytes(this); }
		
		public static void Serialize(global::System.IO.Stream stream, ResponseBuyBuildingNetwork instance)
		{
			// A scratch stream is borrowed from the shared ProtocolParser.Stack and pushed back at
			// the end. Each nested message is written into it first because its byte length has to
			// precede its content.
			var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			
		#region StatusCode
			if (instance.StatusCode != null)
			{
				stream.WriteByte(10);
				// Cleared before each use so bytes from a previous field are not counted.
				msField.SetLength(0);
				Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				uint sizeStatusCode = (uint)msField.Length;
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, sizeStatusCode);
				// GetBuffer returns the underlying array, which can be longer than the data, so
				// only sizeStatusCode bytes are copied.
				stream.Write(msField.GetBuffer(), 0, (int)sizeStatusCode);
			}
		#endregion
			
			// A null list and an empty list both write nothing. Each entry gets its own key and
			// length prefix, which is how the reader rebuilds the list.
			if (instance.EntityUpdates != null)
			{
				foreach (Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork entry in instance.EntityUpdates)
				{
					stream.WriteByte(18);
					msField.SetLength(0);
					Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, entry);
					uint sizeEntityUpdates = (uint)msField.Length;
					SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, sizeEntityUpdates);
					stream.Write(msField.GetBuffer(), 0, (int)sizeEntityUpdates);
				}
			}
			
		#region AreaId
			// Written unconditionally, so an AreaId of 0 still costs two bytes: key 24 and a zero
			// varint.
			stream.WriteByte(24);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
		#endregion
			
		#region Building
			// A null Building is left out and stays null after a round trip.
			if (instance.Building != null)
			{
				stream.WriteByte(34);
				msField.SetLength(0);
				Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.Serialize(msField, instance.Building);
				uint sizeBuilding = (uint)msField.Length;
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, sizeBuilding);
				stream.Write(msField.GetBuffer(), 0, (int)sizeBuilding);
			}
		#endregion
			
			SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
		}
		
		/// <summary>
		/// ToArray copies only the written bytes, not the MemoryStream's spare capacity.
		/// </summary>
		public static byte[] SerializeToBytes(ResponseBuyBuildingNetwork instance)
		{
			using (var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(global::System.IO.Stream stream, ResponseBuyBuildingNetwork instance)
		{
			// The message is serialized in full first so its size is known for the varint prefix
			// that DeserializeLengthDelimited reads back.
			byte[] buffer = SerializeToBytes(instance);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
		#endregion
	
}
#endregion

#pragma warning restore 1591
