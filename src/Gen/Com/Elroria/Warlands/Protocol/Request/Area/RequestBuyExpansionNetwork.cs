/*
 * Holds an area id, an XML id, a target X/Y position and a BuyWithPremium flag, and converts them
 * to and from protocol buffers wire format through the SilentOrbit ProtocolParser helpers. The
 * four ints are varint fields 1 to 4, and the flag is field 5. Serialize writes all five. The
 * Deserialize loops read them back, stopping at end of stream, at the end given by a varint length
 * prefix, or after a byte count the caller supplies. The byte-array, ToObject and ToBytes entry
 * points wrap these in a MemoryStream.
 */
using System;
using System.IO;
using global::System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Area {
  [global::System.Serializable]
	public class RequestBuyExpansionNetwork: SilentOrbit.ProtocolBuffers.IProtoBuf {
		public RequestBuyExpansionNetwork(){}

		public int AreaId { get; set; }

		public int XmlId { get; set; }

		public int ToXPos { get; set; }

		public int ToYPos { get; set; }

		/// <summary>
		/// Field 5, key byte 40, which is (5 &lt;&lt; 3) | 0. On a fresh instance it stays false
		/// when the field is absent. When true it is written as the varint 1, giving 28 01.
		/// </summary>
		public bool BuyWithPremium { get; set; }

		#region Implementation of IProto
		/// <summary>
		/// Used to deserialize into an existing object
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			// Deserializes into this object, so properties absent from the buffer keep whatever
			// values the object already had.
			return Deserialize(buffer, this);
		}

		#endregion
		#region Deserialize

		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestBuyExpansionNetwork Deserialize(System.IO.Stream stream)
		{
			var instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestBuyExpansionNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestBuyExpansionNetwork DeserializeLengthDelimited(System.IO.Stream stream)
		{
			var instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestBuyExpansionNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

    /// <summary>
    /// Read stream until exactly (absolute) length is reached.  Use when message length is known in advance, for example in Streams.
    /// </summary>
		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestBuyExpansionNetwork DeserializeLength(System.IO.Stream stream, int length)
		{
			var instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestBuyExpansionNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static RequestBuyExpansionNetwork Deserialize(byte[] buffer)
		{
			var instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestBuyExpansionNetwork();
			// A fresh instance means absent fields come back as 0 or false. The whole buffer is
			// read as one message.
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static RequestBuyExpansionNetwork Deserialize(byte[] buffer, global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestBuyExpansionNetwork instance)
		{
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestBuyExpansionNetwork Deserialize(System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestBuyExpansionNetwork instance)
		{
			// There is no length bound here: the loop ends only at end of stream. A message
			// followed by other data in the same stream would absorb that data as extra fields.
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;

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
				// Field 5 as a varint. Like the other fast-path checks, this matches one exact key
				// byte, so the same field sent with a different wire type goes to SkipKey below.
				if (keyByte == 40)
				{
					instance.BuyWithPremium = ProtocolParser.ReadBool(stream);
					continue;
				}

				// Decodes the full key. Field number 0 cannot occur in valid data, so it is
				// treated as corruption; any other unmatched field is skipped.
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestBuyExpansionNetwork DeserializeLengthDelimited(System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestBuyExpansionNetwork instance)
		{
			// Reads the varint length written by SerializeLengthDelimited and turns it into an
			// absolute stop position. A prefix of 0 yields an empty message with every property
			// left at its default.
			long length = ProtocolParser.ReadUInt32(stream);
			length += stream.Position;
			while (stream.Position < length)
			{
				int keyByte = stream.ReadByte();
				// Inside the bounded loops, reaching end of stream before the limit means the
				// message was truncated, so it throws.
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
				if (keyByte == 40)
				{
					instance.BuyWithPremium = ProtocolParser.ReadBool(stream);
					continue;
				}

				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}

			if(stream.Position != length) //Explicit limit check
				throw new ProtocolBufferException("Read past max limit");

			return instance;
		}

		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestBuyExpansionNetwork DeserializeLength(System.IO.Stream stream, int length, global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestBuyExpansionNetwork instance)
		{
			// The byte count comes from the caller and no prefix is consumed. The stream must
			// support Position.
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
				if (keyByte == 40)
				{
					instance.BuyWithPremium = ProtocolParser.ReadBool(stream);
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
		/// Always emits all five fields. With AreaId 1, XmlId 2, ToXPos 3, ToYPos 4 and
		/// BuyWithPremium true, the output is the ten bytes 08 01 10 02 18 03 20 04 28 01. No
		/// length prefix is added, so a reader sharing the stream needs SerializeLengthDelimited.
		/// </summary>
		public static void Serialize(System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestBuyExpansionNetwork instance)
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

				//instance.BuyWithPremium

				stream.WriteByte(40);
				ProtocolParser.WriteBool(stream, instance.BuyWithPremium);

			}
			ProtocolParser.Stack.Push(ms);
		}

		public static byte[] SerializeToBytes(global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestBuyExpansionNetwork instance)
		{
			using (var ms = new System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestBuyExpansionNetwork instance)
		{
			// Builds the full encoding first so its byte count can be written as the varint prefix
			// ahead of it.
			var data = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}
	#endregion
}
