/*
 * Converts a message holding one enum value, a parameter type, to and from the protocol-buffer
 * wire format as varint field 1. DataSpecialEventKeyValuePairNetwork nests it as its key through
 * the length-delimited methods here. Reading runs one of three loops that stop at end of stream,
 * at a varint length prefix, or at a caller-given length, skipping unknown fields and rejecting
 * field 0. Serialize always writes the field, so TYPE_ID (0) encodes as 08 00 and XML_ID as 08 03.
 */
using System;
using SilentOrbit.ProtocolBuffers;
using System.IO;
namespace Gen.Com.Elroria.Warlands.Protocol.Event
{

	[global::System.Serializable]
	public class DataSpecialEventParamNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public DataSpecialEventParamNetwork()
		{
		}
		
		public Gen.Com.Elroria.Warlands.Protocol.Event.DataSpecialEventParamNetwork.DataSpecialEventParamType Value { get; set; }
		
		/// <summary>
		/// Reads into this instance, leaving Value unchanged when the buffer does not contain field
		/// 1.
		/// </summary>
		public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return DataSpecialEventParamNetwork.Deserialize(buffer, this);
		}
		
		public static DataSpecialEventParamNetwork Deserialize(Stream stream)
		{
			DataSpecialEventParamNetwork instance = new DataSpecialEventParamNetwork();
			DataSpecialEventParamNetwork.Deserialize(stream, instance);
			return instance;
		}
		
		public static DataSpecialEventParamNetwork DeserializeLengthDelimited(Stream stream)
		{
			DataSpecialEventParamNetwork instance = new DataSpecialEventParamNetwork();
			DataSpecialEventParamNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static DataSpecialEventParamNetwork DeserializeLength(Stream stream, int length)
		{
			DataSpecialEventParamNetwork instance = new DataSpecialEventParamNetwork();
			DataSpecialEventParamNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static DataSpecialEventParamNetwork Deserialize(byte[] buffer)
		{
			DataSpecialEventParamNetwork instance = new DataSpecialEventParamNetwork();
			using (var ms = new MemoryStream(buffer))
				DataSpecialEventParamNetwork.Deserialize(ms, instance);
			return instance;
		}
		
		public static DataSpecialEventParamNetwork Deserialize(byte[] buffer, DataSpecialEventParamNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				DataSpecialEventParamNetwork.Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// With no length bound, this reads until the stream ends. A copy nested inside another
		/// message must be read with the length-delimited form instead.
		/// </summary>
		public static DataSpecialEventParamNetwork Deserialize(Stream stream, DataSpecialEventParamNetwork instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				switch (keyByte)
				{
					
					// Tag 8 means field 1 as a varint. No range check is made, so a number with no
					// named member is kept as an unnamed enum value; if the field repeats, the
					// last one wins.
					case 8: instance.Value = (DataSpecialEventParamNetwork.DataSpecialEventParamType)ProtocolParser.ReadUInt64(stream); continue;
				}
				
				// Tags outside the single-byte fast path are parsed here; unknown ones are skipped
				// by wire type, and field 0 is treated as corrupt input.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				uint field = key.Field;
				if (field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				ProtocolParser.SkipKey(stream, key);
			}
			
			return instance;
		}
		
		/// <summary>
		/// DataSpecialEventKeyValuePairNetwork calls this for its key, passing the existing key
		/// object when it already has one, so the key is merged in place.
		/// </summary>
		public static DataSpecialEventParamNetwork DeserializeLengthDelimited(Stream stream, DataSpecialEventParamNetwork instance)
		{
			// The prefix gives the body length, for example 2 for 08 03. The loop stops exactly at
			// Position plus that length and throws if a read went beyond it, so the stream needs a
			// usable Position.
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
				// Reaching end of stream inside the declared length means truncated input.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
				switch (keyByte)
				{
					
					case 8: instance.Value = (DataSpecialEventParamNetwork.DataSpecialEventParamType)ProtocolParser.ReadUInt64(stream); continue;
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
		/// Same as the prefixed form, except the length comes from the caller and no prefix is
		/// read.
		/// </summary>
		public static DataSpecialEventParamNetwork DeserializeLength(Stream stream, int length, DataSpecialEventParamNetwork instance)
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
					
					case 8: instance.Value = (DataSpecialEventParamNetwork.DataSpecialEventParamType)ProtocolParser.ReadUInt64(stream); continue;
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
			return DataSpecialEventParamNetwork.SerializeToBytes(this);
		}
		
		public static void Serialize(Stream stream, DataSpecialEventParamNetwork instance)
		{
			var msField_Value = ProtocolParser.Stack.Pop();
			stream.WriteByte(8);
			// Value is written even when it is the default 0, so a decoder always sees field 1
			// present.
			ProtocolParser.WriteUInt64(stream, (ulong)instance.Value);
			ProtocolParser.Stack.Push(msField_Value);
		}
		
		public static byte[] SerializeToBytes(DataSpecialEventParamNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				DataSpecialEventParamNetwork.Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// Serializes to a temporary array first, so its length can be written as the varint prefix
		/// ahead of the body.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, DataSpecialEventParamNetwork instance)
		{
			byte[] buffer = DataSpecialEventParamNetwork.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		
		/// <summary>
		/// The numbers are the wire values, and they top out at 21, so each fits in a single varint
		/// byte. Renumbering a member changes how existing encoded data is read.
		/// </summary>
		public enum DataSpecialEventParamType
		{
			TYPE_ID = 0,
			TIMELESS = 1,
			BONUS_PREMIUM = 2,
			XML_ID = 3,
			MIN_PLAYER_LEVEL = 4,
			MAX_PLAYER_LEVEL = 5,
			POINT_EVENT_POINTS = 6,
			POINT_EVENT_ALLIANCE_POINTS = 7,
			POINT_EVENT_COMPONENT_ID = 8,
			POINT_EVENT_REWARD_SET_ID = 9,
			EVENT_ID = 10,
			PRIME_DAY_ALREADY_BOUGHT_HC_AMOUNT = 11,
			PRIME_DAY_PURCHASE_COUNTER = 12,
			HONOR_BONUS = 13,
			DRAGON_TARGET = 14,
			BEAR_TARGET = 15,
			LION_TARGET = 16,
			PRIME_SALE_EVENT_ITEM_XML_ID = 17,
			PRIME_SALE_EVENT_COST_REDUCTION = 18,
			ALLIANCE_PRIME_TIME_BONUS_PERCENTAGE = 19,
			PRIME_DAY_SKINS = 20,
			MAP_ID = 21,
		}
	}
}
