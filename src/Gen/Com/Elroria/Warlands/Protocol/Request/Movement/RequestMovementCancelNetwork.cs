/*
 * Wraps a single hero id as a one-field protocol-buffers message, field 1 as a varint, and
 * converts it with the SilentOrbit parser. Serialize always writes key byte 8 and the id, so even
 * an id of 0 yields the two bytes 08 00. The readers share one switch on the key byte and skip
 * anything else. They differ only in whether the message ends at the end of the stream, after a
 * varint length prefix, or after a length given by the caller.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::SilentOrbit.ProtocolBuffers;
using global::System;
using global::System.Collections.Generic;
using Gen.Com.Elroria.Warlands.Protocol.Request.Movement;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Movement
{
	[global::System.Serializable]
	public class RequestMovementCancelNetwork : pb::IProtoBuf
	{

		
		[global::System.Diagnostics.DebuggerNonUserCode]
		public RequestMovementCancelNetwork() {}
		
		[global::System.Diagnostics.DebuggerNonUserCode]
		public int HeroId { get; set; }
		
		/// <summary>
		/// Reads the buffer into this instance and returns it. HeroId changes only if key 8 is
		/// present.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		public pb::IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer,this);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		public static RequestMovementCancelNetwork Deserialize(global::System.IO.Stream stream)
		{
			var instance = new RequestMovementCancelNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode]
		public static RequestMovementCancelNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			var instance = new RequestMovementCancelNetwork();
			RequestMovementCancelNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		public static RequestMovementCancelNetwork DeserializeLength(global::System.IO.Stream stream, int length)
		{
			var instance = new RequestMovementCancelNetwork();
			RequestMovementCancelNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}
		
		/// <summary>
		/// Builds a fresh instance, so HeroId is 0 when the buffer has no field 1.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		public static RequestMovementCancelNetwork Deserialize(byte[] buffer)
		{
			var instance = new RequestMovementCancelNetwork();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		
		[global::System.Diagnostics.DebuggerNonUserCode]
		public static RequestMovementCancelNetwork Deserialize(byte[] buffer, RequestMovementCancelNetwork instance)
		{
			using(var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Runs until the end of the stream. Trailing bytes from another message would be read as
		/// more fields.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		public static RequestMovementCancelNetwork Deserialize(global::System.IO.Stream stream, RequestMovementCancelNetwork instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				pb::Key key;
				// Only key 8 (field 1, varint) is decoded. Every other key is passed to ReadKey
				// and SkipKey, so unknown fields are consumed without effect. If key 8 appears
				// twice, the last value wins.
				switch (keyByte)
				{
					
					default:
						key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldNumber = key.Field;
						if (fieldNumber == 0)
							throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
							
						pb::ProtocolParser.SkipKey(stream, key);
						break;
					case 8:
						// The cast keeps the low 32 bits of the 64-bit varint, which also restores
						// negative ids written as sign-extended values.
						instance.HeroId = (int)pb::ProtocolParser.ReadUInt64(stream);
						break;
				}
				
			}
			
			return instance;
		}

		
		[global::System.Diagnostics.DebuggerNonUserCode]
		public static RequestMovementCancelNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, RequestMovementCancelNetwork instance)
		{
			// Example: the prefix 02 read at position 0 leaves Position at 1, so the limit is 3.
			// The loop reads 08 and a one-byte id, reaches Position 3 and stops.
			long limit = pb::ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new pb::ProtocolBufferException("Read past max limit");
				}
				// End of stream inside the declared length means the message is truncated.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				pb::Key key;
				switch (keyByte)
				{
					
					default:
						key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldNumber = key.Field;
						if (fieldNumber == 0)
							throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
							
						pb::ProtocolParser.SkipKey(stream, key);
						break;
					case 8:
						instance.HeroId = (int)pb::ProtocolParser.ReadUInt64(stream);
						break;
				}
				
			}
			
			return instance;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode]
		public static RequestMovementCancelNetwork DeserializeLength(global::System.IO.Stream stream, int length, RequestMovementCancelNetwork instance)
		{
			// The length comes from the caller instead of a prefix in the stream. If that length
			// does not end on a field boundary, the loop throws at the next check.
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new pb::ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				pb::Key key;
				switch (keyByte)
				{
					
					default:
						key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldNumber = key.Field;
						if (fieldNumber == 0)
							throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
							
						pb::ProtocolParser.SkipKey(stream, key);
						break;
					case 8:
						instance.HeroId = (int)pb::ProtocolParser.ReadUInt64(stream);
						break;
				}
				
			}
			
			return instance;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode]
		public byte[] ToBytes()
		{
			return RequestMovementCancelNetwork.SerializeToBytes(this);
		}

		/// <summary>
		/// Writes the key and the id unconditionally. HeroId 150 encodes as 08 96 01, because 150
		/// as a varint is 96 01.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		public static void Serialize(global::System.IO.Stream stream, RequestMovementCancelNetwork instance)
		{
			var msField = pb::ProtocolParser.Stack.Pop();
			
			stream.WriteByte(8);
			pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroId);
			
			pb::ProtocolParser.Stack.Push(msField);
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode]
		public static byte[] SerializeToBytes(RequestMovementCancelNetwork instance)
		{
			using(var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// For HeroId 150 the body is the three bytes 08 96 01, so this writes 03 and then the
		/// body. That is the framing DeserializeLengthDelimited reads.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		public static void SerializeLengthDelimited(global::System.IO.Stream stream, RequestMovementCancelNetwork instance)
		{
			var data = SerializeToBytes(instance);
			pb::ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
		
	}
	
}

#endregion

            #pragma warning restore 1591, 0612, 3021
