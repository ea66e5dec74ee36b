/*
 * Encodes and decodes a one-field message whose only content, PackageId, is an int sent as
 * protocol buffers varint field 1. The static Deserialize overloads create or reuse an instance
 * and hand it to a parsing loop chosen by how the message is bounded: by end of stream, by a
 * varint length prefix, or by a length from the caller. Serialize writes the field every time.
 * SerializeLengthDelimited adds the size prefix that DeserializeLengthDelimited consumes.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player
{
	[global::System.Serializable]
	public class RequestBuyVipTimeNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public RequestBuyVipTimeNetwork()
		{
		}
		
		/// <summary>
		/// Written by Serialize even when 0, so the decoded value is the sender's value rather than
		/// an implied default.
		/// </summary>
		public int PackageId{ get; set; }
		/// <summary>
		/// Parses into this instance; if the buffer has no field 1, PackageId keeps its prior
		/// value.
		/// </summary>
		public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject (byte[] buffer)
		{
			return Deserialize(buffer, this);
		}
		
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestBuyVipTimeNetwork Deserialize(System.IO.Stream stream)
		{
			var instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestBuyVipTimeNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestBuyVipTimeNetwork DeserializeLengthDelimited(System.IO.Stream stream)
		{
			global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestBuyVipTimeNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestBuyVipTimeNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestBuyVipTimeNetwork DeserializeLength(System.IO.Stream stream, int length)
		{
			global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestBuyVipTimeNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestBuyVipTimeNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		/// <summary>
		/// Expects a bare message filling the whole buffer. A length prefix here would be read as a
		/// key: a prefix byte of 2, for instance, decodes as field 0 and throws.
		/// </summary>
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestBuyVipTimeNetwork Deserialize(byte[] buffer)
		{
			var instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestBuyVipTimeNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestBuyVipTimeNetwork Deserialize(byte[] buffer, global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestBuyVipTimeNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Loops until ReadByte returns -1; key byte 8, which is (1 &lt;&lt; 3) | 0, is the only
		/// key read directly.
		/// </summary>
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestBuyVipTimeNetwork Deserialize(Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestBuyVipTimeNetwork instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				switch (keyByte)
				{
					case -1:
						return instance;
					case 8:
						// Truncating the 64-bit varint to int recovers negatives written by
						// Serialize, so 18446744073709551615 becomes -1; a repeated field 1
						// overwrites the earlier value.
						instance.PackageId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					
					// Other key bytes are parsed as a full, possibly multi-byte key and skipped,
					// so unknown fields and field 1 with another wire type are ignored.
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
		
		
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestBuyVipTimeNetwork DeserializeLengthDelimited(Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestBuyVipTimeNetwork instance)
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
						instance.PackageId = (int)ProtocolParser.ReadUInt64(stream);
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
			// Rejects a last field that ran past the end offset rather than returning with the
			// stream positioned inside the next message.
			if (stream.Position != length)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}
		
		/// <summary>
		/// The limit is measured from the current Position, so the stream must already be at the
		/// first body byte.
		/// </summary>
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestBuyVipTimeNetwork DeserializeLength(Stream stream, int length, global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestBuyVipTimeNetwork instance)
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
						instance.PackageId = (int)ProtocolParser.ReadUInt64(stream);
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
		/// PackageId 5 encodes as 08 05; a negative value is sign-extended to ulong and takes ten
		/// bytes.
		/// </summary>
		public static void Serialize(Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestBuyVipTimeNetwork instance)
		{
			// The entry taken from the shared ProtocolParser stack is pushed back before
			// returning, so the stack holds the same entries after the call.
			var msField = ProtocolParser.Stack.Pop();
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.PackageId);
			
			//Pop stream back
			ProtocolParser.Stack.Push(msField);
		}
		
		public static byte[] SerializeToBytes(global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestBuyVipTimeNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		/// <summary>
		/// Writes the serialized size as a varint and then the body, for example 02 08 05 for
		/// PackageId 5.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestBuyVipTimeNetwork instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
}
