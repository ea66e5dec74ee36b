/*
 * Converts a collect-time-mission response between C# objects and protocol buffers bytes. It has
 * three fields: a status code, a repeated list of entity updates, and a time mission. All three
 * are length-delimited nested messages decoded by their own types. The three readers share one
 * key-dispatch loop and differ only in how they find the end: end of stream, a leading varint
 * length, or a caller-given length. Serialize measures each nested message in a scratch stream
 * borrowed from ProtocolParser.Stack, then writes the key, the length and the bytes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;


namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Quest.Mission
{
	[global::System.Serializable]
	public class ResponseCollectTimeMissionNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
		{
    public ResponseCollectTimeMissionNetwork() {
    }
    
    public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
    
    /// <summary>
    /// Created empty by every reader before parsing. Each key-18 entry appends one element, so
    /// repeated decodes into one instance accumulate entries.
    /// </summary>
    public System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
    
    public Gen.Com.Elroria.Warlands.Protocol.Data.Quest.DataITimeMissionViewNetwork TimeMission { get; set; }

			/// <summary>
			/// Decodes the buffer into this object itself and returns it. Values already set remain
			/// unless the buffer carries that field.
			/// </summary>
			public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject (byte[] buffer)
			{
				return ResponseCollectTimeMissionNetwork.Deserialize (buffer, this);
			}
			
		public static ResponseCollectTimeMissionNetwork Deserialize(Stream stream)
		{
			ResponseCollectTimeMissionNetwork instance = new ResponseCollectTimeMissionNetwork();
			ResponseCollectTimeMissionNetwork.Deserialize(stream, instance);
			return instance;
		}

		public static ResponseCollectTimeMissionNetwork DeserializeLengthDelimited(Stream stream)
		{
			ResponseCollectTimeMissionNetwork instance = new ResponseCollectTimeMissionNetwork();
			ResponseCollectTimeMissionNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static ResponseCollectTimeMissionNetwork DeserializeLength(Stream stream, int length)
		{
			ResponseCollectTimeMissionNetwork instance = new ResponseCollectTimeMissionNetwork();
			ResponseCollectTimeMissionNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static ResponseCollectTimeMissionNetwork Deserialize(byte[] buffer)
		{
			ResponseCollectTimeMissionNetwork instance = new ResponseCollectTimeMissionNetwork();
			using (var ms = new MemoryStream(buffer))
				ResponseCollectTimeMissionNetwork.Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Lets a caller reuse an instance. The list is appended to, and nested messages are
		/// merged, not reset.
		/// </summary>
		public static ResponseCollectTimeMissionNetwork Deserialize(byte[] buffer, ResponseCollectTimeMissionNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				ResponseCollectTimeMissionNetwork.Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Reads keys until the stream reports its end. The caller must give a stream holding
		/// exactly one message and nothing after it.
		/// </summary>
		public static ResponseCollectTimeMissionNetwork Deserialize(Stream stream, ResponseCollectTimeMissionNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();

			while (true)
			{
				int fieldIndex = stream.ReadByte();
				switch (fieldIndex)
				{
					// End of stream here means the message is complete; the instance is returned
					// as filled so far.
					case -1:
						
						return instance;
					
					case 10:
						// Key 10 is field 1, wire type 2. A second occurrence merges into the
						// StatusCode object already present.
						if(instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);

						continue;
					
					// Key 18 is field 2, wire type 2. Each occurrence is one list element.
					case 18:
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));

						continue;
					
					// Key 26 is field 3, wire type 2 (3<<3 | 2), merged into any existing
					// TimeMission.
					case 26:
						if(instance.TimeMission == null)
							instance.TimeMission = Gen.Com.Elroria.Warlands.Protocol.Data.Quest.DataITimeMissionViewNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.Quest.DataITimeMissionViewNetwork.DeserializeLengthDelimited(stream, instance.TimeMission);

						continue;
					// Unknown keys are decoded starting from the byte already read, then their
					// values are skipped. A key with field number 0 means the bytes are misaligned
					// or corrupt.
					default:
						Key key = ProtocolParser.ReadKey((byte)fieldIndex, stream);
						if(key.Field == 0) 
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
		}
	
		public static ResponseCollectTimeMissionNetwork DeserializeLengthDelimited(Stream stream, ResponseCollectTimeMissionNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();

			// The limit is the prefix value plus the position just after the prefix. For example,
			// prefix 5 read ending at position 20 means the message ends at 25.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			
			while (stream.Position < limit)
			{
				int fieldIndex = stream.ReadByte();
				switch (fieldIndex)
				{
					case -1:
						// Running out of bytes before reaching the limit means the stream was cut
						// short.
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
					
					case 26:
						if(instance.TimeMission == null)
							instance.TimeMission = Gen.Com.Elroria.Warlands.Protocol.Data.Quest.DataITimeMissionViewNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.Quest.DataITimeMissionViewNetwork.DeserializeLengthDelimited(stream, instance.TimeMission);

						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)fieldIndex, stream);
						if(key.Field == 0) 
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			// Nested readers may move past the limit, since it is checked only before each key.
			// Ending anywhere but exactly on the limit is rejected.
			if (stream.Position != limit)
				throw new ProtocolBufferException("Read past max limit");

			return instance;
		}
	
		public static ResponseCollectTimeMissionNetwork DeserializeLength(Stream stream, int length, ResponseCollectTimeMissionNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();

			// The length comes from the caller rather than from the stream, so no prefix is read.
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
					
					case 26:
						if(instance.TimeMission == null)
							instance.TimeMission = Gen.Com.Elroria.Warlands.Protocol.Data.Quest.DataITimeMissionViewNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.Quest.DataITimeMissionViewNetwork.DeserializeLengthDelimited(stream, instance.TimeMission);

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
			return ResponseCollectTimeMissionNetwork.SerializeToBytes(this);
		}
		
		public static void Serialize(Stream stream, ResponseCollectTimeMissionNetwork instance)
		{
			// The nested message's length must precede its bytes, so each one is serialized into
			// this pooled stream first to measure it.
			var msField = ProtocolParser.Stack.Pop();
			if(instance.StatusCode != null)
			{
				stream.WriteByte(10);
				// The stream is truncated before each nested write, so lengths from earlier fields
				// are not carried over.
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				uint size = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream,size);
				stream.Write(msField.GetBuffer(), 0, (int)size);
			}
			if(instance.EntityUpdates != null)
			{
				// Each element is written as its own key-18 record, matching how the readers
				// append one element per key.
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
			if(instance.TimeMission != null)
			{
				stream.WriteByte(26);
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Protocol.Data.Quest.DataITimeMissionViewNetwork.Serialize(msField, instance.TimeMission);
				uint size = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream,size);
				stream.Write(msField.GetBuffer(), 0, (int)size);
			}
			// The scratch stream goes back to the shared pool for the next Serialize call. With
			// all fields null or empty, nothing was written and the message is zero bytes.
			ProtocolParser.Stack.Push(msField);
		}
		
		public static byte[] SerializeToBytes(ResponseCollectTimeMissionNetwork instance)
		{
			using(var ms = new MemoryStream())
			{
				ResponseCollectTimeMissionNetwork.Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(Stream stream, ResponseCollectTimeMissionNetwork instance)
		{
			// The body is built into an array to learn its size, then the size is written as a
			// varint prefix before the body.
			byte[] buffer = ResponseCollectTimeMissionNetwork.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

	}
}
