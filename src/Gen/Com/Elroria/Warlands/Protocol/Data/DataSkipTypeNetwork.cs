/*
 * Wraps one DataSkipTypeType enum value as a single-field protocol-buffers message and reads or
 * writes it with SilentOrbit's ProtocolParser. The static factories and byte-array overloads
 * create or wrap a stream and pass it to one of three read loops that share the same key handling:
 * to end of stream, to a varint length prefix, or to a caller-given length. Serialize is the one
 * write path, used by ToBytes, SerializeToBytes and SerializeLengthDelimited.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::SilentOrbit.ProtocolBuffers;
using System;
using System.Collections.Generic;
using System.IO;

namespace Gen.Com.Elroria.Warlands.Protocol.Data {
  [global::System.Serializable]
	public class DataSkipTypeNetwork : pb::IProtoBuf {
		public DataSkipTypeNetwork() {}
		
		/// <summary>
		/// INSTANT is the only named member and equals the enum's default. So a new instance, or
		/// one read from data without field 1, holds INSTANT.
		/// </summary>
		public enum DataSkipTypeType
		{
			INSTANT = 0,
		}
		
		private global::Gen.Com.Elroria.Warlands.Protocol.Data.DataSkipTypeNetwork.DataSkipTypeType _Value;
		public global::Gen.Com.Elroria.Warlands.Protocol.Data.DataSkipTypeNetwork.DataSkipTypeType Value {
			get { return _Value; }
			set { _Value = value; }
		}

		/// <summary>
		/// Reads the buffer into this object and returns it, so Value changes only if the buffer
		/// contains field 1.
		/// </summary>
		public pb::IProtoBuf ToObject(byte[] buffer)
    {
      return Deserialize(buffer, this);
    }

		public static DataSkipTypeNetwork Deserialize(Stream stream)
    {
			DataSkipTypeNetwork instance = new DataSkipTypeNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static DataSkipTypeNetwork DeserializeLengthDelimited(Stream stream)
    {
			DataSkipTypeNetwork instance = new DataSkipTypeNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static DataSkipTypeNetwork DeserializeLength(Stream stream, int length)
    {
			DataSkipTypeNetwork instance = new DataSkipTypeNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static DataSkipTypeNetwork Deserialize(byte[] buffer)
    {
			DataSkipTypeNetwork instance = new DataSkipTypeNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static DataSkipTypeNetwork Deserialize(byte[] buffer, DataSkipTypeNetwork instance)
    {
			using (var ms = new MemoryStream(buffer))
      {
				Deserialize(ms, instance);
      }

			return instance;
		}
    
		public static DataSkipTypeNetwork Deserialize(Stream stream, DataSkipTypeNetwork instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					case 8:
						// Key byte 8 is field 1 as a varint. The number is cast to the enum
						// without any range check, so an incoming 3 is stored as
						// (DataSkipTypeType)3 rather than rejected.
						instance.Value = (global::Gen.Com.Elroria.Warlands.Protocol.Data.DataSkipTypeNetwork.DataSkipTypeType) pb::ProtocolParser.ReadUInt64(stream);
						continue;
				}
				
				// Any other key is decoded in full and its value skipped, except field 0, which is
				// rejected as a corrupt stream.
				var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				pb::ProtocolParser.SkipKey(stream, key);
			}
			
			return instance;
		}

		public static DataSkipTypeNetwork DeserializeLengthDelimited(Stream stream, DataSkipTypeNetwork instance)
		{
			// The varint prefix gives the body length, counted from the Position right after the
			// prefix.
			long limit = pb::ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// Data ending before limit means the prefix claimed more bytes than exist.
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();

				switch (keyByte)
				{
					case 8:
						instance.Value = (global::Gen.Com.Elroria.Warlands.Protocol.Data.DataSkipTypeNetwork.DataSkipTypeType) pb::ProtocolParser.ReadUInt64(stream);
						continue;
				}
				
				var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				pb::ProtocolParser.SkipKey(stream, key);
			}
			// A field that started before limit but ended past it leaves Position beyond limit and
			// is reported here.
			if (stream.Position != limit)
				throw new pb::ProtocolBufferException("Read past max limit");
			
			return instance;
		}

		public static DataSkipTypeNetwork DeserializeLength(Stream stream, int length, DataSkipTypeNetwork instance)
		{
			// The caller's length counts from the current Position. With 0, nothing is read and
			// Value keeps what it held.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();

				switch (keyByte)
				{
					case 8:
						instance.Value = (global::Gen.Com.Elroria.Warlands.Protocol.Data.DataSkipTypeNetwork.DataSkipTypeType) pb::ProtocolParser.ReadUInt64(stream);
						continue;
				}
				
				var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				pb::ProtocolParser.SkipKey(stream, key);
			}
			if (stream.Position != limit)
				throw new pb::ProtocolBufferException("Read past max limit");
			
			return instance;
		}

		/// <summary>
		/// Serializes the message to byte array
		/// </summary>
		/// <returns>byte array</returns>
		public byte[] ToBytes()
    {
			return SerializeToBytes(this);
		}

		public static void Serialize(Stream stream, DataSkipTypeNetwork instance)
    {
    	var msField1 = pb::ProtocolParser.Stack.Pop();
      
      stream.WriteByte(8);
			// Value is always written, even INSTANT, which takes two bytes: the key 8 and the
			// varint 0.
			pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Value);
			pb::ProtocolParser.Stack.Push(msField1);
		}

		/// <summary>
		/// Helper to serialize to byte array
		/// </summary>
		/// <param name="instance"></param>
		/// <returns>byte array</returns>
		public static byte[] SerializeToBytes(DataSkipTypeNetwork instance)
		{
			using(var stream = new MemoryStream())
			{
				Serialize(stream, instance);
				return stream.ToArray();
			}
		}

		/// <summary>
		/// Builds the body first so that its byte count can be written ahead of it;
		/// DeserializeLengthDelimited reads this layout.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, DataSkipTypeNetwork instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			pb::ProtocolParser.WriteUInt32(stream, (uint) buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
  }

}

#endregion
#pragma warning restore 1591, 0612
