/*
 * Carries an area id and a building id as a protocol-buffers message and converts it to and from
 * bytes with the SilentOrbit parser. Both values are varint fields, field 1 then field 2, and
 * Serialize writes them in that order. The three stream readers share one key-dispatch loop and
 * differ only in how they find the end of the message: the end of the stream, a varint length
 * prefix, or a length passed in by the caller. The other overloads create the instance or wrap a
 * byte array, and SerializeLengthDelimited writes the layout that DeserializeLengthDelimited
 * reads.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::SilentOrbit.ProtocolBuffers;
using global::System;
using global::System.Collections.Generic;
using Gen.Com.Elroria.Warlands.Protocol.Request.Area;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Area
{
	[global::System.Serializable]
	public class RequestMoveToLocalInventoryNetwork : pb::IProtoBuf
	{

		
		[global::System.Diagnostics.DebuggerNonUserCode]
		public RequestMoveToLocalInventoryNetwork() {}
		
		[global::System.Diagnostics.DebuggerNonUserCode]
		public int AreaId { get; set; }
		
		[global::System.Diagnostics.DebuggerNonUserCode]
		public int BuildingId { get; set; }
		
		/// <summary>
		/// Fills this existing instance from the buffer and returns it. A field absent from the
		/// buffer keeps its current value instead of being reset.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		public pb::IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer,this);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		public static RequestMoveToLocalInventoryNetwork Deserialize(global::System.IO.Stream stream)
		{
			var instance = new RequestMoveToLocalInventoryNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode]
		public static RequestMoveToLocalInventoryNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			var instance = new RequestMoveToLocalInventoryNetwork();
			RequestMoveToLocalInventoryNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		public static RequestMoveToLocalInventoryNetwork DeserializeLength(global::System.IO.Stream stream, int length)
		{
			var instance = new RequestMoveToLocalInventoryNetwork();
			RequestMoveToLocalInventoryNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}
		
		/// <summary>
		/// The whole array is one message, because the MemoryStream's end is what stops the
		/// unbounded reader.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		public static RequestMoveToLocalInventoryNetwork Deserialize(byte[] buffer)
		{
			var instance = new RequestMoveToLocalInventoryNetwork();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		
		[global::System.Diagnostics.DebuggerNonUserCode]
		public static RequestMoveToLocalInventoryNetwork Deserialize(byte[] buffer, RequestMoveToLocalInventoryNetwork instance)
		{
			using(var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Reads keys until ReadByte returns -1, so the message must be the last data in the
		/// stream. Any bytes after it would be parsed as further fields.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		public static RequestMoveToLocalInventoryNetwork Deserialize(global::System.IO.Stream stream, RequestMoveToLocalInventoryNetwork instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
					
				// A key byte is (field << 3) | wire type, so 8 is field 1 and 16 is field 2, both
				// varints. Every other byte goes to default, where ReadKey decodes the full key
				// and SkipKey discards its value. That includes a key longer than one byte and a
				// known field sent with another wire type.
				switch (keyByte)
				{
					
					default:
						pb::Key key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldNumber = key.Field;
						if (fieldNumber == 0)
							throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
							
						pb::ProtocolParser.SkipKey(stream, key);
						break;
					case 8:
						// The varint is read as 64 bits and cast down to its low 32 bits. A
						// negative id is written as its sign-extended ulong, which takes 10 bytes,
						// and comes back unchanged: -1 is written as ulong.MaxValue and cast back
						// to -1.
						instance.AreaId = (int)pb::ProtocolParser.ReadUInt64(stream);
						break;
					case 16:
						instance.BuildingId = (int)pb::ProtocolParser.ReadUInt64(stream);
						break;
				}
				
			}
			
			return instance;
		}

		
		[global::System.Diagnostics.DebuggerNonUserCode]
		public static RequestMoveToLocalInventoryNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, RequestMoveToLocalInventoryNetwork instance)
		{
			// The varint prefix holds the body length, and adding the current Position turns it
			// into an absolute end offset. The stream must therefore report Position.
			long limit = pb::ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				// Landing exactly on the limit ends the message. Being past it means a value ran
				// beyond the declared length, and that is rejected.
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new pb::ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				// The stream ending before the limit means the body is shorter than its prefix
				// claimed.
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
					
				switch (keyByte)
				{
					
					default:
						pb::Key key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldNumber = key.Field;
						if (fieldNumber == 0)
							throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
							
						pb::ProtocolParser.SkipKey(stream, key);
						break;
					case 8:
						instance.AreaId = (int)pb::ProtocolParser.ReadUInt64(stream);
						break;
					case 16:
						instance.BuildingId = (int)pb::ProtocolParser.ReadUInt64(stream);
						break;
				}
				
			}
			
			return instance;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode]
		public static RequestMoveToLocalInventoryNetwork DeserializeLength(global::System.IO.Stream stream, int length, RequestMoveToLocalInventoryNetwork instance)
		{
			// The caller supplies the body length, so no prefix is consumed. Apart from that the
			// loop is the same as in the prefixed reader.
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
					
				switch (keyByte)
				{
					
					default:
						pb::Key key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldNumber = key.Field;
						if (fieldNumber == 0)
							throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
							
						pb::ProtocolParser.SkipKey(stream, key);
						break;
					case 8:
						instance.AreaId = (int)pb::ProtocolParser.ReadUInt64(stream);
						break;
					case 16:
						instance.BuildingId = (int)pb::ProtocolParser.ReadUInt64(stream);
						break;
				}
				
			}
			
			return instance;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode]
		public byte[] ToBytes()
		{
			return RequestMoveToLocalInventoryNetwork.SerializeToBytes(this);
		}

		/// <summary>
		/// Both fields are written even when they are zero. Example: AreaId 5 and BuildingId 300
		/// give 08 05 10 AC 02, because 300 as a varint is AC 02.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		public static void Serialize(global::System.IO.Stream stream, RequestMoveToLocalInventoryNetwork instance)
		{
			var msField = pb::ProtocolParser.Stack.Pop();
			
			stream.WriteByte(8);
			pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
			stream.WriteByte(16);
			pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.BuildingId);
			
			pb::ProtocolParser.Stack.Push(msField);
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode]
		public static byte[] SerializeToBytes(RequestMoveToLocalInventoryNetwork instance)
		{
			using(var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// Serializes to an array first so the length is known. It then writes that length as a
		/// varint prefix ahead of the body, which is the layout DeserializeLengthDelimited expects.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		public static void SerializeLengthDelimited(global::System.IO.Stream stream, RequestMoveToLocalInventoryNetwork instance)
		{
			var data = SerializeToBytes(instance);
			pb::ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
		
	}
	
}

#endregion

            #pragma warning restore 1591, 0612, 3021
