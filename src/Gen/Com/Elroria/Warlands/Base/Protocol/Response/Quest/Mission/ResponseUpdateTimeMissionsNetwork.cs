/*
 * Encodes and decodes a protocol-buffer message with four fields: a status code object, a list of
 * entity updates, a time-mission countdown and a list of time-mission views. It is built on the
 * SilentOrbit ProtocolParser helpers. Reading starts from a new or supplied instance and runs one
 * of three loops. The loops match the same four keys and differ only in how the end is found: end
 * of stream, a leading varint length, or a length passed in. Writing emits fields 1 to 4 in order
 * through Serialize, which sizes each nested message in a scratch MemoryStream borrowed from
 * ProtocolParser.Stack. SerializeToBytes and SerializeLengthDelimited build on Serialize.
 */
using System.Collections.Generic;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Quest.Mission
{
	[global::System.Serializable]
	public class ResponseUpdateTimeMissionsNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public ResponseUpdateTimeMissionsNetwork()
		{
		}
		
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
		
		/// <summary>
		/// Repeated field 2. It is appended to on each occurrence while reading, so reading into an
		/// instance that already has entries keeps the old entries and adds the new ones after
		/// them.
		/// </summary>
		public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
		
		/// <summary>
		/// Field 3, a varint that Serialize always writes, even when it is zero. It is written as
		/// (ulong) and read back through an (int) cast, so a negative value such as -5 takes ten
		/// bytes on the wire yet returns as -5.
		/// </summary>
		public int TimeMissionCountdown { get; set; }
		
		/// <summary>
		/// Repeated field 4, key byte 34. It follows the same append-on-read rule as EntityUpdates.
		/// </summary>
		public List<Gen.Com.Elroria.Warlands.Protocol.Data.Quest.DataITimeMissionViewNetwork> TimeMissions { get; set; }
		/// <summary>
		/// Deserializes the whole buffer into this object itself rather than into a new one. The
		/// countdown is overwritten and both lists keep any entries they already had.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}
		public static ResponseUpdateTimeMissionsNetwork Deserialize(global::System.IO.Stream stream)
		{
			var instance = new ResponseUpdateTimeMissionsNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static ResponseUpdateTimeMissionsNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			var instance = new ResponseUpdateTimeMissionsNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static ResponseUpdateTimeMissionsNetwork DeserializeLength(global::System.IO.Stream stream, int length)
		{
			var instance = new ResponseUpdateTimeMissionsNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static ResponseUpdateTimeMissionsNetwork Deserialize(byte[] buffer)
		{
			var instance = new ResponseUpdateTimeMissionsNetwork();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static ResponseUpdateTimeMissionsNetwork Deserialize(byte[] buffer, ResponseUpdateTimeMissionsNetwork instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Reads key bytes until ReadByte returns -1, so the message is assumed to fill the rest of
		/// the stream. The keys 10, 18 and 34 are fields 1, 2 and 4 with wire type 2, a
		/// length-prefixed nested message. The key 24 is field 3 with wire type 0, a varint.
		/// </summary>
		public static ResponseUpdateTimeMissionsNetwork Deserialize(global::System.IO.Stream stream, ResponseUpdateTimeMissionsNetwork instance)
		{
			// Both lists are ensured non-null before the loop because cases 18 and 34 call Add on
			// them directly.
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			if(instance.TimeMissions == null)
				instance.TimeMissions = new List<Gen.Com.Elroria.Warlands.Protocol.Data.Quest.DataITimeMissionViewNetwork>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch(keyByte)
				{
					case 10:
						// If StatusCode already exists, a repeated field 1 is read into that same
						// object instead of replacing it.
						if (instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 24:
						instance.TimeMissionCountdown = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					// 34 decodes as field 4 (34 >> 3) with wire type 2 (34 & 7). Each occurrence
					// reads one nested time-mission view and appends it.
					case 34:
						instance.TimeMissions.Add(Gen.Com.Elroria.Warlands.Protocol.Data.Quest.DataITimeMissionViewNetwork.DeserializeLengthDelimited(stream));
						continue;
					default:
					
						// Keys outside the four cases, including multi-byte keys for field numbers
						// above 15, are decoded from this first byte and the bytes after it. They
						// are then skipped by wire type, so the reader moves past fields it does
						// not know.
						var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						// Field 0 cannot occur in a valid protocol-buffer stream, so it is treated
						// as corruption rather than skipped.
						if(field == 0)
							throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			return instance;
		}

		/// <summary>
		/// Reads a varint length prefix and stops exactly at that many bytes past it. The stream
		/// must expose Position.
		/// </summary>
		public static ResponseUpdateTimeMissionsNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, ResponseUpdateTimeMissionsNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			if(instance.TimeMissions == null)
				instance.TimeMissions = new List<Gen.Com.Elroria.Warlands.Protocol.Data.Quest.DataITimeMissionViewNetwork>();
			long length = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			// Example: Position 100 after the prefix and a length of 40 give limit 140. Reaching
			// exactly 140 ends the read, while overshooting to 141 throws "Read past max limit".
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				// Inside a bounded body, end of stream before limit means the data is truncated,
				// so it throws instead of returning a partial message.
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				
				switch(keyByte)
				{
					case 10:
						if (instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 24:
						instance.TimeMissionCountdown = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 34:
						instance.TimeMissions.Add(Gen.Com.Elroria.Warlands.Protocol.Data.Quest.DataITimeMissionViewNetwork.DeserializeLengthDelimited(stream));
						continue;
					default:
					
						var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if(field == 0)
							throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			return instance;
		}

		/// <summary>
		/// Uses the same bounded loop as DeserializeLengthDelimited, except that the body length
		/// comes from the caller and no prefix is read from the stream.
		/// </summary>
		public static ResponseUpdateTimeMissionsNetwork DeserializeLength(global::System.IO.Stream stream, int length, ResponseUpdateTimeMissionsNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			if(instance.TimeMissions == null)
				instance.TimeMissions = new List<Gen.Com.Elroria.Warlands.Protocol.Data.Quest.DataITimeMissionViewNetwork>();
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				
				switch(keyByte)
				{
					case 10:
						if (instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 24:
						instance.TimeMissionCountdown = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 34:
						instance.TimeMissions.Add(Gen.Com.Elroria.Warlands.Protocol.Data.Quest.DataITimeMissionViewNetwork.DeserializeLengthDelimited(stream));
						continue;
					default:
					
						var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if(field == 0)
							throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			return instance;
		}
		public byte[] ToBytes() { return SerializeToBytes(this); }
		/// <summary>
		/// Fields go out in order 1, 2, 3, 4. Each nested message is serialized into ms1 first so
		/// its byte count can be written as a varint before its body. The one scratch stream is
		/// reused for every nested message because each body is copied to the output before the
		/// next one overwrites it.
		/// </summary>
		public static void Serialize(global::System.IO.Stream stream, ResponseUpdateTimeMissionsNetwork instance)
		{
			global::System.IO.MemoryStream ms1 = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			
			if (instance.StatusCode != null)
			{
				stream.WriteByte(10);
				// Resets the reused scratch stream so the length measured next covers only this
				// nested message.
				ms1.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(ms1, instance.StatusCode);
				uint n1 = (uint)ms1.Length;
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, n1);
				// Only the first Length bytes of the backing array are written, since GetBuffer
				// can return unused capacity beyond them.
				stream.Write(ms1.GetBuffer(), 0, (int)ms1.Length);
			}
			
			if (instance.EntityUpdates != null)
			{
				foreach (var i1 in instance.EntityUpdates)
				{
					stream.WriteByte(18);
					ms1.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(ms1, i1);
					uint n2 = (uint)ms1.Length;
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, n2);
					stream.Write(ms1.GetBuffer(), 0, (int)ms1.Length);
				}
			}
			
			stream.WriteByte(24);
			// Example: a countdown of 200 is written as key 24 followed by the varint bytes 0xC8
			// 0x01.
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.TimeMissionCountdown);
			
			// A null or empty list writes nothing, and every reader then sets TimeMissions to an
			// empty list, so null does not come back as null.
			if (instance.TimeMissions != null)
			{
				foreach (var i2 in instance.TimeMissions)
				{
					stream.WriteByte(34);
					ms1.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.Quest.DataITimeMissionViewNetwork.Serialize(ms1, i2);
					uint n3 = (uint)ms1.Length;
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, n3);
					stream.Write(ms1.GetBuffer(), 0, (int)ms1.Length);
				}
			}
			
			// Returns the borrowed scratch stream to ProtocolParser.Stack once all nested messages
			// have been written.
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms1);
		}

		public static byte[] SerializeToBytes(ResponseUpdateTimeMissionsNetwork instance)
		{
			using (var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				// ToArray returns a copy sized to the bytes actually written.
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(global::System.IO.Stream stream, ResponseUpdateTimeMissionsNetwork instance)
		{
			// The full body is serialized first so its exact length is known for the varint prefix
			// written ahead of it.
			byte[] buffer = SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	
	}
	
}
