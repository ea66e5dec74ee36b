/*
 * Wire message that carries the logout reason as field 1. It has three read paths: Deserialize
 * reads until the stream ends, DeserializeLengthDelimited reads a varint length first and stops
 * there, and DeserializeLength stops after a given byte count; all of them fill the same Value.
 * Writing goes through Serialize, and SerializeToBytes and SerializeLengthDelimited build on it.
 */
using System;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
using System.IO;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Data
{
	/// <summary>
	/// Wire wrapper around why the server logged the player out, sent as varint field 1.
	/// </summary>
	[System.Serializable]
	public class DataLogoutReasonNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		/// <summary>
		/// Only the reason the client handles is named (the account logged in on another device);
		/// other numbers read from the wire are kept as they are.
		/// </summary>
		public enum DataLogoutReasonType
		{
			/// <summary>
			/// With no explicit number this member is 0, the default, so an instance whose field 1
			/// never arrives reads as this reason.
			/// </summary>
			OTHER_DEVICE
		}
		public DataLogoutReasonNetwork()
		{
		}

		public DataLogoutReasonNetwork.DataLogoutReasonType Value { get; set; }

		public IProtoBuf ToObject(byte[] buffer)
		{
			// Fills this instance from the whole buffer, reading until its end.
			return DataLogoutReasonNetwork.Deserialize(buffer, this);
		}

		public static DataLogoutReasonNetwork Deserialize(Stream stream)
		{
			DataLogoutReasonNetwork instance = new DataLogoutReasonNetwork();
			DataLogoutReasonNetwork.Deserialize(stream, instance);
			return instance;
		}

		public static DataLogoutReasonNetwork DeserializeLengthDelimited(Stream stream)
		{
			DataLogoutReasonNetwork instance = new DataLogoutReasonNetwork();
			DataLogoutReasonNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static DataLogoutReasonNetwork DeserializeLength(Stream stream, int length)
		{
			DataLogoutReasonNetwork instance = new DataLogoutReasonNetwork();
			DataLogoutReasonNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}

		public static DataLogoutReasonNetwork Deserialize(byte[] buffer)
		{
			DataLogoutReasonNetwork instance = new DataLogoutReasonNetwork();
			using(MemoryStream ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static DataLogoutReasonNetwork Deserialize(byte[] buffer, DataLogoutReasonNetwork instance)
		{
			using(MemoryStream ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static DataLogoutReasonNetwork Deserialize(Stream stream, DataLogoutReasonNetwork instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				// The end of the stream ends the message cleanly here, unlike the length-bound
				// readers, which throw when the stream runs out before their limit.
				if (keyByte == -1)
					break;

				// The default branch sits before case 8, but switch order does not change which
				// branch runs: key byte 8 (field 1, varint) sets Value, and any other key is read
				// in full and skipped.
				switch (keyByte)
				{
				
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						ProtocolParser.SkipKey(stream, key);
						continue;
					case 8:
						// A number the enum does not name is still stored as it is.
						instance.Value = (Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataLogoutReasonNetwork.DataLogoutReasonType)ProtocolParser.ReadUInt64(stream);
						continue;
				}
			}
			
			
			return instance;
		}

		public static DataLogoutReasonNetwork DeserializeLengthDelimited(Stream stream, DataLogoutReasonNetwork instance)
		{
			// Example: a prefix byte 2 followed by 8, 0 sets the limit to the position after those
			// two bytes.
			long length = (long)ProtocolParser.ReadUInt32(stream);
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					// Stopping exactly at the limit ends normally; having passed it means a field
					// crossed the stated length.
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
				
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						ProtocolParser.SkipKey(stream, key);
						continue;
					case 8:
						instance.Value = (Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataLogoutReasonNetwork.DataLogoutReasonType)ProtocolParser.ReadUInt64(stream);
						continue;
				}
			}
			
			
			return instance;
		}
		public static DataLogoutReasonNetwork DeserializeLength(Stream stream, int length, DataLogoutReasonNetwork instance)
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
				
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						ProtocolParser.SkipKey(stream, key);
						continue;
					case 8:
						instance.Value = (Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataLogoutReasonNetwork.DataLogoutReasonType)ProtocolParser.ReadUInt64(stream);
						continue;
				}
			}
			
			
			return instance;
		}

		public byte[] ToBytes()
		{
			return DataLogoutReasonNetwork.SerializeToBytes(this);
		}

		public static void Serialize(Stream stream, DataLogoutReasonNetwork instance)
		{
			MemoryStream msSizeCalc = ProtocolParser.Stack.Pop();
			
			stream.WriteByte(8);
			// Value is always written, so a reason of 0 gives the two bytes 8, 0.
			ProtocolParser.WriteUInt64(stream, (ulong)instance.Value);
			
			// The stream taken from ProtocolParser.Stack is pushed back before returning, so the
			// shared stack is left as it was found.
			ProtocolParser.Stack.Push(msSizeCalc);
		}

		public static byte[] SerializeToBytes(DataLogoutReasonNetwork instance)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				DataLogoutReasonNetwork.Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, DataLogoutReasonNetwork instance)
		{
			// The message is built first so that its byte count is known; for Value 0 the stream
			// gets 2, 8, 0.
			byte[] protoBytes = DataLogoutReasonNetwork.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)protoBytes.Length);
			stream.Write(protoBytes, 0, protoBytes.Length);
		}
	}
}
