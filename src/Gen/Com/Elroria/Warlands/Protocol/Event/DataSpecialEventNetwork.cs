/*
 * Converts a message holding one enum value, the event type, to and from the protocol-buffer wire
 * format as varint field 1. The three reading loops differ only in where they stop: end of stream,
 * a varint length prefix, or a length from the caller. Each loop skips unknown fields and rejects
 * field number 0. Serialize always writes the tag and value, so even the default GLOBAL_PRIME_TIME
 * goes out as 08 00, and RESOURCE_TRADER as 08 01.
 */
using System;
using SilentOrbit.ProtocolBuffers;
using System.IO;
namespace Gen.Com.Elroria.Warlands.Protocol.Event
{

	[global::System.Serializable]
	public class DataSpecialEventNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public DataSpecialEventNetwork()
		{
		}
		
		public Gen.Com.Elroria.Warlands.Protocol.Event.DataSpecialEventNetwork.DataSpecialEventType Value { get; set; }
		
		/// <summary>
		/// Decodes into this object. If the buffer lacks field 1, Value keeps its current value
		/// instead of resetting.
		/// </summary>
		public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return DataSpecialEventNetwork.Deserialize(buffer, this);
		}
		
		public static DataSpecialEventNetwork Deserialize(Stream stream)
		{
			DataSpecialEventNetwork instance = new DataSpecialEventNetwork();
			DataSpecialEventNetwork.Deserialize(stream, instance);
			return instance;
		}
		
		public static DataSpecialEventNetwork DeserializeLengthDelimited(Stream stream)
		{
			DataSpecialEventNetwork instance = new DataSpecialEventNetwork();
			DataSpecialEventNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static DataSpecialEventNetwork DeserializeLength(Stream stream, int length)
		{
			DataSpecialEventNetwork instance = new DataSpecialEventNetwork();
			DataSpecialEventNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static DataSpecialEventNetwork Deserialize(byte[] buffer)
		{
			DataSpecialEventNetwork instance = new DataSpecialEventNetwork();
			using (var ms = new MemoryStream(buffer))
				DataSpecialEventNetwork.Deserialize(ms, instance);
			return instance;
		}
		
		public static DataSpecialEventNetwork Deserialize(byte[] buffer, DataSpecialEventNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				DataSpecialEventNetwork.Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Consumes the stream to its end, so it suits a buffer holding just this message. An empty
		/// stream leaves Value at 0, which is GLOBAL_PRIME_TIME.
		/// </summary>
		public static DataSpecialEventNetwork Deserialize(Stream stream, DataSpecialEventNetwork instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				switch (keyByte)
				{
					
					// Tag 8 is field 1 as a varint. The cast does not check the number, so a value
					// outside the enum, such as 40, is stored as is, and a repeated field keeps
					// the last value.
					case 8: instance.Value = (DataSpecialEventNetwork.DataSpecialEventType)ProtocolParser.ReadUInt64(stream); continue;
				}
				
				// Multi-byte or unrecognised tags land here and are skipped according to their
				// wire type.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				uint field = key.Field;
				if (field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				ProtocolParser.SkipKey(stream, key);
			}
			
			return instance;
		}
		
		public static DataSpecialEventNetwork DeserializeLengthDelimited(Stream stream, DataSpecialEventNetwork instance)
		{
			// This is the body length. Reading ends exactly at Position plus this length, and
			// overshooting it throws. The stream must support Position.
			long length = ProtocolParser.ReadUInt32(stream);
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
				switch (keyByte)
				{
					
					case 8: instance.Value = (DataSpecialEventNetwork.DataSpecialEventType)ProtocolParser.ReadUInt64(stream); continue;
				}
				
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				uint field = key.Field;
				if (field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				ProtocolParser.SkipKey(stream, key);
			}
			
			return instance;
		}
		
		/// <summary>
		/// Bounded like DeserializeLengthDelimited, but the length is given by the caller instead
		/// of read from the stream.
		/// </summary>
		public static DataSpecialEventNetwork DeserializeLength(Stream stream, int length, DataSpecialEventNetwork instance)
		{
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}
				
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
				switch (keyByte)
				{
					
					case 8: instance.Value = (DataSpecialEventNetwork.DataSpecialEventType)ProtocolParser.ReadUInt64(stream); continue;
				}
				
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				uint field = key.Field;
				if (field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				ProtocolParser.SkipKey(stream, key);
			}
			
			return instance;
		}
		public byte[] ToBytes()
		{
			return DataSpecialEventNetwork.SerializeToBytes(this);
		}
		
		public static void Serialize(Stream stream, DataSpecialEventNetwork instance)
		{
			var msField_Value = ProtocolParser.Stack.Pop();
			stream.WriteByte(8);
			// The enum is widened to 64 bits. Every listed member is below 128, so each fits in
			// one varint byte; for example, BOAR_HUNTER_EVENT (17) is written as 0x11.
			ProtocolParser.WriteUInt64(stream, (ulong)instance.Value);
			ProtocolParser.Stack.Push(msField_Value);
		}
		
		public static byte[] SerializeToBytes(DataSpecialEventNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				DataSpecialEventNetwork.Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// Builds the body in a separate array first, because the length prefix is written before
		/// it.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, DataSpecialEventNetwork instance)
		{
			byte[] buffer = DataSpecialEventNetwork.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		
		/// <summary>
		/// These numbers are what travels on the wire, so changing an existing member's number
		/// changes how received or stored data is read.
		/// </summary>
		public enum DataSpecialEventType
		{
			GLOBAL_PRIME_TIME = 0,
			RESOURCE_TRADER = 1,
			ARMORER = 2,
			PRIVATE_PRIME_TIME = 3,
			POINTS_EVENT_DAILY = 4,
			POINTS_EVENT_WEEKLY = 5,
			POINTS_EVENT_MONTHLY = 6,
			PRIME_DAY = 7,
			HONOR_BOOSTER_EVENT = 8,
			ALLIANCE_POINTS_EVENT_DAILY = 9,
			ALLIANCE_POINTS_EVENT_WEEKLY = 10,
			ALLIANCE_POINTS_EVENT_MONTHLY = 11,
			PRIME_SALE_EVENT = 12,
			ALLIANCE_PRIME_TIME = 13,
			ACTIVITY_CHEST = 14,
			DRAGON_HUNTER_EVENT = 15,
			TIME_MISSION = 16,
			BOAR_HUNTER_EVENT = 17,
		}
	}
}
