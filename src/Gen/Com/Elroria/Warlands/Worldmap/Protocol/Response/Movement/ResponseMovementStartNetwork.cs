/*
 * Reads and writes a protocol-buffer message holding a status-code submessage in field 1, repeated
 * entity updates in field 2 and a hero id in field 3. The static Serialize emits the fields in
 * field order, and ToBytes, SerializeToBytes and SerializeLengthDelimited wrap it. The
 * Deserialize, DeserializeLengthDelimited and DeserializeLength variants share one field-dispatch
 * loop and differ only in how the message's end is found. Decoding into an instance that already
 * holds data appends updates and merges the status.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
namespace Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Movement
{
	[global::System.Serializable]
	public class ResponseMovementStartNetwork : IProtoBuf
	{
		public ResponseMovementStartNetwork ()
		{
		}
		
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
		
		/// <summary>
		/// Never cleared by a read: repeated field-2 records are appended one at a time, and a null
		/// list is replaced by an empty one before decoding starts.
		/// </summary>
		public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
		
		/// <summary>
		/// Written as field 3 on every Serialize call, including when it is 0.
		/// </summary>
		public int HeroId { get; set; }
		
		/// <summary>
		/// Reuses this object as the target, so calling it twice doubles up EntityUpdates unless
		/// the list is cleared in between.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return ResponseMovementStartNetwork.Deserialize(buffer, this);
		}

		/// <summary>
		/// Read from file or stream
		/// </summary>
		public static ResponseMovementStartNetwork Deserialize(Stream stream)
		{
			var instance = new ResponseMovementStartNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		/// <summary>
		/// Expects the message to start with a varint byte count, the form SerializeLengthDelimited
		/// writes.
		/// </summary>
		public static ResponseMovementStartNetwork DeserializeLengthDelimited(Stream stream)
		{
			ResponseMovementStartNetwork instance = new ResponseMovementStartNetwork();
			ResponseMovementStartNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static ResponseMovementStartNetwork DeserializeLength(Stream stream, int length)
		{
			ResponseMovementStartNetwork instance = new ResponseMovementStartNetwork();
			ResponseMovementStartNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static ResponseMovementStartNetwork Deserialize(byte[] buffer)
		{
			var instance = new ResponseMovementStartNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static ResponseMovementStartNetwork Deserialize(byte[] buffer, ResponseMovementStartNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// End of stream is the normal exit here, so the call reads until no bytes remain.
		/// </summary>
		public static ResponseMovementStartNetwork Deserialize(Stream stream, ResponseMovementStartNetwork instance)
		{
			if (instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				// Case values are whole key bytes, where key = (field << 3) | wire type: 10 =
				// field 1 length-delimited, 18 = field 2 length-delimited, 24 = field 3 varint.
				switch (keyByte)
				{
					// Unrecognised fields, and any key that needs more than one byte, go through
					// ReadKey and SkipKey so their payload is passed over; a field number of 0
					// means the stream is corrupt and throws.
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						ProtocolParser.SkipKey(stream, key);
						continue;
					case 10:
					{
						// Keeps an existing status object and decodes into it, so fields set by an
						// earlier record survive unless overwritten.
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
						// Only the low 32 bits are kept; because Serialize sign-extends, a hero id
						// of -2 goes out as a 64-bit varint and comes back as -2.
						instance.HeroId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					}
				}
			}
			
			return instance;
		}

		/// <summary>
		/// Bounded by a varint prefix: the loop ends when Position equals Position-after-prefix +
		/// length, throws if a nested read overshoots it, and throws EndOfStreamException if the
		/// data ends early.
		/// </summary>
		public static ResponseMovementStartNetwork DeserializeLengthDelimited(Stream stream, ResponseMovementStartNetwork instance)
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
						instance.HeroId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					}
				}
			}
			
			return instance;
		}

		/// <summary>
		/// Same bounded loop, but the byte count comes from the caller and is not read from the
		/// stream.
		/// </summary>
		public static ResponseMovementStartNetwork DeserializeLength(Stream stream, int length, ResponseMovementStartNetwork instance)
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
						instance.HeroId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					}
				}
			}
			
			return instance;
		}
		
		public byte[] ToBytes()
		{
			return ResponseMovementStartNetwork.SerializeToBytes(this);
		}

		/// <summary>
		/// Nested messages are serialized into msField, a pooled MemoryStream, because their byte
		/// length must precede them on the wire; the same scratch stream is reset and reused for
		/// the status and for each update.
		/// </summary>
		public static void Serialize(Stream stream, ResponseMovementStartNetwork instance)
		{
			var msField = ProtocolParser.Stack.Pop();
			// A null status produces no field-1 record at all, so a reader keeps whatever status
			// its target instance already holds.
			if (instance.StatusCode != null)
			{
				stream.WriteByte(10);
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				uint length = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, length);
				// GetBuffer exposes the stream's internal array, which may be longer than the
				// data, so the write is capped at length.
				stream.Write(msField.GetBuffer(), 0, (int)length);
			}
			if (instance.EntityUpdates != null)
			{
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
			// The hero id needs no scratch stream, since a varint carries its own end.
			stream.WriteByte(24);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroId);
			// Returns the borrowed scratch stream to the pool.
			ProtocolParser.Stack.Push(msField);
		}
		
		public static byte[] SerializeToBytes(ResponseMovementStartNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Encodes into a byte array first to obtain the byte count, then writes that count as a
		/// varint before the bytes.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, ResponseMovementStartNetwork instance)
		{
			var buffer = SerializeToBytes(instance);
			uint length = (uint)buffer.Length;
			ProtocolParser.WriteUInt32(stream, length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
}
