/*
 * Converts a construction-finished response between C# objects and the protocol buffers wire
 * format. Every reader walks key bytes in a loop and dispatches on the key. Message fields are
 * decoded through the nested types' own length-delimited readers, and unknown keys are skipped.
 * The readers differ only in where the message ends: at the end of the stream, at a varint length
 * prefix, or at a length the caller passes in. Serialize writes fields in key order. It borrows a
 * scratch MemoryStream from ProtocolParser.Stack to size each nested message and must push it back
 * when done.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;


namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area
{
	[global::System.Serializable]
	public class ResponseConstructionFinishedNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
		{
    public ResponseConstructionFinishedNetwork() {
    }
    
    public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
    
    /// <summary>
    /// Every reader creates this list before its loop, so after any decode it is non-null. Decoding
    /// into an existing instance appends to the entries already there rather than replacing them.
    /// </summary>
    public System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
    
    /// <summary>
    /// Travels as a varint. A negative id is cast to ulong on write, so -1 becomes
    /// 0xFFFFFFFFFFFFFFFF, a ten-byte varint. On read, the int cast keeps the low 32 bits and gives
    /// -1 back.
    /// </summary>
    public int AreaId { get; set; }
    
    public Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork Building { get; set; }
    
    public bool Stored { get; set; }

			/// <summary>
			/// Fills this same object from the whole buffer. Fields absent from the buffer keep
			/// their current values.
			/// </summary>
			public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject (byte[] buffer)
			{
				return ResponseConstructionFinishedNetwork.Deserialize (buffer, this);
			}
			
		public static ResponseConstructionFinishedNetwork Deserialize(Stream stream)
		{
			ResponseConstructionFinishedNetwork instance = new ResponseConstructionFinishedNetwork();
			ResponseConstructionFinishedNetwork.Deserialize(stream, instance);
			return instance;
		}

		public static ResponseConstructionFinishedNetwork DeserializeLengthDelimited(Stream stream)
		{
			ResponseConstructionFinishedNetwork instance = new ResponseConstructionFinishedNetwork();
			ResponseConstructionFinishedNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static ResponseConstructionFinishedNetwork DeserializeLength(Stream stream, int length)
		{
			ResponseConstructionFinishedNetwork instance = new ResponseConstructionFinishedNetwork();
			ResponseConstructionFinishedNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static ResponseConstructionFinishedNetwork Deserialize(byte[] buffer)
		{
			ResponseConstructionFinishedNetwork instance = new ResponseConstructionFinishedNetwork();
			using (var ms = new MemoryStream(buffer))
				ResponseConstructionFinishedNetwork.Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// The buffer is treated as one complete message with no length prefix, read until the
		/// MemoryStream runs out.
		/// </summary>
		public static ResponseConstructionFinishedNetwork Deserialize(byte[] buffer, ResponseConstructionFinishedNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				ResponseConstructionFinishedNetwork.Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// There is no length bound here, so every remaining byte of the stream is taken as part of
		/// this message.
		/// </summary>
		public static ResponseConstructionFinishedNetwork Deserialize(Stream stream, ResponseConstructionFinishedNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();

			while (true)
			{
				int fieldIndex = stream.ReadByte();
				switch (fieldIndex)
				{
					// ReadByte returns -1 at end of stream, which is the normal finish for an
					// unbounded message.
					case -1:
						
						return instance;
					
					// 10 is field 1 with wire type 2 (1<<3 | 2), a length-delimited nested
					// message. An existing StatusCode is merged in place rather than replaced.
					case 10:
						if(instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);

						continue;
					
					case 18:
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));

						continue;
					
					// 24 is field 3 with wire type 0 (3<<3 | 0), a varint.
					case 24:
						instance.AreaId = (int) ProtocolParser.ReadUInt64(stream);

						continue;
					
					// 34 is field 4, length-delimited (4<<3 | 2), merged into an existing Building
					// if one is present.
					case 34:
						if(instance.Building == null)
							instance.Building = Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream, instance.Building);

						continue;
					
					// 40 is field 5, a varint (5<<3 | 0), holding 0 or 1 for the bool.
					case 40:
						instance.Stored = ProtocolParser.ReadBool(stream);

						continue;
					// Any other key is decoded from the byte already read and its value skipped,
					// so unknown fields do not stop the read. Field number 0 is not legal in
					// protocol buffers and is treated as a corrupt stream.
					default:
						Key key = ProtocolParser.ReadKey((byte)fieldIndex, stream);
						if(key.Field == 0) 
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
		}
	
		public static ResponseConstructionFinishedNetwork DeserializeLengthDelimited(Stream stream, ResponseConstructionFinishedNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();

			// The varint prefix is turned into an absolute end position. For example, a one-byte
			// prefix of 12 read at position 50 leaves the stream at 51, so the limit is 63.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			
			while (stream.Position < limit)
			{
				int fieldIndex = stream.ReadByte();
				switch (fieldIndex)
				{
					case -1:
						// Inside a bounded message, running out of bytes before the limit is an
						// error, not a normal end.
						throw new EndOfStreamException();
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
						instance.AreaId = (int) ProtocolParser.ReadUInt64(stream);

						continue;
					
					case 34:
						if(instance.Building == null)
							instance.Building = Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream, instance.Building);

						continue;
					
					case 40:
						instance.Stored = ProtocolParser.ReadBool(stream);

						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)fieldIndex, stream);
						if(key.Field == 0) 
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			// A nested field can read past the limit, because the loop checks the limit only
			// between keys. The exact-match check catches that overrun.
			if (stream.Position != limit)
				throw new ProtocolBufferException("Read past max limit");

			return instance;
		}
	
		public static ResponseConstructionFinishedNetwork DeserializeLength(Stream stream, int length, ResponseConstructionFinishedNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();

			// The caller has already consumed any length prefix; here the length is supplied
			// directly and counted from the current position.
			long limit = stream.Position + length;
			
			while (stream.Position < limit)
			{
				int fieldIndex = stream.ReadByte();
				switch (fieldIndex)
				{
					case -1:
						throw new EndOfStreamException();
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
						instance.AreaId = (int) ProtocolParser.ReadUInt64(stream);

						continue;
					
					case 34:
						if(instance.Building == null)
							instance.Building = Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream, instance.Building);

						continue;
					
					case 40:
						instance.Stored = ProtocolParser.ReadBool(stream);

						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)fieldIndex, stream);
						if(key.Field == 0) 
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			if (stream.Position != limit)
				throw new ProtocolBufferException("Read past max limit");


			return instance;
		}
	

		
		public byte[] ToBytes()
		{
			return ResponseConstructionFinishedNetwork.SerializeToBytes(this);
		}
		
		public static void Serialize(Stream stream, ResponseConstructionFinishedNetwork instance)
		{
			// The nested message is written to this scratch stream first, because its byte length
			// must go on the wire before its body.
			var msField = ProtocolParser.Stack.Pop();
			if(instance.StatusCode != null)
			{
				stream.WriteByte(10);
				// The stream is cleared before each nested write, so the size measured covers only
				// the current field.
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				uint size = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream,size);
				// GetBuffer can be larger than the data written, so only the first size bytes are
				// copied.
				stream.Write(msField.GetBuffer(), 0, (int)size);
			}
			if(instance.EntityUpdates != null)
			{
				foreach (var itemEntityUpdates in instance.EntityUpdates)
				{
					stream.WriteByte(18);
					msField.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, itemEntityUpdates);
					uint size = (uint)msField.Length;
					ProtocolParser.WriteUInt32(stream, size);
					stream.Write(msField.GetBuffer(), 0, (int)size);
				}
			}
			// AreaId and Stored are written even when 0 or false. The message fields are written
			// only when non-null.
			stream.WriteByte(24);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
			if(instance.Building != null)
			{
				stream.WriteByte(34);
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.Serialize(msField, instance.Building);
				uint size = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream,size);
				stream.Write(msField.GetBuffer(), 0, (int)size);
			}
			stream.WriteByte(40);
			ProtocolParser.WriteBool(stream, instance.Stored);
			// Returns the borrowed scratch stream to the shared pool. Without this push the pool
			// would shrink on every call.
			ProtocolParser.Stack.Push(msField);
		}
		
		public static byte[] SerializeToBytes(ResponseConstructionFinishedNetwork instance)
		{
			using(var ms = new MemoryStream())
			{
				ResponseConstructionFinishedNetwork.Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(Stream stream, ResponseConstructionFinishedNetwork instance)
		{
			// The whole body is serialized to an array first, because its length must be written
			// as a varint ahead of it. DeserializeLengthDelimited reads that same layout back.
			byte[] buffer = ResponseConstructionFinishedNetwork.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

	}
}
