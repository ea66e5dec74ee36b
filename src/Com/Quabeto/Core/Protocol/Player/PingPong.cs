/*
 * Three protocol-buffer message classes that have no fields, each with the same readers and
 * writers. Byte-array and stream readers all end in one of three loops, which differ only in where
 * they stop: at end of stream, after a varint length prefix, or after a length the caller gives.
 * Since no class declares a field, every well-formed key except field number 0 is skipped. A
 * successful decode therefore returns the instance exactly as it was constructed. Writers all go
 * through Serialize, which emits no body bytes. A message thus encodes to an empty array, or to
 * just its length prefix when framed.
 */
using System.IO;
#pragma warning disable 162
namespace Com.Quabeto.Core.Protocol.Player {
 /// <summary>
 /// A message with no data: every reader either builds a fresh instance or returns the one passed
 /// in, and has nothing to fill.
 /// </summary>
 public class PingPongResponseMsg : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public PingPongResponseMsg()
		{
		}
		/// <summary>
		/// Decodes buffer into this same object through the byte-array overload and returns it, so
		/// code that holds only the IProtoBuf interface can still decode.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return PingPongResponseMsg.Deserialize(buffer,this);
		}
				
		/// <summary>
		/// Treats the whole rest of the stream as one message, so the stream must end where the
		/// message ends; any data after it would be read and skipped as unknown fields.
		/// </summary>
		public static PingPongResponseMsg Deserialize(Stream stream)
		{
			PingPongResponseMsg instance = new PingPongResponseMsg();
			Deserialize(stream, instance);
			return instance;
		}

		/// <summary>
		/// Expects a varint length before the body, in the form SerializeLengthDelimited writes.
		/// </summary>
		public static PingPongResponseMsg DeserializeLengthDelimited(Stream stream)
		{
			PingPongResponseMsg instance = new PingPongResponseMsg();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static PingPongResponseMsg DeserializeLength(Stream stream, int length)
		{
			PingPongResponseMsg instance = new PingPongResponseMsg();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		/// <summary>
		/// An empty buffer gives a default instance, because the first ReadByte already returns -1.
		/// </summary>
		public static PingPongResponseMsg Deserialize(byte[] buffer)
		{
			PingPongResponseMsg instance = new PingPongResponseMsg();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static PingPongResponseMsg Deserialize(byte[] buffer, PingPongResponseMsg instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// End of stream (-1) is the only normal exit. It is checked before ReadKey, so a stream
		/// that ends cleanly between fields is not an error.
		/// </summary>
		public static PingPongResponseMsg Deserialize(Stream stream, PingPongResponseMsg instance)
		{
			while (true)
			{
				int key = stream.ReadByte();
				if (key == -1)
					break;
				// ReadKey uses this first byte and any further varint bytes to split the key into
				// a field number and a wire type.
				var field = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
				
				switch (field.Field)
				{
					// Field number 0 is not valid in protocol buffers, so meeting it means the
					// reader is out of step with the encoding.
					case 0:
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					default:
						// Every real field is unknown to this type, so SkipKey consumes its value
						// according to its wire type and the loop reads the next key.
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, field);
						continue;
				}
			}
			
			return instance;
		}
	
		public static PingPongResponseMsg DeserializeLengthDelimited(Stream stream, PingPongResponseMsg instance)
		{
			// The varint length is widened to long so it adds to Position without sign problems
			// for values above int.MaxValue.
			long length = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			// Needs a stream whose Position can be read. Example: reading a prefix byte 0x00 at
			// position 0 leaves Position at 1 and limit at 1, so the loop below exits at once with
			// an empty message.
			long limit = stream.Position + length;
			while (true)
			{
				// Stopping exactly at limit is success. Overshooting means a skipped value ran
				// past the declared end, and that is reported instead of accepted.
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				
				int key = stream.ReadByte();
				// Inside the declared length, running out of bytes is an error; the unbounded
				// reader instead treats -1 as the end of the message.
				if (key == -1)
					throw new System.IO.EndOfStreamException();
				var field = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
				switch (field.Field)
				{
					case 0:
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					default:
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, field);
						continue;
				}
			}
			
			return instance;
		}
		
		public static PingPongResponseMsg DeserializeLength(Stream stream, int length, PingPongResponseMsg instance)
		{
			// Same bounded loop as the length-delimited reader, but the caller supplies the body
			// length, so nothing is read before the first key; a length of 0 returns at once.
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				
				int key = stream.ReadByte();
				if (key == -1)
					throw new System.IO.EndOfStreamException();
				var field = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
				switch (field.Field)
				{
					case 0:
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					default:
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, field);
						continue;
				}
			}
			
			return instance;
		}
		
		/// <summary>
		/// Same as SerializeToBytes(this).
		/// </summary>
		public byte[] ToBytes()
		{
			return PingPongResponseMsg.SerializeToBytes(this);
		}
		
		/// <summary>
		/// No bytes reach stream because the type has no fields; the Pop and the matching Push
		/// leave the parser's shared stack at the same depth it had on entry.
		/// </summary>
		public static void Serialize(Stream stream, PingPongResponseMsg instance)
		{
			MemoryStream ms = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			
			
			SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
		}
		
		/// <summary>
		/// Serializes into a local MemoryStream and copies its contents out; for this type the
		/// result is an empty array.
		/// </summary>
		public static byte[] SerializeToBytes(PingPongResponseMsg instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// The body is built first so its size is known for the prefix. Here the size is 0, so only
		/// a varint 0 (a single 0x00 byte) is written, and DeserializeLengthDelimited reads that
		/// back as an empty message.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, PingPongResponseMsg instance)
		{
			byte[] data = PingPongResponseMsg.SerializeToBytes(instance);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
		
		
	}
	
}
namespace Com.Quabeto.Core.Protocol.Player {
 /// <summary>
 /// Same layout and behaviour as PingPongResponseMsg: no fields, every key except 0 skipped, and an
 /// empty encoding.
 /// </summary>
 public class PingRequestMsg : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public PingRequestMsg()
		{
		}
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return PingRequestMsg.Deserialize(buffer,this);
		}
				
		public static PingRequestMsg Deserialize(Stream stream)
		{
			PingRequestMsg instance = new PingRequestMsg();
			Deserialize(stream, instance);
			return instance;
		}

		public static PingRequestMsg DeserializeLengthDelimited(Stream stream)
		{
			PingRequestMsg instance = new PingRequestMsg();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static PingRequestMsg DeserializeLength(Stream stream, int length)
		{
			PingRequestMsg instance = new PingRequestMsg();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static PingRequestMsg Deserialize(byte[] buffer)
		{
			PingRequestMsg instance = new PingRequestMsg();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static PingRequestMsg Deserialize(byte[] buffer, PingRequestMsg instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Unknown fields are skipped, so non-empty input still decodes to an empty instance,
		/// provided its keys and wire types are well formed.
		/// </summary>
		public static PingRequestMsg Deserialize(Stream stream, PingRequestMsg instance)
		{
			while (true)
			{
				int key = stream.ReadByte();
				if (key == -1)
					break;
				var field = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
				
				switch (field.Field)
				{
					case 0:
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					default:
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, field);
						continue;
				}
			}
			
			return instance;
		}
	
		/// <summary>
		/// The length prefix sets where reading must stop; if a skipped field ends past that point,
		/// the method throws instead of returning.
		/// </summary>
		public static PingRequestMsg DeserializeLengthDelimited(Stream stream, PingRequestMsg instance)
		{
			long length = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				
				int key = stream.ReadByte();
				if (key == -1)
					throw new System.IO.EndOfStreamException();
				var field = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
				switch (field.Field)
				{
					case 0:
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					default:
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, field);
						continue;
				}
			}
			
			return instance;
		}
		
		public static PingRequestMsg DeserializeLength(Stream stream, int length, PingRequestMsg instance)
		{
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				
				int key = stream.ReadByte();
				if (key == -1)
					throw new System.IO.EndOfStreamException();
				var field = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
				switch (field.Field)
				{
					case 0:
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					default:
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, field);
						continue;
				}
			}
			
			return instance;
		}
		
		public byte[] ToBytes()
		{
			return PingRequestMsg.SerializeToBytes(this);
		}
		
		/// <summary>
		/// Writes nothing; the stack Pop and Push are paired, so the shared stack is unchanged
		/// afterwards.
		/// </summary>
		public static void Serialize(Stream stream, PingRequestMsg instance)
		{
			MemoryStream ms = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			
			
			SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
		}
		
		public static byte[] SerializeToBytes(PingRequestMsg instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// The output is just the one-byte length prefix 0x00, the smallest frame the
		/// length-delimited reader accepts.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, PingRequestMsg instance)
		{
			byte[] data = PingRequestMsg.SerializeToBytes(instance);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
		
		
	}
	
}
namespace Com.Quabeto.Core.Protocol.Player {
 /// <summary>
 /// The third message with no fields and the same readers and writers; every instance encodes to
 /// the same bytes.
 /// </summary>
 public class PingResponseMsg : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public PingResponseMsg()
		{
		}
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return PingResponseMsg.Deserialize(buffer,this);
		}
				
		public static PingResponseMsg Deserialize(Stream stream)
		{
			PingResponseMsg instance = new PingResponseMsg();
			Deserialize(stream, instance);
			return instance;
		}

		public static PingResponseMsg DeserializeLengthDelimited(Stream stream)
		{
			PingResponseMsg instance = new PingResponseMsg();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static PingResponseMsg DeserializeLength(Stream stream, int length)
		{
			PingResponseMsg instance = new PingResponseMsg();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static PingResponseMsg Deserialize(byte[] buffer)
		{
			PingResponseMsg instance = new PingResponseMsg();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static PingResponseMsg Deserialize(byte[] buffer, PingResponseMsg instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static PingResponseMsg Deserialize(Stream stream, PingResponseMsg instance)
		{
			while (true)
			{
				int key = stream.ReadByte();
				if (key == -1)
					break;
				var field = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
				
				// Field 0 aborts the read; any other field number is skipped.
				switch (field.Field)
				{
					case 0:
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					default:
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, field);
						continue;
				}
			}
			
			return instance;
		}
	
		public static PingResponseMsg DeserializeLengthDelimited(Stream stream, PingResponseMsg instance)
		{
			long length = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				
				int key = stream.ReadByte();
				if (key == -1)
					throw new System.IO.EndOfStreamException();
				var field = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
				switch (field.Field)
				{
					case 0:
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					default:
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, field);
						continue;
				}
			}
			
			return instance;
		}
		
		public static PingResponseMsg DeserializeLength(Stream stream, int length, PingResponseMsg instance)
		{
			// A negative length puts limit before Position, so the first check finds Position past
			// limit and throws "Read past max limit".
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				
				int key = stream.ReadByte();
				if (key == -1)
					throw new System.IO.EndOfStreamException();
				var field = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
				switch (field.Field)
				{
					case 0:
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					default:
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, field);
						continue;
				}
			}
			
			return instance;
		}
		
		public byte[] ToBytes()
		{
			return PingResponseMsg.SerializeToBytes(this);
		}
		
		public static void Serialize(Stream stream, PingResponseMsg instance)
		{
			MemoryStream ms = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			
			
			SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
		}
		
		public static byte[] SerializeToBytes(PingResponseMsg instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// Same framing as the other two types: a zero length prefix and no body.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, PingResponseMsg instance)
		{
			byte[] data = PingResponseMsg.SerializeToBytes(instance);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
		
		
	}
	
}
#pragma warning restore 162
