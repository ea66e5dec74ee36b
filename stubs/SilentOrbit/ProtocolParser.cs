// Stand-in for the SilentOrbit ProtocolBuffers runtime (ProtocolParser): the members that the
// generated messages in src/Gen and src/Com/Quabeto call, reading and writing the protobuf wire
// format (base-128 varints, field keys, length-delimited bytes and strings).
using System;
using System.IO;
using System.Text;

namespace SilentOrbit.ProtocolBuffers
{
	public static class ProtocolParser
	{
		/// <summary>Scratch streams that Serialize uses to measure nested messages.</summary>
		public static MemoryStreamStack Stack = new PooledMemoryStreamStack();

		public static Key ReadKey(byte firstByte, Stream stream)
		{
			uint value = firstByte < 0x80 ? firstByte : ReadVarint32Rest(firstByte, stream);
			return new Key(value >> 3, (Wire)(value & 7));
		}

		public static void SkipKey(Stream stream, Key key)
		{
			switch (key.WireType)
			{
				case Wire.Varint:
					ReadUInt64(stream);
					return;
				case Wire.Fixed64:
					Skip(stream, 8);
					return;
				case Wire.Fixed32:
					Skip(stream, 4);
					return;
				case Wire.LengthDelimited:
					Skip(stream, ReadUInt32(stream));
					return;
				default:
					throw new ProtocolBufferException("Unknown wire type: " + key.WireType);
			}
		}

		public static uint ReadUInt32(Stream stream)
		{
			return ReadVarint32Rest(ReadByteOrThrow(stream), stream);
		}

		public static ulong ReadUInt64(Stream stream)
		{
			ulong value = 0;
			for (int shift = 0; shift < 70; shift += 7)
			{
				int b = ReadByteOrThrow(stream);
				value |= (ulong)(b & 0x7F) << shift;
				if ((b & 0x80) == 0)
					return value;
			}
			throw new ProtocolBufferException("Got larger VarInt than 64 bit unsigned");
		}

		public static void WriteUInt32(Stream stream, uint value)
		{
			WriteUInt64(stream, value);
		}

		public static void WriteUInt64(Stream stream, ulong value)
		{
			while (value >= 0x80)
			{
				stream.WriteByte((byte)(value | 0x80));
				value >>= 7;
			}
			stream.WriteByte((byte)value);
		}

		public static bool ReadBool(Stream stream)
		{
			return ReadUInt64(stream) != 0;
		}

		public static void WriteBool(Stream stream, bool value)
		{
			stream.WriteByte(value ? (byte)1 : (byte)0);
		}

		public static byte[] ReadBytes(Stream stream)
		{
			uint length = ReadUInt32(stream);
			byte[] buffer = new byte[length];
			int read = 0;
			while (read < buffer.Length)
			{
				int n = stream.Read(buffer, read, buffer.Length - read);
				if (n <= 0)
					throw new ProtocolBufferException("Expected " + (buffer.Length - read) + " got " + read);
				read += n;
			}
			return buffer;
		}

		public static void WriteBytes(Stream stream, byte[] value)
		{
			WriteUInt32(stream, (uint)value.Length);
			stream.Write(value, 0, value.Length);
		}

		public static string ReadString(Stream stream)
		{
			return Encoding.UTF8.GetString(ReadBytes(stream));
		}

		private static uint ReadVarint32Rest(int firstByte, Stream stream)
		{
			// Continues a varint whose first byte is already read. Values wider than 32 bits (a
			// negative int written as 64 bits) keep their low 32 bits.
			uint value = (uint)(firstByte & 0x7F);
			int b = firstByte;
			for (int shift = 7; (b & 0x80) != 0; shift += 7)
			{
				if (shift >= 70)
					throw new ProtocolBufferException("Got larger VarInt than 64 bit unsigned");
				b = ReadByteOrThrow(stream);
				if (shift < 32)
					value |= (uint)(b & 0x7F) << shift;
			}
			return value;
		}

		private static int ReadByteOrThrow(Stream stream)
		{
			int b = stream.ReadByte();
			if (b < 0)
				throw new EndOfStreamException();
			return b;
		}

		private static void Skip(Stream stream, long count)
		{
			if (stream.CanSeek)
			{
				if (stream.Position + count > stream.Length)
					throw new EndOfStreamException();
				stream.Seek(count, SeekOrigin.Current);
				return;
			}
			for (long i = 0; i < count; i++)
				ReadByteOrThrow(stream);
		}
	}

	/// <summary>A field key: field number and wire type.</summary>
	public class Key
	{
		public uint Field { get; set; }

		public Wire WireType { get; set; }

		public Key(uint field, Wire wireType)
		{
			Field = field;
			WireType = wireType;
		}

		public override string ToString()
		{
			return "[Key: " + Field + ", " + WireType + "]";
		}
	}

	public class ProtocolBufferException : Exception
	{
		public ProtocolBufferException(string message) : base(message)
		{
		}
	}

	/// <summary>Thread-safe pool of MemoryStreams handed out by ProtocolParser.Stack.</summary>
	public class PooledMemoryStreamStack : MemoryStreamStack
	{
		private readonly System.Collections.Generic.Stack<MemoryStream> pool = new System.Collections.Generic.Stack<MemoryStream>();

		public MemoryStream Pop()
		{
			lock (pool)
				return pool.Count > 0 ? pool.Pop() : new MemoryStream();
		}

		public void Push(MemoryStream stream)
		{
			stream.SetLength(0);
			stream.Position = 0;
			lock (pool)
				pool.Push(stream);
		}

		public void Dispose()
		{
			lock (pool)
				pool.Clear();
		}
	}
}
