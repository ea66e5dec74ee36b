// Stand-in for the Apache Thrift C# runtime (synchronous API): the protocol types that the
// first commit's src/Thrift interfaces and the tracking records (src/elroria/.../Tracking) call,
// with the binary protocol so that a record written by Write is read back by Read.
using System;

namespace Thrift
{
	public class TException : Exception
	{
		public TException()
		{
		}

		public TException(string message) : base(message)
		{
		}
	}
}

namespace Thrift.Protocol
{
	public enum TType : byte
	{
		Stop = 0,
		Void = 1,
		Bool = 2,
		Byte = 3,
		Double = 4,
		I16 = 6,
		I32 = 8,
		I64 = 10,
		String = 11,
		Struct = 12,
		Map = 13,
		Set = 14,
		List = 15
	}

	public struct TStruct
	{
		public string Name;

		public TStruct(string name)
		{
			Name = name;
		}
	}

	public struct TField
	{
		public string Name { get; set; }

		public TType Type { get; set; }

		public short ID { get; set; }

		public TField(string name, TType type, short id)
		{
			Name = name;
			Type = type;
			ID = id;
		}
	}

	public struct TList
	{
		public TType ElementType;
		public int Count;

		public TList(TType elementType, int count)
		{
			ElementType = elementType;
			Count = count;
		}
	}

	public struct TSet
	{
		public TType ElementType;
		public int Count;

		public TSet(TType elementType, int count)
		{
			ElementType = elementType;
			Count = count;
		}
	}

	public struct TMap
	{
		public TType KeyType;
		public TType ValueType;
		public int Count;

		public TMap(TType keyType, TType valueType, int count)
		{
			KeyType = keyType;
			ValueType = valueType;
			Count = count;
		}
	}

	public struct TMessage
	{
		public string Name;
		public TMessageType Type;
		public int SeqID;

		public TMessage(string name, TMessageType type, int seqid)
		{
			Name = name;
			Type = type;
			SeqID = seqid;
		}
	}

	public class TProtocolException : TException
	{
		public const int UNKNOWN = 0;
		public const int INVALID_DATA = 1;
		public const int NEGATIVE_SIZE = 2;
		public const int SIZE_LIMIT = 3;
		public const int BAD_VERSION = 4;
		public const int NOT_IMPLEMENTED = 5;
		public const int DEPTH_LIMIT = 6;

		public int Type { get; private set; }

		public TProtocolException(int type) : this(type, "Thrift protocol error " + type)
		{
		}

		public TProtocolException(int type, string message) : base(message)
		{
			Type = type;
		}
	}

	/// <summary>Reads and writes values on a transport; each encoding is a subclass.</summary>
	public abstract class TProtocol
	{
		protected TProtocol(Thrift.Transport.TTransport trans)
		{
			Transport = trans;
		}

		public Thrift.Transport.TTransport Transport { get; private set; }

		public abstract void WriteMessageBegin(TMessage message);
		public abstract void WriteMessageEnd();
		public abstract void WriteStructBegin(TStruct struc);
		public abstract void WriteStructEnd();
		public abstract void WriteFieldBegin(TField field);
		public abstract void WriteFieldEnd();
		public abstract void WriteFieldStop();
		public abstract void WriteMapBegin(TMap map);
		public abstract void WriteMapEnd();
		public abstract void WriteListBegin(TList list);
		public abstract void WriteListEnd();
		public abstract void WriteSetBegin(TSet set);
		public abstract void WriteSetEnd();
		public abstract void WriteBool(bool b);
		public abstract void WriteByte(sbyte b);
		public abstract void WriteI16(short i16);
		public abstract void WriteI32(int i32);
		public abstract void WriteI64(long i64);
		public abstract void WriteDouble(double d);
		public abstract void WriteBinary(byte[] b);

		public virtual void WriteString(string s)
		{
			WriteBinary(System.Text.Encoding.UTF8.GetBytes(s ?? string.Empty));
		}

		public abstract TMessage ReadMessageBegin();
		public abstract void ReadMessageEnd();
		public abstract TStruct ReadStructBegin();
		public abstract void ReadStructEnd();
		public abstract TField ReadFieldBegin();
		public abstract void ReadFieldEnd();
		public abstract TMap ReadMapBegin();
		public abstract void ReadMapEnd();
		public abstract TList ReadListBegin();
		public abstract void ReadListEnd();
		public abstract TSet ReadSetBegin();
		public abstract void ReadSetEnd();
		public abstract bool ReadBool();
		public abstract sbyte ReadByte();
		public abstract short ReadI16();
		public abstract int ReadI32();
		public abstract long ReadI64();
		public abstract double ReadDouble();
		public abstract byte[] ReadBinary();

		public virtual string ReadString()
		{
			return System.Text.Encoding.UTF8.GetString(ReadBinary());
		}
	}

	public static class TProtocolUtil
	{
		private const int MaxSkipDepth = 64;

		/// <summary>Reads past one value of the given type, nested containers and structs included.</summary>
		public static void Skip(TProtocol prot, TType type)
		{
			Skip(prot, type, MaxSkipDepth);
		}

		private static void Skip(TProtocol prot, TType type, int depth)
		{
			if (depth <= 0)
				throw new TProtocolException(TProtocolException.DEPTH_LIMIT, "Depth limit exceeded");
			switch (type)
			{
				case TType.Bool: prot.ReadBool(); break;
				case TType.Byte: prot.ReadByte(); break;
				case TType.I16: prot.ReadI16(); break;
				case TType.I32: prot.ReadI32(); break;
				case TType.I64: prot.ReadI64(); break;
				case TType.Double: prot.ReadDouble(); break;
				case TType.String: prot.ReadBinary(); break;
				case TType.Struct:
					prot.ReadStructBegin();
					while (true)
					{
						TField field = prot.ReadFieldBegin();
						if (field.Type == TType.Stop)
							break;
						Skip(prot, field.Type, depth - 1);
						prot.ReadFieldEnd();
					}
					prot.ReadStructEnd();
					break;
				case TType.Map:
					TMap map = prot.ReadMapBegin();
					for (int i = 0; i < map.Count; i++)
					{
						Skip(prot, map.KeyType, depth - 1);
						Skip(prot, map.ValueType, depth - 1);
					}
					prot.ReadMapEnd();
					break;
				case TType.Set:
					TSet set = prot.ReadSetBegin();
					for (int i = 0; i < set.Count; i++)
						Skip(prot, set.ElementType, depth - 1);
					prot.ReadSetEnd();
					break;
				case TType.List:
					TList list = prot.ReadListBegin();
					for (int i = 0; i < list.Count; i++)
						Skip(prot, list.ElementType, depth - 1);
					prot.ReadListEnd();
					break;
				default:
					throw new TProtocolException(TProtocolException.INVALID_DATA, "Unknown type " + type);
			}
		}
	}
}
