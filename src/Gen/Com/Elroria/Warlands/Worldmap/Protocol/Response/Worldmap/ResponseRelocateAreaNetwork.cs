/*
 * Converts a relocate-area response to and from the protocol buffer wire format: an optional
 * status message, repeated entity updates, an area id, an optional hex location and a cooldown
 * duration. Three stream readers run the same field loop and stop at end of stream, after a
 * varint-prefixed length, or after a length the caller passes. The byte-array overloads and
 * ToObject wrap the buffer in a memory stream and call them. Serialize writes the two integers on
 * every call and the nested messages only when present, measuring each nested message in a pooled
 * scratch stream first.
 */
namespace Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap
{
	[global::System.Serializable]
	public class ResponseRelocateAreaNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		/// <summary>
		/// Field 1, nested; stays null if the message did not carry it.
		/// </summary>
		private Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork _StatusCode;
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode
		{
			get { return _StatusCode; }
			set { _StatusCode = value; }
		}
		/// <summary>
		/// Field 2, repeated; each element is a separate key, length and body record on the wire.
		/// </summary>
		private System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> _EntityUpdates;
		public System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates
		{
			get { return _EntityUpdates; }
			set { _EntityUpdates = value; }
		}

		/// <summary>
		/// Field 3, a varint. Serialize always writes it, so a zero value still takes two bytes on
		/// the wire.
		/// </summary>
		private int _AreaId;
		public int AreaId
		{
			get { return _AreaId; }
			set { _AreaId = value; }
		}
		/// <summary>
		/// Field 4, a nested message that is left out of the output when null.
		/// </summary>
		private Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork _Location;
		public Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork Location
		{
			get { return _Location; }
			set { _Location = value; }
		}
		/// <summary>
		/// Field 5, a varint, written on every call like the area id.
		/// </summary>
		private int _CooldownDuration;
		public int CooldownDuration
		{
			get { return _CooldownDuration; }
			set { _CooldownDuration = value; }
		}
		/// <summary>
		/// Merges the buffer into this object: scalars are overwritten, nested messages are merged,
		/// and list items are appended.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return ResponseRelocateAreaNetwork.Deserialize(buffer, this);
		}
		
		/// <summary>
		/// Consumes the rest of the stream as a single message.
		/// </summary>
		public static ResponseRelocateAreaNetwork Deserialize(System.IO.Stream stream)
		{
			var instance = new ResponseRelocateAreaNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		/// <summary>
		/// Reads a varint byte count first, matching what SerializeLengthDelimited writes.
		/// </summary>
		public static ResponseRelocateAreaNetwork DeserializeLengthDelimited(System.IO.Stream stream)
		{
			var instance = new ResponseRelocateAreaNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		/// <summary>
		/// Uses a length the caller has already read, so no prefix is read here.
		/// </summary>
		public static ResponseRelocateAreaNetwork DeserializeLength(System.IO.Stream stream, int length)
		{
			var instance = new ResponseRelocateAreaNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static ResponseRelocateAreaNetwork Deserialize(byte[] buffer)
		{
			var instance = new ResponseRelocateAreaNetwork();
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static ResponseRelocateAreaNetwork Deserialize(byte[] buffer, ResponseRelocateAreaNetwork instance)
		{
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Only the list needs creating up front, because the scalar cases assign and the nested
		/// cases test for null themselves. The loop ends cleanly only when end of stream falls
		/// between fields.
		/// </summary>
		public static ResponseRelocateAreaNetwork Deserialize(System.IO.Stream stream, ResponseRelocateAreaNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				// Single-byte keys are handled directly: 24 and 40 are fields 3 and 5 with wire
				// type 0 (varint), and 10, 18 and 34 are fields 1, 2 and 4 with wire type 2
				// (length-delimited).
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
						// The value is read as 64 bits and cast down, so a negative id written as
						// a 10-byte varint keeps its low 32 bits and comes back as the same int. A
						// later occurrence overwrites an earlier one.
						instance.AreaId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 34:
						// A second location field is merged into the existing object instead of
						// replacing it.
						if(instance.Location == null)
							instance.Location = Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.Location);
						continue;
					case 40:
						instance.CooldownDuration = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					// A zero key byte cannot begin a valid key.
					case 0:
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					default:
						// Longer keys and known fields with the wrong wire type land here. For
						// example, byte 32 is field 4 with wire type 0; it is skipped, not parsed
						// as a location.
						var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						switch(key.Field)
						{
							case 0:
								throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
							default:
								SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
								break;
						}
						continue;
				}
			}
			
			return instance;
		}
		
		public static ResponseRelocateAreaNetwork DeserializeLengthDelimited(System.IO.Stream stream, ResponseRelocateAreaNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The limit is measured from just after the prefix. Example: a prefix of 12 that ends
			// at Position 3 gives limit 15.
			long limit = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// End of stream inside the limit means the body is shorter than its declared
				// length.
				if(keyByte == -1)
					throw new System.IO.EndOfStreamException();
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
						instance.AreaId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 34:
						if(instance.Location == null)
							instance.Location = Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.Location);
						continue;
					case 40:
						instance.CooldownDuration = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 0:
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					default:
						var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						switch(key.Field)
						{
							case 0:
								throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
							default:
								SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
								break;
						}
						continue;
				}
			}
			
			// Catches a nested read that went past the limit, which leaves Position greater than
			// it.
			if(stream.Position != limit)
				throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
			return instance;
		}
		
		public static ResponseRelocateAreaNetwork DeserializeLength(System.IO.Stream stream, int length, ResponseRelocateAreaNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// There is no prefix, so the limit starts from wherever the stream already is.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					throw new System.IO.EndOfStreamException();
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
						instance.AreaId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 34:
						if(instance.Location == null)
							instance.Location = Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.Location);
						continue;
					case 40:
						instance.CooldownDuration = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 0:
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					default:
						var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						switch(key.Field)
						{
							case 0:
								throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
							default:
								SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
								break;
						}
						continue;
				}
			}
			
			if(stream.Position != limit)
				throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
			return instance;
		}
		
		public byte[] ToBytes()
		{
			return ResponseRelocateAreaNetwork.SerializeToBytes(this);
		}
		
		/// <summary>
		/// The pooled scratch stream holds each nested message while its length is measured,
		/// because that length is written before the message bytes.
		/// </summary>
		public static void Serialize(System.IO.Stream stream, ResponseRelocateAreaNetwork instance)
		{
			var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			if (instance.StatusCode != null)
			{
				stream.WriteByte(10);
				// Truncating the scratch stream drops whatever the previous nested field left in
				// it.
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				var field_StatusCode_length = (uint)msField.Length;
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, field_StatusCode_length);
				// Only the measured byte count is copied from GetBuffer's array, which may have
				// unused capacity at its end.
				stream.Write(msField.GetBuffer(), 0, (int)field_StatusCode_length);
			}
			if (instance.EntityUpdates != null)
			{
				foreach (var i in instance.EntityUpdates)
				{
					stream.WriteByte(18);
					msField.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, i);
					uint field_EntityUpdates_length = (uint)msField.Length;
					SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, field_EntityUpdates_length);
					stream.Write(msField.GetBuffer(), 0, (int)field_EntityUpdates_length);
				}
			}
			// The cast to ulong sign-extends, so a negative value becomes a 10-byte varint.
			// Example: 300 is written as key 24 followed by 0xAC 0x02, the low seven bits with the
			// continuation flag, then 300 shifted right by 7, which is 2.
			stream.WriteByte(24);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
			if (instance.Location != null)
			{
				stream.WriteByte(34);
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.Serialize(msField, instance.Location);
				var field_Location_length = (uint)msField.Length;
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, field_Location_length);
				stream.Write(msField.GetBuffer(), 0, (int)field_Location_length);
			}
			// Written even when zero, so the reader always sees the cooldown field.
			stream.WriteByte(40);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.CooldownDuration);
			// Returns the scratch stream to the pool so later Serialize calls can reuse it.
			SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
		}
		
		/// <summary>
		/// ToArray returns exactly the written bytes.
		/// </summary>
		public static byte[] SerializeToBytes(ResponseRelocateAreaNetwork instance)
		{
			using (var ms = new System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// Serializes to an array first so the length prefix can be written ahead of the body.
		/// </summary>
		public static void SerializeLengthDelimited(System.IO.Stream stream, ResponseRelocateAreaNetwork instance)
		{
			var data = SerializeToBytes(instance);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}

}
