/*
 * Converts a record holding an integer XmlId and a double Value to and from protocol buffer wire
 * bytes. Every Deserialize overload either creates an instance or fills one it is given, then runs
 * the same tag-dispatch loop. The loops differ only in where they stop: end of stream, a length
 * prefix read from the stream, or a length the caller supplies. Serialization always writes both
 * fields. SerializeToBytes and SerializeLengthDelimited build on Serialize.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Protocol.Data
{
	[global::System.Serializable]
	public class DataDoubleInventoryEntryNetwork : IProtoBuf
	{

		public DataDoubleInventoryEntryNetwork()
		{
		}
		
		/// <summary>
		/// Field 1 on the wire, varint-encoded. It is stored as its 32-bit value sign-extended to
		/// 64 bits, so a negative id takes the maximum ten varint bytes.
		/// </summary>
		public int XmlId { get; set; }

		/// <summary>
		/// Field 2 on the wire, written as eight raw bytes (wire type 1) in the little-endian order
		/// BinaryWriter uses.
		/// </summary>
		public double Value { get; set; }

		#region ToObject
		/// <summary>
		/// Fills this existing object from the buffer instead of allocating a new one, so fields
		/// absent from the buffer keep their current values.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}
		#endregion

		#region Deserialize methods
		public static DataDoubleInventoryEntryNetwork Deserialize(Stream stream)
		{
			DataDoubleInventoryEntryNetwork instance = new DataDoubleInventoryEntryNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static DataDoubleInventoryEntryNetwork DeserializeLengthDelimited(Stream stream)
		{
			DataDoubleInventoryEntryNetwork instance = new DataDoubleInventoryEntryNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static DataDoubleInventoryEntryNetwork DeserializeLength(Stream stream, int length)
		{
			DataDoubleInventoryEntryNetwork instance = new DataDoubleInventoryEntryNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static DataDoubleInventoryEntryNetwork Deserialize(byte[] buffer)
		{
			DataDoubleInventoryEntryNetwork instance = new DataDoubleInventoryEntryNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static DataDoubleInventoryEntryNetwork Deserialize(byte[] buffer, DataDoubleInventoryEntryNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Reads key bytes until the stream reports end (-1). It therefore consumes everything that
		/// remains and cannot parse a message that has other data after it.
		/// </summary>
		public static DataDoubleInventoryEntryNetwork Deserialize(Stream stream, DataDoubleInventoryEntryNetwork instance)
		{
			BinaryReader br = new BinaryReader(stream);
			int keyByte;
			while ((keyByte = stream.ReadByte()) != -1)
				switch (keyByte)
				{
					// Key 8 is field 1 with wire type 0: (1 << 3) | 0.
					case 8:
						// Truncating the 64-bit varint to int undoes the sign extension from
						// Serialize. For example, -1 goes out as 0xFFFFFFFFFFFFFFFF and its low 32
						// bits read back as -1.
						instance.XmlId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					// Key 17 is field 2 with wire type 1: (2 << 3) | 1, a fixed eight-byte value.
					case 17:
						instance.Value = br.ReadDouble();
						continue;
					default:
						// Any other key, including multi-byte keys for field numbers of 16 or
						// more, is fully decoded and then skipped, so unknown fields are
						// tolerated. Field 0 is never valid and aborts the parse.
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						if (key.Field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			return instance;
		}

		public static DataDoubleInventoryEntryNetwork DeserializeLengthDelimited(Stream stream, DataDoubleInventoryEntryNetwork instance)
		{
			BinaryReader br = new BinaryReader(stream);
			// Length starts as the varint prefix and becomes the absolute stream position where
			// this message ends.
			long Length = (long)ProtocolParser.ReadUInt32(stream);
			Length += stream.Position;
			while (stream.Position < Length)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.XmlId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 17:
						instance.Value = br.ReadDouble();
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						if (key.Field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			// A field whose bytes run beyond the declared end leaves Position past Length, and the
			// parse is rejected.
			if (stream.Position != Length)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}

		public static DataDoubleInventoryEntryNetwork DeserializeLength(Stream stream, int length, DataDoubleInventoryEntryNetwork instance)
		{
			BinaryReader br = new BinaryReader(stream);
			// Here the caller supplies the byte count, so no prefix is read from the stream.
			long Length = stream.Position + length;
			while (stream.Position < Length)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.XmlId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 17:
						instance.Value = br.ReadDouble();
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						if (key.Field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			if (stream.Position != Length)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}
		#endregion


		public byte[] ToBytes()
		{
			return DataDoubleInventoryEntryNetwork.SerializeToBytes(this);
		}

		#region Serialize methods
		public static void Serialize(Stream stream, DataDoubleInventoryEntryNetwork instance)
		{
			BinaryWriter bw = new BinaryWriter(stream);
			MemoryStream ms = ProtocolParser.Stack.Pop();
			
			// Both fields are written even when they are zero. For XmlId = 5 and Value = 1.0 the
			// output is 08 05, then 11 followed by eight bytes, 11 bytes in total.
			stream.WriteByte((byte)8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.XmlId);


			stream.WriteByte((byte)17);
			bw.Write(instance.Value);


			ProtocolParser.Stack.Push(ms);
		}

		public static byte[] SerializeToBytes(DataDoubleInventoryEntryNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				DataDoubleInventoryEntryNetwork.Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// The length prefix comes first, so the example above is written as 0B followed by its 11
		/// bytes. DeserializeLengthDelimited reads it back.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, DataDoubleInventoryEntryNetwork instance)
		{
			byte[] buffer = DataDoubleInventoryEntryNetwork.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		#endregion

	}

}
