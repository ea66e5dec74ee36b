/*
 * Holds an area id, an XML id and a target X/Y position, and converts them to and from protocol
 * buffers wire format through the SilentOrbit ProtocolParser helpers. The four properties are
 * varint fields 1 to 4, in declaration order. Serialize writes them. Three Deserialize loops read
 * them back, and they differ only in where they stop: at end of stream, at the end set by a varint
 * length prefix, or after a byte count the caller supplies. The byte-array, ToObject and ToBytes
 * entry points wrap these in a MemoryStream.
 */
using System;
using System.IO;
using global::System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Area {
  [global::System.Serializable]
	public class RequestBuyBuildingNetwork: SilentOrbit.ProtocolBuffers.IProtoBuf {
		public RequestBuyBuildingNetwork(){}

		/// <summary>
		/// Field 1. A negative value survives a round trip: widening to ulong sign-extends it into
		/// a ten-byte varint, and the cast back to int keeps the low 32 bits, so -1 comes back as
		/// -1.
		/// </summary>
		public int AreaId { get; set; }

		public int XmlId { get; set; }

		public int ToXPos { get; set; }

		public int ToYPos { get; set; }

		#region Implementation of IProto
		/// <summary>
		/// Used to deserialize into an existing object
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			// Fields missing from the buffer keep this object's current values instead of
			// resetting. A field sent twice ends with its last value.
			return Deserialize(buffer, this);
		}

		#endregion
		#region Deserialize

		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestBuyBuildingNetwork Deserialize(System.IO.Stream stream)
		{
			var instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestBuyBuildingNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestBuyBuildingNetwork DeserializeLengthDelimited(System.IO.Stream stream)
		{
			var instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestBuyBuildingNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

    /// <summary>
    /// Read stream until exactly (absolute) length is reached.  Use when message length is known in advance, for example in Streams.
    /// </summary>
		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestBuyBuildingNetwork DeserializeLength(System.IO.Stream stream, int length)
		{
			var instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestBuyBuildingNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static RequestBuyBuildingNetwork Deserialize(byte[] buffer)
		{
			var instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestBuyBuildingNetwork();
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static RequestBuyBuildingNetwork Deserialize(byte[] buffer, global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestBuyBuildingNetwork instance)
		{
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestBuyBuildingNetwork Deserialize(System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestBuyBuildingNetwork instance)
		{
			// Stops only when ReadByte reports end of stream, so the stream must hold exactly one
			// message. Any trailing bytes would be parsed as more fields of this message.
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;

				// A key byte is (field << 3) | wire type, so 8, 16, 24 and 32 are fields 1 to 4 as
				// varints. A known field sent with another wire type falls through and is skipped,
				// not rejected.
				if (keyByte == 8)
				{
					instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				if (keyByte == 16)
				{
					instance.XmlId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				if (keyByte == 24)
				{
					instance.ToXPos = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				if (keyByte == 32)
				{
					instance.ToYPos = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}

				// Other keys are decoded in full, including multi-byte keys for field numbers 16
				// and above. Field 0 marks a corrupt stream; any other unknown field is skipped by
				// its wire type.
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestBuyBuildingNetwork DeserializeLengthDelimited(System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestBuyBuildingNetwork instance)
		{
			// The prefix counts the bytes after itself, so adding Position gives an absolute end.
			// For example, prefix 09 read at position 0 leaves Position at 1, and the loop stops
			// at 10. The stream must support Position.
			long length = ProtocolParser.ReadUInt32(stream);
			length += stream.Position;
			while (stream.Position < length)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();

				if (keyByte == 8)
				{
					instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				if (keyByte == 16)
				{
					instance.XmlId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				if (keyByte == 24)
				{
					instance.ToXPos = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				if (keyByte == 32)
				{
					instance.ToYPos = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}

				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}

			// A varint or skipped field that straddles the end leaves Position past it. This check
			// rejects that case instead of accepting bytes that belong to the next message.
			if(stream.Position != length) //Explicit limit check
				throw new ProtocolBufferException("Read past max limit");

			return instance;
		}

		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestBuyBuildingNetwork DeserializeLength(System.IO.Stream stream, int length, global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestBuyBuildingNetwork instance)
		{
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();

				if (keyByte == 8)
				{
					instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				if (keyByte == 16)
				{
					instance.XmlId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				if (keyByte == 24)
				{
					instance.ToXPos = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				if (keyByte == 32)
				{
					instance.ToYPos = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}

				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}

			if(stream.Position != limit) //Explicit limit check
				throw new ProtocolBufferException("Read past max limit");

			return instance;
		}
		#endregion

    #region Serialize

		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}

		/// <summary>
		/// Writes every field, zeros included, so a default message is 08 00 10 00 18 00 20 00.
		/// Example: AreaId 3, XmlId 200, ToXPos 10 and ToYPos 7 encode as 08 03 10 C8 01 18 0A 20
		/// 07, because 200 takes two varint bytes.
		/// </summary>
		public static void Serialize(System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestBuyBuildingNetwork instance)
		{
			var ms = ProtocolParser.Stack.Pop();
			{

				//instance.AreaId

				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);

				//instance.XmlId

				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.XmlId);

				//instance.ToXPos

				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.ToXPos);

				//instance.ToYPos

				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.ToYPos);

			}
			ProtocolParser.Stack.Push(ms);
		}

		public static byte[] SerializeToBytes(global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestBuyBuildingNetwork instance)
		{
			using (var ms = new System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestBuyBuildingNetwork instance)
		{
			// Encodes to an array first, because the length prefix that DeserializeLengthDelimited
			// reads back must be known before any message byte is written.
			var data = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}
	#endregion
}
