/*
 * Maps one key-value pair to and from the protocol-buffer wire format. The key is a nested
 * DataSpecialEventParamNetwork message in field 1, and the value is an int varint in field 2.
 * Every read entry point ends in one of three loops, which stop at end of stream, at a varint
 * length prefix, or at a caller-given length. Serialize borrows a scratch MemoryStream from the
 * shared ProtocolParser.Stack to measure the nested key before writing its length. For example,
 * key XML_ID with value 5 encodes as 0A 02 08 03 10 05.
 */
using System;
using SilentOrbit.ProtocolBuffers;
using System.IO;
using Gen.Com.Elroria.Warlands.Protocol.Event;
namespace Gen.Com.Elroria.Warlands.Protocol.Data
{

	[global::System.Serializable]
	public class DataSpecialEventKeyValuePairNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public DataSpecialEventKeyValuePairNetwork()
		{
		}
		
		public global::Gen.Com.Elroria.Warlands.Protocol.Event.DataSpecialEventParamNetwork Key { get; set; }
		
		public int Value { get; set; }
		
		/// <summary>
		/// Decodes into this existing object, so a key already present is merged into, and fields
		/// missing from the buffer keep their current values.
		/// </summary>
		public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return DataSpecialEventKeyValuePairNetwork.Deserialize(buffer, this);
		}
		
		public static DataSpecialEventKeyValuePairNetwork Deserialize(Stream stream)
		{
			DataSpecialEventKeyValuePairNetwork instance = new DataSpecialEventKeyValuePairNetwork();
			DataSpecialEventKeyValuePairNetwork.Deserialize(stream, instance);
			return instance;
		}
		
		public static DataSpecialEventKeyValuePairNetwork DeserializeLengthDelimited(Stream stream)
		{
			DataSpecialEventKeyValuePairNetwork instance = new DataSpecialEventKeyValuePairNetwork();
			DataSpecialEventKeyValuePairNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static DataSpecialEventKeyValuePairNetwork DeserializeLength(Stream stream, int length)
		{
			DataSpecialEventKeyValuePairNetwork instance = new DataSpecialEventKeyValuePairNetwork();
			DataSpecialEventKeyValuePairNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static DataSpecialEventKeyValuePairNetwork Deserialize(byte[] buffer)
		{
			DataSpecialEventKeyValuePairNetwork instance = new DataSpecialEventKeyValuePairNetwork();
			using (var ms = new MemoryStream(buffer))
				DataSpecialEventKeyValuePairNetwork.Deserialize(ms, instance);
			return instance;
		}
		
		public static DataSpecialEventKeyValuePairNetwork Deserialize(byte[] buffer, DataSpecialEventKeyValuePairNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				DataSpecialEventKeyValuePairNetwork.Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Reads until the stream reports its end, so the stream must hold this message alone, or
		/// trailing bytes are parsed as more fields. An empty stream leaves Key null and Value 0.
		/// </summary>
		public static DataSpecialEventKeyValuePairNetwork Deserialize(Stream stream, DataSpecialEventKeyValuePairNetwork instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				switch (keyByte)
				{
					
					// Tag 10 is field 1 with wire type 2 (length-delimited). A repeated key field
					// is merged into the existing Key rather than replacing it.
					case 10:
						if (instance.Key == null)
							instance.Key = Gen.Com.Elroria.Warlands.Protocol.Event.DataSpecialEventParamNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Event.DataSpecialEventParamNetwork.DeserializeLengthDelimited(stream, instance.Key);
						continue;
					// Tag 16 is field 2 as a varint. Casting to int keeps the low 32 bits, which
					// restores negatives that were written sign-extended, and a repeated field
					// overwrites the earlier value.
					case 16: instance.Value = (int)ProtocolParser.ReadUInt64(stream); continue;
				}
				
				// Multi-byte or unknown tags are decoded here and skipped by wire type, so data
				// with extra fields still reads. Field number 0 cannot occur in well-formed input.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				uint field = key.Field;
				if (field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				ProtocolParser.SkipKey(stream, key);
			}
			
			return instance;
		}
		
		public static DataSpecialEventKeyValuePairNetwork DeserializeLengthDelimited(Stream stream, DataSpecialEventKeyValuePairNetwork instance)
		{
			// The prefix counts body bytes only, and a length of 0 yields defaults without reading
			// anything. The stream must support Position.
			long length = ProtocolParser.ReadUInt32(stream);
			long limit = stream.Position + length;
			while (true)
			{
				// A nested read that overruns leaves Position past limit, and this is reported
				// rather than letting it consume the next message's bytes.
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
					
					case 10:
						if (instance.Key == null)
							instance.Key = Gen.Com.Elroria.Warlands.Protocol.Event.DataSpecialEventParamNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Event.DataSpecialEventParamNetwork.DeserializeLengthDelimited(stream, instance.Key);
						continue;
					case 16: instance.Value = (int)ProtocolParser.ReadUInt64(stream); continue;
				}
				
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				uint field = key.Field;
				if (field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				ProtocolParser.SkipKey(stream, key);
			}
			
			return instance;
		}
		
		public static DataSpecialEventKeyValuePairNetwork DeserializeLength(Stream stream, int length, DataSpecialEventKeyValuePairNetwork instance)
		{
			// The caller supplies the length, so no prefix is read here.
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
					
					case 10:
						if (instance.Key == null)
							instance.Key = Gen.Com.Elroria.Warlands.Protocol.Event.DataSpecialEventParamNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Event.DataSpecialEventParamNetwork.DeserializeLengthDelimited(stream, instance.Key);
						continue;
					case 16: instance.Value = (int)ProtocolParser.ReadUInt64(stream); continue;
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
			return DataSpecialEventKeyValuePairNetwork.SerializeToBytes(this);
		}
		
		public static void Serialize(Stream stream, DataSpecialEventKeyValuePairNetwork instance)
		{
			// The scratch stream comes from a stack shared with other serializers and is pushed
			// back at the end.
			var msField_Key = ProtocolParser.Stack.Pop();
			if (instance.Key != null)
			{
				stream.WriteByte(10);
				// Clears any bytes left in the reused stream by an earlier user.
				msField_Key.SetLength(0);
				Gen.Com.Elroria.Warlands.Protocol.Event.DataSpecialEventParamNetwork.Serialize(msField_Key, instance.Key);
				uint length = (uint)msField_Key.Length;
				ProtocolParser.WriteUInt32(stream, length);
				// GetBuffer returns the whole backing array, which may be longer than the data, so
				// only length bytes are copied.
				stream.Write(msField_Key.GetBuffer(), 0, (int)length);
			}
			// Value is written even when 0. A negative value becomes a 10-byte varint because the
			// cast sign-extends, so -1 is sent as 0xFFFFFFFFFFFFFFFF.
			stream.WriteByte(16);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.Value);
			ProtocolParser.Stack.Push(msField_Key);
		}
		
		public static byte[] SerializeToBytes(DataSpecialEventKeyValuePairNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				DataSpecialEventKeyValuePairNetwork.Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// Serializes into a separate array first, because the length prefix must be known before
		/// the body is written.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, DataSpecialEventKeyValuePairNetwork instance)
		{
			byte[] buffer = DataSpecialEventKeyValuePairNetwork.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		
	}
	
}
