/*
 * Converts a response holding a status, entity updates, an area id and two building views,
 * Expansion and Tower, between objects and protocol buffer wire format. Every Deserialize overload
 * ends up in one of three loops that differ only in where they stop: at end of stream, at a limit
 * from a varint prefix, or at a limit from a length the caller gives. Each loop switches on the
 * one-byte key and passes nested messages to the length-delimited readers of their own types.
 * Serialize emits fields 1 to 5 in order through a pooled scratch stream, and
 * SerializeLengthDelimited adds the length prefix the bounded reader expects.
 */
#pragma warning disable 1591

#region Designer generated code
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area {
		
		#region ResponseBuyExpansionNetwork
	/// <summary>
	/// Expansion and Tower share the same view type but are fields 4 and 5, so the wire keys, not
	/// the type, tell them apart; EntityUpdates stays null until a Deserialize method creates it.
	/// </summary>
	[global::System.Serializable]
	public class ResponseBuyExpansionNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
		public ResponseBuyExpansionNetwork() {}
		
		#region StatusCode
		/// <summary>
		/// Default is null
		/// </summary>
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
		#endregion

		/// <summary>
		/// Repeated field 2, filled by appending once per occurrence; deserializing into an
		/// instance that already has entries adds to them.
		/// </summary>
		public System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
		
		#region AreaId
		/// <summary>
		/// Field 3 as a varint. It is written through a ulong cast, so negative ids become ten-byte
		/// varints; reading casts the 64-bit value to int, which keeps the low 32 bits and restores
		/// the sign, so -2 round-trips to -2.
		/// </summary>
		public int AreaId { get; set; }
		#endregion

		#region Expansion
		/// <summary>
		/// Default is null
		/// </summary>
		public Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork Expansion { get; set; }
		#endregion

		#region Tower
		/// <summary>
		/// Default is null
		/// </summary>
		public Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork Tower { get; set; }
		#endregion

		/// <summary>
		/// Merges the buffer into this object: properties not present in the buffer keep what they
		/// had.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }

		/// <summary>
		/// Reads until the stream reports its end, so the stream must contain this message only.
		/// </summary>
		public static ResponseBuyExpansionNetwork Deserialize(global::System.IO.Stream stream)
		{
			ResponseBuyExpansionNetwork instance = new ResponseBuyExpansionNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static ResponseBuyExpansionNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			ResponseBuyExpansionNetwork instance = new ResponseBuyExpansionNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		/// <summary>
		/// Bounded by length bytes from the current position, for callers that already know the
		/// body size.
		/// </summary>
		public static ResponseBuyExpansionNetwork DeserializeLength(global::System.IO.Stream stream, int length)
		{
			ResponseBuyExpansionNetwork instance = new ResponseBuyExpansionNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static ResponseBuyExpansionNetwork Deserialize(byte[] buffer)
		{
			ResponseBuyExpansionNetwork instance = new ResponseBuyExpansionNetwork();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Returns the same instance it was given, after merging the buffer into it.
		/// </summary>
		public static ResponseBuyExpansionNetwork Deserialize(byte[] buffer, ResponseBuyExpansionNetwork instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static ResponseBuyExpansionNetwork Deserialize(global::System.IO.Stream stream, ResponseBuyExpansionNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while(true)
			{
				// Tags 10, 18, 34 and 42 are fields 1, 2, 4 and 5 with wire type 2
				// (length-delimited); 24 is field 3 with wire type 0 (varint). Reaching end of
				// stream on a key boundary ends the message normally.
				var key = stream.ReadByte();
				if(key == -1)
					break;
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
					
				#region Expansion
					case 34:
						// If field 4 appears twice, the second copy is merged into the first
						// object; a new one is only created when none exists yet.
						if (instance.Expansion == null)
							instance.Expansion = Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream);
						else
							Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream, instance.Expansion);
						continue;
				#endregion
					
				#region Tower
					// Same handling as Expansion, under key 42 for field 5.
					case 42:
						if (instance.Tower == null)
							instance.Tower = Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream);
						else
							Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream, instance.Tower);
						continue;
				#endregion
					
					// Any other first byte is treated as the start of a full varint key. The field
					// is skipped by its wire type, so unknown or differently typed fields do not
					// stop the parse, while field number 0 signals corrupt data.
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

		public static ResponseBuyExpansionNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, ResponseBuyExpansionNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// limit becomes the absolute end of this message: the prefix value plus the position
			// just after the prefix. With a prefix of 200, which needs two varint bytes, read from
			// position 10, limit is 212.
			long limit = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while(stream.Position < limit)
			{
				var key = stream.ReadByte();
				// Reaching end of stream before the limit means the data was cut short, so this
				// loop throws instead of stopping.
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
					
				#region Expansion
					case 34:
						if (instance.Expansion == null)
							instance.Expansion = Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream);
						else
							Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream, instance.Expansion);
						continue;
				#endregion
					
				#region Tower
					case 42:
						if (instance.Tower == null)
							instance.Tower = Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream);
						else
							Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream, instance.Tower);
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
			
			// Catches a field whose value crossed the end of the message, which the while
			// condition alone would let through.
			if(stream.Position != limit)
				throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
			return instance;
		}

		public static ResponseBuyExpansionNetwork DeserializeLength(global::System.IO.Stream stream, int length, ResponseBuyExpansionNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// Here the limit comes from the argument instead of from the stream, so no prefix is
			// read.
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
					
				#region Expansion
					case 34:
						if (instance.Expansion == null)
							instance.Expansion = Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream);
						else
							Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream, instance.Expansion);
						continue;
				#endregion
					
				#region Tower
					case 42:
						if (instance.Tower == null)
							instance.Tower = Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream);
						else
							Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream, instance.Tower);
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
		
		public static void Serialize(global::System.IO.Stream stream, ResponseBuyExpansionNetwork instance)
		{
			// Each nested message is measured in this pooled scratch stream because its length
			// prefix has to be written before its bytes; the stream goes back to the shared stack
			// at the end.
			var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			
		#region StatusCode
			if (instance.StatusCode != null)
			{
				stream.WriteByte(10);
				// Reset so the length reflects this field only.
				msField.SetLength(0);
				Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				uint sizeStatusCode = (uint)msField.Length;
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, sizeStatusCode);
				stream.Write(msField.GetBuffer(), 0, (int)sizeStatusCode);
			}
		#endregion
			
			// Entries are written one by one, each with key 18 and its own size, so a null or
			// empty list produces no bytes.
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
			// No null check applies to this value type: field 3 always appears in the output, even
			// when it is 0.
			stream.WriteByte(24);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
		#endregion
			
		#region Expansion
			// A null Expansion or Tower is omitted, and a reader leaves that property null.
			if (instance.Expansion != null)
			{
				stream.WriteByte(34);
				msField.SetLength(0);
				Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.Serialize(msField, instance.Expansion);
				uint sizeExpansion = (uint)msField.Length;
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, sizeExpansion);
				// Only the measured size is copied, since GetBuffer can expose unused capacity
				// past the data.
				stream.Write(msField.GetBuffer(), 0, (int)sizeExpansion);
			}
		#endregion
			
		#region Tower
			if (instance.Tower != null)
			{
				stream.WriteByte(42);
				msField.SetLength(0);
				Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.Serialize(msField, instance.Tower);
				uint sizeTower = (uint)msField.Length;
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, sizeTower);
				stream.Write(msField.GetBuffer(), 0, (int)sizeTower);
			}
		#endregion
			
			// Returning the scratch stream to the stack lets later Serialize calls reuse it.
			SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
		}
		
		/// <summary>
		/// Serializes into a fresh MemoryStream and returns a copy of exactly the bytes written.
		/// </summary>
		public static byte[] SerializeToBytes(ResponseBuyExpansionNetwork instance)
		{
			using (var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(global::System.IO.Stream stream, ResponseBuyExpansionNetwork instance)
		{
			// The prefix is the varint byte count of the whole body, the form
			// DeserializeLengthDelimited reads.
			byte[] buffer = SerializeToBytes(instance);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
		#endregion
	
}
#endregion

#pragma warning restore 1591
