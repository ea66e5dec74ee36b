/*
 * Converts a small world-map view request, made of a map id and an x and y position, between an
 * object and the protocol buffer wire format. The three integers are fields 1 to 3, each a varint.
 * Every Deserialize overload ends in one of three readers, which stop at the end of the stream,
 * after a varint length prefix, or after a length the caller gives. Serialize always writes all
 * three fields.
 */
using SilentOrbit.ProtocolBuffers;
using System;
using System.Collections.Generic;
using System.IO;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Worldmap{
	[Serializable]
	public class RequestWorldMapVisibleSmallViewNetwork : IProtoBuf 
	{

		public RequestWorldMapVisibleSmallViewNetwork()
		{
		}

		/// <summary>
		/// Field 1. A read whose input lacks it leaves the current value, so a fresh instance reads
		/// it as 0.
		/// </summary>
		public int MapId{ get; set; }

		public int PosX{ get; set; }

		public int PosY{ get; set; }

		/// <summary>
		/// Reads into this instance, so fields absent from the buffer keep their current values.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return RequestWorldMapVisibleSmallViewNetwork.Deserialize(buffer,this);
		}
		
		public static RequestWorldMapVisibleSmallViewNetwork Deserialize(Stream stream)
		{
			RequestWorldMapVisibleSmallViewNetwork instance = new RequestWorldMapVisibleSmallViewNetwork();
			RequestWorldMapVisibleSmallViewNetwork.Deserialize(stream, instance);
			return instance;
		}

		public static RequestWorldMapVisibleSmallViewNetwork DeserializeLengthDelimited(Stream stream)
		{
			RequestWorldMapVisibleSmallViewNetwork instance = new RequestWorldMapVisibleSmallViewNetwork();
			RequestWorldMapVisibleSmallViewNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static RequestWorldMapVisibleSmallViewNetwork DeserializeLength(Stream stream, int length)
		{
			RequestWorldMapVisibleSmallViewNetwork instance = new RequestWorldMapVisibleSmallViewNetwork();
			RequestWorldMapVisibleSmallViewNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}

		public static RequestWorldMapVisibleSmallViewNetwork Deserialize(byte[] buffer)
		{
			RequestWorldMapVisibleSmallViewNetwork instance = new RequestWorldMapVisibleSmallViewNetwork();
			using (var ms = new MemoryStream(buffer))
				RequestWorldMapVisibleSmallViewNetwork.Deserialize(ms, instance);
			return instance;
		}

		public static RequestWorldMapVisibleSmallViewNetwork Deserialize(byte[] buffer, RequestWorldMapVisibleSmallViewNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				RequestWorldMapVisibleSmallViewNetwork.Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Reads until the stream ends. A later occurrence of the same field overwrites the earlier
		/// value.
		/// </summary>
		public static RequestWorldMapVisibleSmallViewNetwork Deserialize(Stream stream, RequestWorldMapVisibleSmallViewNetwork instance)
		{
			while (true)
			{
				int i = stream.ReadByte();
				if (i == -1)
					break;
				switch (i)
				{
					// 0x08 is field 1 with wire type 0 (varint). The 64-bit value is cast down to
					// int, which restores negatives: -1 arrives as ten bytes holding
					// 0xFFFFFFFFFFFFFFFF and truncates back to -1.
					case 0x08:
						instance.MapId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 0x10:
						instance.PosX = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 0x18:
						instance.PosY = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					// Other keys are parsed as full varint keys, and field 0 is rejected as
					// corruption. For any other field, its value is skipped according to its wire
					// type.
					default:
						Key key = ProtocolParser.ReadKey((byte)i, stream);
						uint field = key.Field;
						if (field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			return instance;
		}

		public static RequestWorldMapVisibleSmallViewNetwork DeserializeLengthDelimited(Stream stream, RequestWorldMapVisibleSmallViewNetwork instance)
		{
			// Turns the prefix into an absolute end offset. Example: a prefix of 6 that leaves the
			// position at 20 means the body ends at 26.
			long length = (long)ProtocolParser.ReadUInt32(stream);
			length += stream.Position;
			while (stream.Position < length)
			{
				int i = stream.ReadByte();
				if (i == -1)
					throw new EndOfStreamException();
				switch (i)
				{
					case 0x08:
						instance.MapId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 0x10:
						instance.PosX = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 0x18:
						instance.PosY = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)i, stream);
						uint field = key.Field;
						if (field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			// Ending past the offset means a value ran across the boundary.
			if (stream.Position != length)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}
		
		public static RequestWorldMapVisibleSmallViewNetwork DeserializeLength(Stream stream, int length, RequestWorldMapVisibleSmallViewNetwork instance)
		{
			// The caller gives the body length, so no prefix is read. The stream still needs a
			// readable Position.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int i = stream.ReadByte();
				if (i == -1)
					throw new EndOfStreamException();
				switch (i)
				{
					case 0x08:
						instance.MapId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 0x10:
						instance.PosX = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 0x18:
						instance.PosY = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)i, stream);
						uint field = key.Field;
						if (field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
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
			return RequestWorldMapVisibleSmallViewNetwork.SerializeToBytes(this);
		}

		/// <summary>
		/// All three fields are written even when they are zero. Each int is widened to ulong, so a
		/// negative value takes ten bytes.
		/// </summary>
		public static void Serialize(Stream stream, RequestWorldMapVisibleSmallViewNetwork instance)
		{
			MemoryStream msTag = ProtocolParser.Stack.Pop();

			stream.WriteByte(0x08);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.MapId);
			stream.WriteByte(0x10);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.PosX);
			stream.WriteByte(0x18);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.PosY);
			ProtocolParser.Stack.Push(msTag);
		}


		
		public static byte[] SerializeToBytes(RequestWorldMapVisibleSmallViewNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				RequestWorldMapVisibleSmallViewNetwork.Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// The body is built in a temporary array so that its length can be written as a varint
		/// ahead of it.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, RequestWorldMapVisibleSmallViewNetwork instance)
		{
			byte[] buffer = RequestWorldMapVisibleSmallViewNetwork.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint) buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
	
}
