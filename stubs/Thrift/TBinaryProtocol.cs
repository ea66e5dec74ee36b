// Stand-in for the Apache Thrift C# runtime: the binary protocol (big-endian fixed-width values,
// a one-byte type and two-byte id per field, length-prefixed strings, a 0 byte ends a struct).
using System;
using System.Buffers.Binary;
using Thrift.Transport;

namespace Thrift.Protocol
{
	public class TBinaryProtocol : TProtocol
	{
		private const uint Version1 = 0x80010000;
		private readonly byte[] buf = new byte[8];

		public TBinaryProtocol(TTransport trans) : base(trans)
		{
		}

		public override void WriteMessageBegin(TMessage message)
		{
			WriteI32(unchecked((int)(Version1 | (uint)message.Type)));
			WriteString(message.Name);
			WriteI32(message.SeqID);
		}

		public override void WriteMessageEnd() { }
		public override void WriteStructBegin(TStruct struc) { }
		public override void WriteStructEnd() { }

		public override void WriteFieldBegin(TField field)
		{
			WriteByte((sbyte)field.Type);
			WriteI16(field.ID);
		}

		public override void WriteFieldEnd() { }

		public override void WriteFieldStop()
		{
			WriteByte((sbyte)TType.Stop);
		}

		public override void WriteMapBegin(TMap map)
		{
			WriteByte((sbyte)map.KeyType);
			WriteByte((sbyte)map.ValueType);
			WriteI32(map.Count);
		}

		public override void WriteMapEnd() { }

		public override void WriteListBegin(TList list)
		{
			WriteByte((sbyte)list.ElementType);
			WriteI32(list.Count);
		}

		public override void WriteListEnd() { }

		public override void WriteSetBegin(TSet set)
		{
			WriteByte((sbyte)set.ElementType);
			WriteI32(set.Count);
		}

		public override void WriteSetEnd() { }

		public override void WriteBool(bool b)
		{
			WriteByte(b ? (sbyte)1 : (sbyte)0);
		}

		public override void WriteByte(sbyte b)
		{
			buf[0] = (byte)b;
			Transport.Write(buf, 0, 1);
		}

		public override void WriteI16(short i16)
		{
			BinaryPrimitives.WriteInt16BigEndian(buf, i16);
			Transport.Write(buf, 0, 2);
		}

		public override void WriteI32(int i32)
		{
			BinaryPrimitives.WriteInt32BigEndian(buf, i32);
			Transport.Write(buf, 0, 4);
		}

		public override void WriteI64(long i64)
		{
			BinaryPrimitives.WriteInt64BigEndian(buf, i64);
			Transport.Write(buf, 0, 8);
		}

		public override void WriteDouble(double d)
		{
			WriteI64(BitConverter.DoubleToInt64Bits(d));
		}

		public override void WriteBinary(byte[] b)
		{
			WriteI32(b.Length);
			Transport.Write(b, 0, b.Length);
		}

		public override TMessage ReadMessageBegin()
		{
			int size = ReadI32();
			if (size >= 0 || ((uint)size & 0xffff0000) != Version1)
				throw new TProtocolException(TProtocolException.BAD_VERSION, "Missing version in ReadMessageBegin");
			TMessageType type = (TMessageType)(size & 0xff);
			string name = ReadString();
			return new TMessage(name, type, ReadI32());
		}

		public override void ReadMessageEnd() { }

		public override TStruct ReadStructBegin()
		{
			return new TStruct(null);
		}

		public override void ReadStructEnd() { }

		public override TField ReadFieldBegin()
		{
			TType type = (TType)ReadByte();
			return new TField(null, type, type == TType.Stop ? (short)0 : ReadI16());
		}

		public override void ReadFieldEnd() { }

		public override TMap ReadMapBegin()
		{
			TType key = (TType)ReadByte();
			TType value = (TType)ReadByte();
			return new TMap(key, value, ReadSize());
		}

		public override void ReadMapEnd() { }

		public override TList ReadListBegin()
		{
			TType element = (TType)ReadByte();
			return new TList(element, ReadSize());
		}

		public override void ReadListEnd() { }

		public override TSet ReadSetBegin()
		{
			TType element = (TType)ReadByte();
			return new TSet(element, ReadSize());
		}

		public override void ReadSetEnd() { }

		public override bool ReadBool()
		{
			return ReadByte() == 1;
		}

		public override sbyte ReadByte()
		{
			Transport.ReadAll(buf, 0, 1);
			return (sbyte)buf[0];
		}

		public override short ReadI16()
		{
			Transport.ReadAll(buf, 0, 2);
			return BinaryPrimitives.ReadInt16BigEndian(buf);
		}

		public override int ReadI32()
		{
			Transport.ReadAll(buf, 0, 4);
			return BinaryPrimitives.ReadInt32BigEndian(buf);
		}

		public override long ReadI64()
		{
			Transport.ReadAll(buf, 0, 8);
			return BinaryPrimitives.ReadInt64BigEndian(buf);
		}

		public override double ReadDouble()
		{
			return BitConverter.Int64BitsToDouble(ReadI64());
		}

		public override byte[] ReadBinary()
		{
			byte[] data = new byte[ReadSize()];
			Transport.ReadAll(data, 0, data.Length);
			return data;
		}

		private int ReadSize()
		{
			int size = ReadI32();
			if (size < 0)
				throw new TProtocolException(TProtocolException.NEGATIVE_SIZE, "Negative size " + size);
			return size;
		}
	}
}
