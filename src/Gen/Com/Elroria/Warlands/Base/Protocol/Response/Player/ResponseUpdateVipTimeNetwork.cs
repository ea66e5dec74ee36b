/*
 * Reads and writes a protocol-buffer message that holds a status code object, a list of entity
 * updates and a VIP time duration, using the SilentOrbit ProtocolParser helpers. Each read entry
 * point creates an instance or takes one, then runs one of three loops. The loops match the same
 * keys and differ only in where they stop: at end of stream, at a varint length prefix, or at a
 * length the caller passes in. Writing goes through Serialize, which borrows a scratch
 * MemoryStream from ProtocolParser.Stack to measure each nested message before emitting it with
 * its length. SerializeToBytes and SerializeLengthDelimited both build on Serialize.
 */
using System.Collections.Generic;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Player
{
	[global::System.Serializable]
	public class ResponseUpdateVipTimeNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public ResponseUpdateVipTimeNetwork()
		{
		}
		
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
		
		/// <summary>
		/// Repeated field 2. The readers create an empty list when this is null and append each
		/// occurrence, so reading into an instance that already holds entries adds to them rather
		/// than replacing them.
		/// </summary>
		public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
		
		/// <summary>
		/// Field 3. Serialize writes it as a varint every time, even when it is zero. Negative
		/// values survive the round trip: -1 is written as (ulong) 0xFFFFFFFFFFFFFFFF, which takes
		/// ten varint bytes, and the (int) cast on read keeps the low 32 bits, giving -1 again.
		/// </summary>
		public int VipTimeDuration { get; set; }
		/// <summary>
		/// Fills this object in place from the whole buffer. VipTimeDuration is overwritten, an
		/// existing StatusCode is handed to its own reader as the target, and EntityUpdates grows.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}
		public static ResponseUpdateVipTimeNetwork Deserialize(global::System.IO.Stream stream)
		{
			var instance = new ResponseUpdateVipTimeNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static ResponseUpdateVipTimeNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			var instance = new ResponseUpdateVipTimeNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static ResponseUpdateVipTimeNetwork DeserializeLength(global::System.IO.Stream stream, int length)
		{
			var instance = new ResponseUpdateVipTimeNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static ResponseUpdateVipTimeNetwork Deserialize(byte[] buffer)
		{
			var instance = new ResponseUpdateVipTimeNetwork();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static ResponseUpdateVipTimeNetwork Deserialize(byte[] buffer, ResponseUpdateVipTimeNetwork instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Treats everything up to the end of the stream as this message, so a ReadByte result of
		/// -1 between fields ends the loop normally. Each case value is a one-byte key, the field
		/// number shifted left three bits plus the wire type: 10 is field 1 length-delimited, 18 is
		/// field 2 length-delimited and 24 is field 3 varint.
		/// </summary>
		public static ResponseUpdateVipTimeNetwork Deserialize(global::System.IO.Stream stream, ResponseUpdateVipTimeNetwork instance)
		{
			// The list is created before the loop so the field 2 case can call Add without a null
			// check.
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch(keyByte)
				{
					case 10:
						// A second field 1 in the stream is read into the existing StatusCode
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
						instance.VipTimeDuration = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					default:
					
						// Any first byte that is not one of the expected keys is decoded here,
						// together with the bytes after it when the key needs more than one. The
						// field is then skipped according to its wire type, so unknown fields do
						// not stop the read.
						var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						// Field number 0 is never valid in the protocol-buffer format, so it means
						// the stream is corrupt or the reader has lost its place.
						if(field == 0)
							throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			return instance;
		}

		/// <summary>
		/// Reads a varint byte count first and then parses exactly that many bytes. The stream must
		/// support Position, because the stop test compares Position to limit.
		/// </summary>
		public static ResponseUpdateVipTimeNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, ResponseUpdateVipTimeNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			long length = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			// Example: if Position is 50 after the prefix and the prefix is 12, the body ends at
			// 62. Landing on 62 after a field stops cleanly. Landing on 63 means the prefix and
			// the contents disagree, so the loop throws.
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
				// Running out of bytes before limit is an error here, unlike the unbounded reader,
				// where end of stream is the normal stop.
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
						instance.VipTimeDuration = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
		/// Runs the same bounded loop as DeserializeLengthDelimited, but the caller supplies the
		/// byte count instead of it being read from the stream.
		/// </summary>
		public static ResponseUpdateVipTimeNetwork DeserializeLength(global::System.IO.Stream stream, int length, ResponseUpdateVipTimeNetwork instance)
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
						instance.VipTimeDuration = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
		/// Writes the fields in number order: 1, 2, 3. Each nested message is first serialized into
		/// the scratch stream ms1 so its length is known, then emitted as key byte, varint length
		/// and body. For example, a 3-byte status code body produces 10, 3 and then those 3 bytes.
		/// </summary>
		public static void Serialize(global::System.IO.Stream stream, ResponseUpdateVipTimeNetwork instance)
		{
			global::System.IO.MemoryStream ms1 = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			
			if (instance.StatusCode != null)
			{
				stream.WriteByte(10);
				// Clears whatever the previous use left in the reused scratch stream.
				ms1.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(ms1, instance.StatusCode);
				uint n1 = (uint)ms1.Length;
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, n1);
				// GetBuffer returns the whole backing array, which may be longer than the data, so
				// only Length bytes are copied.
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
			// Example: 300 is written as key 24 followed by the varint bytes 0xAC 0x02.
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.VipTimeDuration);
			
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms1);
		}

		public static byte[] SerializeToBytes(ResponseUpdateVipTimeNetwork instance)
		{
			using (var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				// ToArray copies out only the bytes written, not the stream's spare capacity.
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(global::System.IO.Stream stream, ResponseUpdateVipTimeNetwork instance)
		{
			// The body is built in full first because its length has to be written as a varint
			// prefix ahead of it.
			byte[] buffer = SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	
	}
	
}
