/*
 * Converts a recommended-alliances response to and from the protocol buffer wire format: an
 * optional status message (field 1), a repeated list of entity updates (field 2) and a repeated
 * list of alliance views (field 3). The three stream readers share one field loop and differ only
 * in where they stop: at end of stream, at a varint length prefix, or at a length the caller
 * gives. The byte-array and no-instance overloads wrap a stream and call them. Serialize writes
 * each nested message into a pooled scratch stream first, so its length can be written before its
 * bytes.
 */
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance
{
	[global::System.Serializable]
	public class ResponseRecommendedAlliancesNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		/// <summary>
		/// Field 1, a nested message; null means it was not received, and Serialize writes nothing
		/// for it.
		/// </summary>
		private Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork _StatusCode;
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode
		{
			get { return _StatusCode; }
			set { _StatusCode = value; }
		}
		/// <summary>
		/// Field 2, repeated: each element goes on the wire as its own key, length and body record,
		/// so the count is never sent.
		/// </summary>
		private System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> _EntityUpdates;
		public System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates
		{
			get { return _EntityUpdates; }
			set { _EntityUpdates = value; }
		}
	
		/// <summary>
		/// Field 3, repeated, encoded the same way as the entity updates.
		/// </summary>
		private System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataIAllianceSmallViewNetwork> _RecommendedAlliances;
		public System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataIAllianceSmallViewNetwork> RecommendedAlliances
		{
			get { return _RecommendedAlliances; }
			set { _RecommendedAlliances = value; }
		}
	
		/// <summary>
		/// Reads into this instance rather than a new one, so lists already filled keep their items
		/// and new ones are appended after them.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return ResponseRecommendedAlliancesNetwork.Deserialize(buffer, this);
		}
		
		/// <summary>
		/// Treats everything up to end of stream as one message, so the stream must hold nothing
		/// after it.
		/// </summary>
		public static ResponseRecommendedAlliancesNetwork Deserialize(System.IO.Stream stream)
		{
			var instance = new ResponseRecommendedAlliancesNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		/// <summary>
		/// Expects a varint byte count before the message body, as written by
		/// SerializeLengthDelimited.
		/// </summary>
		public static ResponseRecommendedAlliancesNetwork DeserializeLengthDelimited(System.IO.Stream stream)
		{
			var instance = new ResponseRecommendedAlliancesNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		/// <summary>
		/// The caller supplies the body length, so no prefix is read.
		/// </summary>
		public static ResponseRecommendedAlliancesNetwork DeserializeLength(System.IO.Stream stream, int length)
		{
			var instance = new ResponseRecommendedAlliancesNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static ResponseRecommendedAlliancesNetwork Deserialize(byte[] buffer)
		{
			var instance = new ResponseRecommendedAlliancesNetwork();
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static ResponseRecommendedAlliancesNetwork Deserialize(byte[] buffer, ResponseRecommendedAlliancesNetwork instance)
		{
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Lists are created only when null so the Add calls below work; existing lists are not
		/// cleared. ReadByte returning -1 between fields is the normal end; an empty stream yields
		/// empty lists and a null StatusCode.
		/// </summary>
		public static ResponseRecommendedAlliancesNetwork Deserialize(System.IO.Stream stream, ResponseRecommendedAlliancesNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			if(instance.RecommendedAlliances == null)
				instance.RecommendedAlliances = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataIAllianceSmallViewNetwork>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				// A one-byte key is field number shifted left three bits plus wire type: 10 is
				// field 1, 18 field 2 and 26 field 3, each with wire type 2 (length-delimited).
				switch (keyByte)
				{
					case 10:
						// A repeated status field merges into the object already read instead of
						// replacing it.
						if(instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						// Each occurrence adds exactly one element.
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 26:
						instance.RecommendedAlliances.Add(Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataIAllianceSmallViewNetwork.DeserializeLengthDelimited(stream));
						continue;
					// Field number 0 is never valid, so a zero byte means the stream is out of
					// step.
					case 0:
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					default:
						// Any other byte starts a key that is either longer than one byte or has
						// an unexpected wire type. For example, 8 decodes to field 1 with wire
						// type 0 and is skipped, not read as a status, as are unknown field
						// numbers.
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
		
		public static ResponseRecommendedAlliancesNetwork DeserializeLengthDelimited(System.IO.Stream stream, ResponseRecommendedAlliancesNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			if(instance.RecommendedAlliances == null)
				instance.RecommendedAlliances = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataIAllianceSmallViewNetwork>();
			// The prefix is read first, so the limit is counted from the first body byte. Example:
			// a one-byte prefix 5 read at Position 10 leaves Position 11 and limit 16, so bytes 11
			// to 15 are parsed. The stream must support Position.
			long limit = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// Running out of data before the limit means the stream is shorter than its
				// declared length.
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
					case 26:
						instance.RecommendedAlliances.Add(Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataIAllianceSmallViewNetwork.DeserializeLengthDelimited(stream));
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
			
			// A nested read can consume bytes past the limit. The loop then ends with Position
			// beyond it, and this check turns that into an error.
			if(stream.Position != limit)
				throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
			return instance;
		}
		
		public static ResponseRecommendedAlliancesNetwork DeserializeLength(System.IO.Stream stream, int length, ResponseRecommendedAlliancesNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			if(instance.RecommendedAlliances == null)
				instance.RecommendedAlliances = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataIAllianceSmallViewNetwork>();
			// The limit is counted from the current position, because the caller has already
			// consumed any prefix.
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
					case 26:
						instance.RecommendedAlliances.Add(Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataIAllianceSmallViewNetwork.DeserializeLengthDelimited(stream));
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
			return ResponseRecommendedAlliancesNetwork.SerializeToBytes(this);
		}
		
		/// <summary>
		/// The scratch stream comes from a shared pool. Each nested message is written into it
		/// first because its varint length must come before its bytes.
		/// </summary>
		public static void Serialize(System.IO.Stream stream, ResponseRecommendedAlliancesNetwork instance)
		{
			var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			if (instance.StatusCode != null)
			{
				stream.WriteByte(10);
				// Clearing the scratch stream stops the previous field's bytes from being counted
				// or copied again.
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				var field_StatusCode_length = (uint)msField.Length;
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, field_StatusCode_length);
				// GetBuffer exposes the whole internal array, which can be longer than the data,
				// so only the measured length is copied.
				stream.Write(msField.GetBuffer(), 0, (int)field_StatusCode_length);
			}
			if (instance.EntityUpdates != null)
			{
				// An empty list writes nothing, which a reader cannot tell apart from a null list.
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
			if (instance.RecommendedAlliances != null)
			{
				foreach (var i in instance.RecommendedAlliances)
				{
					stream.WriteByte(26);
					msField.SetLength(0);
					Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataIAllianceSmallViewNetwork.Serialize(msField, i);
					uint field_RecommendedAlliances_length = (uint)msField.Length;
					SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, field_RecommendedAlliances_length);
					stream.Write(msField.GetBuffer(), 0, (int)field_RecommendedAlliances_length);
				}
			}
			// The scratch stream goes back to the pool for later calls.
			SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
		}
		
		/// <summary>
		/// ToArray copies only the bytes written, not the stream's spare capacity.
		/// </summary>
		public static byte[] SerializeToBytes(ResponseRecommendedAlliancesNetwork instance)
		{
			using (var ms = new System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// The whole message is built first so its length is known before the prefix is written.
		/// </summary>
		public static void SerializeLengthDelimited(System.IO.Stream stream, ResponseRecommendedAlliancesNetwork instance)
		{
			var data = SerializeToBytes(instance);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}

}
