/*
 * Holds an area id, an XmlId and an x/y position as a four-field protocol-buffers message, read
 * and written with the SilentOrbit parser. All four are varint fields numbered 1 to 4, and
 * Serialize writes every one of them in number order, zero or not. All deserialization goes
 * through three readers that share the same switch on the key byte. They differ only in where the
 * message ends: at the end of the stream, after a varint length prefix, or after a caller-given
 * length. The remaining overloads create the instance or wrap a byte array in a MemoryStream.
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
	public class RequestPlaceInAreaNetwork : pb::IProtoBuf
	{

		
		[global::System.Diagnostics.DebuggerNonUserCode]
		public RequestPlaceInAreaNetwork() {}
		
		[global::System.Diagnostics.DebuggerNonUserCode]
		public int AreaId { get; set; }
		
		[global::System.Diagnostics.DebuggerNonUserCode]
		public int XmlId { get; set; }
		
		[global::System.Diagnostics.DebuggerNonUserCode]
		public int XPos { get; set; }
		
		[global::System.Diagnostics.DebuggerNonUserCode]
		public int YPos { get; set; }
		
		/// <summary>
		/// Decodes into this object rather than a new one, so the return value is the same
		/// reference. Fields missing from the buffer are left as they were.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		public pb::IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer,this);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		public static RequestPlaceInAreaNetwork Deserialize(global::System.IO.Stream stream)
		{
			var instance = new RequestPlaceInAreaNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode]
		public static RequestPlaceInAreaNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			var instance = new RequestPlaceInAreaNetwork();
			RequestPlaceInAreaNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		public static RequestPlaceInAreaNetwork DeserializeLength(global::System.IO.Stream stream, int length)
		{
			var instance = new RequestPlaceInAreaNetwork();
			RequestPlaceInAreaNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode]
		public static RequestPlaceInAreaNetwork Deserialize(byte[] buffer)
		{
			var instance = new RequestPlaceInAreaNetwork();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		
		/// <summary>
		/// Merges into the given instance. Only the fields present in the buffer are overwritten.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		public static RequestPlaceInAreaNetwork Deserialize(byte[] buffer, RequestPlaceInAreaNetwork instance)
		{
			using(var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Stops only when ReadByte reports the end of the stream, so an empty stream returns the
		/// instance untouched.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		public static RequestPlaceInAreaNetwork Deserialize(global::System.IO.Stream stream, RequestPlaceInAreaNetwork instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
					
				// The key bytes 8, 16, 24 and 32 are fields 1 to 4 with wire type 0 (field number
				// times 8). If a field appears twice, the later value overwrites the earlier one.
				switch (keyByte)
				{
					
					default:
						// Field 0 cannot occur in valid data, so it is treated as a corrupt
						// stream. Any other unknown field is skipped together with its value, so
						// the message can carry extra fields.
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
						instance.XmlId = (int)pb::ProtocolParser.ReadUInt64(stream);
						break;
					case 24:
						// Each position is cast down from the 64-bit varint to its low 32 bits.
						// XPos -3 is therefore written as a 10-byte sign-extended varint and comes
						// back as -3.
						instance.XPos = (int)pb::ProtocolParser.ReadUInt64(stream);
						break;
					case 32:
						instance.YPos = (int)pb::ProtocolParser.ReadUInt64(stream);
						break;
				}
				
			}
			
			return instance;
		}

		
		[global::System.Diagnostics.DebuggerNonUserCode]
		public static RequestPlaceInAreaNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, RequestPlaceInAreaNetwork instance)
		{
			// Reads the length prefix and turns it into the absolute Position where this message's
			// bytes end.
			long limit = pb::ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				// The bound is checked only before each key. A value that crosses the boundary is
				// noticed at the next check, which finds Position past the limit and throws.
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
						instance.XmlId = (int)pb::ProtocolParser.ReadUInt64(stream);
						break;
					case 24:
						instance.XPos = (int)pb::ProtocolParser.ReadUInt64(stream);
						break;
					case 32:
						instance.YPos = (int)pb::ProtocolParser.ReadUInt64(stream);
						break;
				}
				
			}
			
			return instance;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode]
		public static RequestPlaceInAreaNetwork DeserializeLength(global::System.IO.Stream stream, int length, RequestPlaceInAreaNetwork instance)
		{
			// With a caller-given length of 0, the limit equals the current Position and the loop
			// exits without reading.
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
						instance.XmlId = (int)pb::ProtocolParser.ReadUInt64(stream);
						break;
					case 24:
						instance.XPos = (int)pb::ProtocolParser.ReadUInt64(stream);
						break;
					case 32:
						instance.YPos = (int)pb::ProtocolParser.ReadUInt64(stream);
						break;
				}
				
			}
			
			return instance;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode]
		public byte[] ToBytes()
		{
			return RequestPlaceInAreaNetwork.SerializeToBytes(this);
		}

		/// <summary>
		/// Writes every field in number order. AreaId 1, XmlId 2, XPos 0 and YPos 7 encode as the 8
		/// bytes 08 01 10 02 18 00 20 07.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		public static void Serialize(global::System.IO.Stream stream, RequestPlaceInAreaNetwork instance)
		{
			var msField = pb::ProtocolParser.Stack.Pop();
			
			stream.WriteByte(8);
			pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
			stream.WriteByte(16);
			pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.XmlId);
			stream.WriteByte(24);
			pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.XPos);
			stream.WriteByte(32);
			pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.YPos);
			
			pb::ProtocolParser.Stack.Push(msField);
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode]
		public static byte[] SerializeToBytes(RequestPlaceInAreaNetwork instance)
		{
			using(var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// For the 8-byte example above, this writes the prefix 08 followed by those bytes.
		/// DeserializeLengthDelimited then computes its limit from that prefix.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		public static void SerializeLengthDelimited(global::System.IO.Stream stream, RequestPlaceInAreaNetwork instance)
		{
			var data = SerializeToBytes(instance);
			pb::ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
		
	}
	
}

#endregion

            #pragma warning restore 1591, 0612, 3021
