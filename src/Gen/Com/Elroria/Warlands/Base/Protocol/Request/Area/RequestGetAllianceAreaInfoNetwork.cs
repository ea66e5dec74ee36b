/*
 * Encodes and decodes one protocol-buffer message whose only value is an int player id. Every
 * decode path ends in one of three loops that differ only in where the message stops: at the end
 * of the stream, after a varint length prefix, or after a length the caller passes. Each loop
 * matches the one-byte key 8 directly. Any other key goes to ProtocolParser to decode and skip, so
 * extra fields are tolerated but field number 0 is rejected. ToBytes and SerializeToBytes encode
 * into a fresh MemoryStream, and the length-delimited form puts the byte count in front.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Request.Area
{
	/// <summary>
	/// Request for the storage capacities of an alliance member's areas (GetAllianceAreaInfo, answered
	/// by ResponseGetAllianceAreaInfoNetwork). Its only field is number 1, a varint holding
	/// TargetPlayerId; it is always written, zero included.
	/// </summary>
	[global::System.Serializable]
	public class RequestGetAllianceAreaInfoNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public RequestGetAllianceAreaInfoNetwork()
		{
		}
		
		public int TargetPlayerId{ get; set; }
		/// <summary>
		/// Fills this same object from the buffer and returns it, so a field missing from the
		/// buffer keeps the value this object already had.
		/// </summary>
		public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject (byte[] buffer)
		{
			return Deserialize(buffer, this);
		}
		
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Area.RequestGetAllianceAreaInfoNetwork Deserialize(System.IO.Stream stream)
		{
			var instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Area.RequestGetAllianceAreaInfoNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Area.RequestGetAllianceAreaInfoNetwork DeserializeLengthDelimited(System.IO.Stream stream)
		{
			global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Area.RequestGetAllianceAreaInfoNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Area.RequestGetAllianceAreaInfoNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Area.RequestGetAllianceAreaInfoNetwork DeserializeLength(System.IO.Stream stream, int length)
		{
			global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Area.RequestGetAllianceAreaInfoNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Area.RequestGetAllianceAreaInfoNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Area.RequestGetAllianceAreaInfoNetwork Deserialize(byte[] buffer)
		{
			var instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Area.RequestGetAllianceAreaInfoNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Area.RequestGetAllianceAreaInfoNetwork Deserialize(byte[] buffer, global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Area.RequestGetAllianceAreaInfoNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Reads until ReadByte reports end of stream (-1), so the stream must hold exactly this
		/// message, because trailing bytes would be parsed as more fields. If key 8 appears twice,
		/// the later value wins because each one overwrites TargetPlayerId.
		/// </summary>
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Area.RequestGetAllianceAreaInfoNetwork Deserialize(Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Area.RequestGetAllianceAreaInfoNetwork instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				switch (keyByte)
				{
					case -1:
						return instance;
					case 8:
						// The varint is read as 64 bits and cast down to int, which keeps the low
						// 32 bits in an unchecked context. A negative id that Serialize wrote
						// sign-extended therefore reads back unchanged; for example, -1
						// round-trips.
						instance.TargetPlayerId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					
					default:
						// Keys other than the single byte 8 are decoded here, including multi-byte
						// keys for high field numbers. Their values are then skipped, so messages
						// carrying extra fields still parse.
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
		
		
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Area.RequestGetAllianceAreaInfoNetwork DeserializeLengthDelimited(Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Area.RequestGetAllianceAreaInfoNetwork instance)
		{
			// The prefix counts the bytes after itself. For example, prefix 3 read at position 0
			// leaves Position at 1 and puts the end at 4. The stream must support reading
			// Position.
			long length = (long)ProtocolParser.ReadUInt32(stream);
			length += stream.Position;
			while (stream.Position < length)
			{
				int keyByte = stream.ReadByte();
				// Running out of data before the declared end is an error here, unlike the
				// unbounded Deserialize, where -1 simply ends the message.
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.TargetPlayerId = (int)ProtocolParser.ReadUInt64(stream);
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
			// A value that straddles the declared end leaves Position beyond it, and that case is
			// reported instead of being accepted.
			if (stream.Position != length)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}
		
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Area.RequestGetAllianceAreaInfoNetwork DeserializeLength(Stream stream, int length, global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Area.RequestGetAllianceAreaInfoNetwork instance)
		{
			// This is the same bounded loop as the length-delimited form, but the caller supplies
			// the byte count, so no prefix is read.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.TargetPlayerId = (int)ProtocolParser.ReadUInt64(stream);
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
		public static void Serialize(Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Area.RequestGetAllianceAreaInfoNetwork instance)
		{
			var msField = ProtocolParser.Stack.Pop();
			// For example, TargetPlayerId 300 is written as 08 AC 02: the key, then the value in
			// seven-bit groups, low group first, with the high bit marking that more bytes follow.
			stream.WriteByte(8);
			// Casting through ulong sign-extends negative ids, so -1 takes ten value bytes instead
			// of five.
			ProtocolParser.WriteUInt64(stream, (ulong)instance.TargetPlayerId);
			
			//Pop stream back
			ProtocolParser.Stack.Push(msField);
		}
		
		public static byte[] SerializeToBytes(global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Area.RequestGetAllianceAreaInfoNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		public static void SerializeLengthDelimited(Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Area.RequestGetAllianceAreaInfoNetwork instance)
		{
			// The message is encoded completely first, because its length must be known before the
			// prefix. For example, the three bytes for id 300 go out as 03 08 AC 02.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
}
