/*
 * Converts a two-field message to and from the protocol buffers wire format: AllianceId as varint
 * field 1 and NewName as length-delimited text field 2. Each static Deserialize overload either
 * allocates an instance or fills a given one, then runs one of three parsing loops. The loops are
 * bounded by end of stream, by a varint length read first, or by a length supplied by the caller.
 * Serialize writes AllianceId every time but writes NewName only when it is not null.
 * SerializeLengthDelimited prefixes the body size for DeserializeLengthDelimited.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Alliance
{
	[global::System.Serializable]
	public class RequestChangeAllianceNameNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public RequestChangeAllianceNameNetwork()
		{
		}
		
		/// <summary>
		/// Serialize writes AllianceId even when 0 but omits NewName while it is null, so a null
		/// name comes back as null after a round trip.
		/// </summary>
		public int AllianceId{ get; set; }
		public string NewName{ get; set; }
		/// <summary>
		/// Reads into this object; fields missing from the buffer keep their current values, so a
		/// reused instance can mix old and new data.
		/// </summary>
		public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject (byte[] buffer)
		{
			return Deserialize(buffer, this);
		}
		
		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Alliance.RequestChangeAllianceNameNetwork Deserialize(System.IO.Stream stream)
		{
			var instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Alliance.RequestChangeAllianceNameNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Alliance.RequestChangeAllianceNameNetwork DeserializeLengthDelimited(System.IO.Stream stream)
		{
			global::Gen.Com.Elroria.Warlands.Protocol.Request.Alliance.RequestChangeAllianceNameNetwork instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Alliance.RequestChangeAllianceNameNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Alliance.RequestChangeAllianceNameNetwork DeserializeLength(System.IO.Stream stream, int length)
		{
			global::Gen.Com.Elroria.Warlands.Protocol.Request.Alliance.RequestChangeAllianceNameNetwork instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Alliance.RequestChangeAllianceNameNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Alliance.RequestChangeAllianceNameNetwork Deserialize(byte[] buffer)
		{
			var instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Alliance.RequestChangeAllianceNameNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Alliance.RequestChangeAllianceNameNetwork Deserialize(byte[] buffer, global::Gen.Com.Elroria.Warlands.Protocol.Request.Alliance.RequestChangeAllianceNameNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Runs until ReadByte returns -1. Key 8 is (1 &lt;&lt; 3) | 0, a varint, and key 18 is (2
		/// &lt;&lt; 3) | 2, length-delimited; the two fields may arrive in either order.
		/// </summary>
		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Alliance.RequestChangeAllianceNameNetwork Deserialize(Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Alliance.RequestChangeAllianceNameNetwork instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				switch (keyByte)
				{
					case -1:
						return instance;
					case 8:
						// Truncating the 64-bit varint to int restores a negative ID that
						// Serialize sign-extended.
						instance.AllianceId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						// A later field-2 record replaces an earlier one.
						instance.NewName = ProtocolParser.ReadString(stream);
						continue;
					
					// Anything else, including field 1 sent length-delimited as key 10, is decoded
					// as a key and skipped.
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						switch (key.Field)
						{
							case 0:
								throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
							
						}
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
		}
		
		
		/// <summary>
		/// Reads a varint size, then parses exactly that many bytes after the prefix; a size of 0
		/// yields an instance with no fields set.
		/// </summary>
		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Alliance.RequestChangeAllianceNameNetwork DeserializeLengthDelimited(Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Alliance.RequestChangeAllianceNameNetwork instance)
		{
			long length = (long)ProtocolParser.ReadUInt32(stream);
			length += stream.Position;
			while (stream.Position < length)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.AllianceId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						instance.NewName = ProtocolParser.ReadString(stream);
						continue;
					
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						switch (key.Field)
						{
							case 0:
								throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
							
						}
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			// Overrunning the end offset means the last field's own length crossed the message
			// boundary, so the result is rejected.
			if (stream.Position != length)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}
		
		/// <summary>
		/// Bounded by a caller-supplied length measured from the current Position, with no prefix
		/// read.
		/// </summary>
		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Alliance.RequestChangeAllianceNameNetwork DeserializeLength(Stream stream, int length, global::Gen.Com.Elroria.Warlands.Protocol.Request.Alliance.RequestChangeAllianceNameNetwork instance)
		{
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.AllianceId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						instance.NewName = ProtocolParser.ReadString(stream);
						continue;
					
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						switch (key.Field)
						{
							case 0:
								throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
							
						}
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
			return SerializeToBytes(this);
		}	
		/// <summary>
		/// Writes field 1 and then, if present, field 2. AllianceId 4 with NewName "ab" gives 08 04
		/// 12 02 61 62: key 8, value 4, key 18, length 2, then the UTF-8 bytes.
		/// </summary>
		public static void Serialize(Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Alliance.RequestChangeAllianceNameNetwork instance)
		{
			// The shared ProtocolParser stack entry taken here is returned before the method ends,
			// leaving the stack as it was.
			var msField = ProtocolParser.Stack.Pop();
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.AllianceId);
			
			if (instance.NewName != null)
			{
				stream.WriteByte(18);
				ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.NewName));
			}
			
			//Pop stream back
			ProtocolParser.Stack.Push(msField);
		}
		
		public static byte[] SerializeToBytes(global::Gen.Com.Elroria.Warlands.Protocol.Request.Alliance.RequestChangeAllianceNameNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		/// <summary>
		/// The body is produced first so its size is known; the example above is written as 06 08
		/// 04 12 02 61 62.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Alliance.RequestChangeAllianceNameNetwork instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
}
