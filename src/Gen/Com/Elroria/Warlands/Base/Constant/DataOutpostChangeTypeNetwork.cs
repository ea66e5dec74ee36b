/*
 * Holds one outpost change kind (plundered, abandoned or lost) in a single-field protocol buffer
 * message and converts it to and from bytes. Every reader loops over key bytes, stores field 1 as
 * a varint cast to the enum, and skips any other field through ProtocolParser. The length-bounded
 * reader stops at an exact byte limit, and the length-delimited forms write or expect a varint
 * byte count before the message. Writing always emits field 1, so ABANDONED comes out as the two
 * bytes 08 01.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Constant
{
	[Serializable]
	public class DataOutpostChangeTypeNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		
		/// <summary>
		/// The numbers are the wire values, so changing one changes how existing messages are read
		/// and written.
		/// </summary>
		public enum DataOutpostChangeTypeType
		{
PLUNDERED = 0,
ABANDONED = 1,
LOST = 2
		}
		
		DataOutpostChangeTypeType _Value;
		public DataOutpostChangeTypeType Value
		{
			get { return _Value; }
			set { _Value = value; }
		}
		
		/// <summary>
		/// Reads into this same object rather than a new one and returns it, so if the buffer lacks
		/// field 1, Value keeps its earlier value.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}

		public static DataOutpostChangeTypeNetwork Deserialize(Stream stream)
		{
			DataOutpostChangeTypeNetwork instance = new DataOutpostChangeTypeNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static DataOutpostChangeTypeNetwork DeserializeLengthDelimited(Stream stream)
		{
			DataOutpostChangeTypeNetwork instance = new DataOutpostChangeTypeNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static DataOutpostChangeTypeNetwork DeserializeLength(Stream stream, int length)
		{
			DataOutpostChangeTypeNetwork instance = new DataOutpostChangeTypeNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static DataOutpostChangeTypeNetwork Deserialize(byte[] buffer)
		{
			DataOutpostChangeTypeNetwork instance = new DataOutpostChangeTypeNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static DataOutpostChangeTypeNetwork Deserialize(byte[] buffer, DataOutpostChangeTypeNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
	
		/// <summary>
		/// Reads until the stream reports its end, so the whole rest of the stream is taken as one
		/// message; a fresh instance with no field 1 keeps Value at 0, PLUNDERED.
		/// </summary>
		public static DataOutpostChangeTypeNetwork Deserialize(Stream stream, DataOutpostChangeTypeNetwork instance)
		{			
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					// 8 is the key for field 1 with varint wire type (1 shifted left by 3, plus
					// 0); if the field appears twice, the later value wins.
					case 8:
						// The cast does not check the number, so a value such as 7 gives an enum
						// outside the three named members.
						instance.Value = (DataOutpostChangeTypeNetwork.DataOutpostChangeTypeType)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						// Any other key byte is decoded as a full key, which may take more bytes,
						// and that field's data is then skipped.
						Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						if (key.Field == 0)
							throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			
			return instance;
		}

		public static DataOutpostChangeTypeNetwork DeserializeLengthDelimited(Stream stream, DataOutpostChangeTypeNetwork instance)
		{
			long length = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			return DeserializeLength(stream, (int)length, instance);
		}

		public static DataOutpostChangeTypeNetwork DeserializeLength(Stream stream, int length, DataOutpostChangeTypeNetwork instance)
		{
			// Needs a stream that reports Position; parsing ends normally only when the position
			// lands exactly on start plus length.
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					// A field that runs past the limit moves the position beyond it, which is
					// reported as an error rather than accepted.
					if (stream.Position == limit)
						break;
					else
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				// Unlike the unbounded reader, running out of bytes before the limit is an error.
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				
				switch (keyByte)
				{
					case 8:
						instance.Value = (DataOutpostChangeTypeNetwork.DataOutpostChangeTypeType)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						if (key.Field == 0)
							throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			
			return instance;
		}
		
		public byte[] ToBytes()
		{
			return DataOutpostChangeTypeNetwork.SerializeToBytes(this);
		}
	
		public static void Serialize(Stream stream, DataOutpostChangeTypeNetwork instance)
		{
			// used global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack instead of Using(WriteTagStack stack = new WriteTagStack()). Avoids allocating memory
			System.IO.MemoryStream pooledStream = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			stream.WriteByte(8);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Value);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(pooledStream);
		}

		public static byte[] SerializeToBytes(DataOutpostChangeTypeNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				DataOutpostChangeTypeNetwork.Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// The message is built in a buffer first because its length must be written before it; for
		/// LOST the output is 02 08 02.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, DataOutpostChangeTypeNetwork instance)
		{
			byte[] buffer = DataOutpostChangeTypeNetwork.SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	
	}
	
}
