/*
 * Converts a display-message response between objects and protobuf wire bytes. The message has a
 * status code, a list of entity updates and a text message as fields 1, 2 and 3, all
 * length-delimited. Every Deserialize overload hands its instance to one of three readers, which
 * differ only in where they stop: at end of stream, at a varint length prefix read from the
 * stream, or at a length the caller gives. Each reader switches on the single key byte, merges
 * nested messages into values already present and skips unknown fields. Serialize writes the
 * fields in number order, borrowing a scratch MemoryStream from ProtocolParser.Stack to size
 * nested messages and returning it afterwards.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Basic
{
	/// <summary>
	/// A new instance has all three properties null; the readers create EntityUpdates when it is
	/// missing, and Serialize leaves out any null property.
	/// </summary>
	[global::System.Serializable]
	public class ResponseDisplayMessageNetwork : IProtoBuf
	{
		public ResponseDisplayMessageNetwork()
		{
		}
			
		/// <summary>
		/// Field 1. When it is already set before reading, incoming data is merged into this object
		/// instead of replacing it.
		/// </summary>
		public Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
		
		/// <summary>
		/// Field 2, repeated. Each occurrence on the wire appends one item, so reading into a
		/// reused instance keeps earlier items.
		/// </summary>
		public List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
		
		/// <summary>
		/// Field 3. If it appears more than once, the last value read wins. An empty string is
		/// still written; only null is left out.
		/// </summary>
		public string Message { get; set; }
	
		/// <summary>
		/// Reads buffer into this instance and returns it, so values already set are merged with
		/// the new data, not cleared by it.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}
		
		public static Com.Elroria.Warlands.Base.Protocol.Response.Basic.ResponseDisplayMessageNetwork Deserialize(Stream stream)
		{
			Com.Elroria.Warlands.Base.Protocol.Response.Basic.ResponseDisplayMessageNetwork instance = new Com.Elroria.Warlands.Base.Protocol.Response.Basic.ResponseDisplayMessageNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		/// <summary>
		/// Expects a varint byte count before the message body, in the framing that
		/// SerializeLengthDelimited writes.
		/// </summary>
		public static Com.Elroria.Warlands.Base.Protocol.Response.Basic.ResponseDisplayMessageNetwork DeserializeLengthDelimited(Stream stream)
		{
			Com.Elroria.Warlands.Base.Protocol.Response.Basic.ResponseDisplayMessageNetwork instance = new Com.Elroria.Warlands.Base.Protocol.Response.Basic.ResponseDisplayMessageNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		/// <summary>
		/// Reads exactly length bytes from the current position; the caller supplies the size
		/// instead of a prefix.
		/// </summary>
		public static Com.Elroria.Warlands.Base.Protocol.Response.Basic.ResponseDisplayMessageNetwork DeserializeLength(Stream stream, int length)
		{
			Com.Elroria.Warlands.Base.Protocol.Response.Basic.ResponseDisplayMessageNetwork instance = new Com.Elroria.Warlands.Base.Protocol.Response.Basic.ResponseDisplayMessageNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		/// <summary>
		/// The end of the MemoryStream marks the end of the message.
		/// </summary>
		public static Com.Elroria.Warlands.Base.Protocol.Response.Basic.ResponseDisplayMessageNetwork Deserialize(byte[] buffer)
		{
			Com.Elroria.Warlands.Base.Protocol.Response.Basic.ResponseDisplayMessageNetwork instance = new Com.Elroria.Warlands.Base.Protocol.Response.Basic.ResponseDisplayMessageNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static Com.Elroria.Warlands.Base.Protocol.Response.Basic.ResponseDisplayMessageNetwork Deserialize(byte[] buffer, Com.Elroria.Warlands.Base.Protocol.Response.Basic.ResponseDisplayMessageNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Reads keys until ReadByte reports end of stream, so the stream must hold this message
		/// and nothing after it.
		/// </summary>
		public static Com.Elroria.Warlands.Base.Protocol.Response.Basic.ResponseDisplayMessageNetwork Deserialize(Stream stream, Com.Elroria.Warlands.Base.Protocol.Response.Basic.ResponseDisplayMessageNetwork instance)
		{
			// Created here so case 18 can append without a null check; an existing list is kept.
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while(true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				// A key is (field << 3) | wire type, so 10, 18 and 26 are fields 1, 2 and 3 with
				// wire type 2 (length-delimited), and each fits in one byte. Any other byte,
				// including field 1 sent with another wire type, falls to default.
				switch(keyByte)
				{
					
					default:
						// ReadKey finishes decoding a key that may span more bytes. A field number
						// of 0 cannot occur in valid data and means the read position is
						// misaligned.
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldId = key.Field;
						if(fieldId == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						// Unknown fields are consumed and dropped, so they are not present if this
						// instance is serialized again.
						ProtocolParser.SkipKey(stream, key);
						break;
					case 10:
						if(instance.StatusCode == null)
							instance.StatusCode = Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 26:
						instance.Message = ProtocolParser.ReadString(stream);
						continue;
				}
			
			}
			

			
			return instance;
		}
	
		public static Com.Elroria.Warlands.Base.Protocol.Response.Basic.ResponseDisplayMessageNetwork DeserializeLengthDelimited(Stream stream, Com.Elroria.Warlands.Base.Protocol.Response.Basic.ResponseDisplayMessageNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// Example: at position 10, a one-byte prefix of 5 leaves Position at 11, so limit is
			// 16 and the loop reads bytes 11 to 15. This needs a stream that reports Position.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while(stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// Running out of data before limit means the prefix promised more bytes than
				// exist, so this throws instead of returning a partial message.
				if (keyByte == -1)
					throw new EndOfStreamException();
				
				switch(keyByte)
				{
					
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldId = key.Field;
						if(fieldId == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						ProtocolParser.SkipKey(stream, key);
						break;
					case 10:
						if(instance.StatusCode == null)
							instance.StatusCode = Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 26:
						instance.Message = ProtocolParser.ReadString(stream);
						continue;
				}
			
			}
			
			// A field whose value crosses the limit leaves Position beyond it, and that overrun is
			// reported here.
			if(stream.Position != limit)
				throw new ProtocolBufferException("Read past max limit");
			
			return instance;
		}
		
		public static Com.Elroria.Warlands.Base.Protocol.Response.Basic.ResponseDisplayMessageNetwork DeserializeLength(Stream stream, int length, Com.Elroria.Warlands.Base.Protocol.Response.Basic.ResponseDisplayMessageNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// Same reader, but limit comes from length. A length of 0 skips the loop and returns
			// the instance with only the list ensured.
			long limit = stream.Position + length;
			while(stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
				
				switch(keyByte)
				{
					
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldId = key.Field;
						if(fieldId == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						ProtocolParser.SkipKey(stream, key);
						break;
					case 10:
						if(instance.StatusCode == null)
							instance.StatusCode = Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 26:
						instance.Message = ProtocolParser.ReadString(stream);
						continue;
				}
			
			}
			
			if(stream.Position != limit)
				throw new ProtocolBufferException("Read past max limit");
			
			return instance;
		}

		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}
		
		/// <summary>
		/// Writes nothing for null properties, so an instance whose properties are all null, or
		/// whose list is empty, serializes to zero bytes.
		/// </summary>
		public static void Serialize(Stream stream, Com.Elroria.Warlands.Base.Protocol.Response.Basic.ResponseDisplayMessageNetwork instance)
		{
			// Nested messages are serialized into this scratch stream first, so their byte length
			// can be written before their bytes.
			var msField = ProtocolParser.Stack.Pop();
			if(instance.StatusCode != null)
			{
				stream.WriteByte(10);
				// Clears the previous field's bytes; without this the length would include stale
				// content.
				msField.SetLength(0);
				Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				// Example: a 200-byte status code gives key 10, a two-byte varint length, then the
				// 200 bytes.
				uint keyLength = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, keyLength);
				// GetBuffer returns the backing array, which can be longer than the data, so only
				// keyLength bytes are copied.
				stream.Write(msField.GetBuffer(), 0, (int)keyLength);
			}
		
			if(instance.EntityUpdates != null)
			{
				foreach(Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork entityUpdatesItem in instance.EntityUpdates)
				{
					stream.WriteByte(18);
					msField.SetLength(0);
					Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, entityUpdatesItem);
					uint keyLength = (uint)msField.Length;
					ProtocolParser.WriteUInt32(stream, keyLength);
					stream.Write(msField.GetBuffer(), 0, (int)keyLength);
				}
			}
		
			if(instance.Message != null)
			{
				stream.WriteByte(26);
				// WriteBytes writes a length prefix followed by the UTF-8 bytes, which ReadString
				// reverses on the read side.
				ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.Message));
			}
		
			// Returns the scratch stream to the pool for later Serialize calls.
			ProtocolParser.Stack.Push(msField);
		}
		
		public static byte[] SerializeToBytes(Com.Elroria.Warlands.Base.Protocol.Response.Basic.ResponseDisplayMessageNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// Serializes into a separate buffer first, because the varint length prefix must come
		/// before the body. It then writes the prefix and the body, which
		/// DeserializeLengthDelimited reads back.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, Com.Elroria.Warlands.Base.Protocol.Response.Basic.ResponseDisplayMessageNetwork instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

	}
	
}
