// Stand-in for the Apache Thrift C# runtime: transports (byte sources and sinks under a
// protocol) and the collections namespace that the tracking records import.
using System;
using System.Collections.Generic;
using System.IO;

namespace Thrift.Transport
{
	public class TTransportException : TException
	{
		public TTransportException(string message) : base(message)
		{
		}
	}

	public abstract class TTransport : IDisposable
	{
		public abstract bool IsOpen { get; }

		public abstract void Open();

		public abstract void Close();

		public abstract int Read(byte[] buf, int off, int len);

		public abstract void Write(byte[] buf, int off, int len);

		public virtual void Flush()
		{
		}

		/// <summary>Reads exactly len bytes or throws at the end of the data.</summary>
		public int ReadAll(byte[] buf, int off, int len)
		{
			int got = 0;
			while (got < len)
			{
				int n = Read(buf, off + got, len - got);
				if (n <= 0)
					throw new TTransportException("Cannot read, remote side has closed");
				got += n;
			}
			return got;
		}

		public void Dispose()
		{
			Close();
		}
	}

	/// <summary>A transport over a growable in-memory buffer.</summary>
	public class TMemoryBuffer : TTransport
	{
		private readonly MemoryStream stream;

		public TMemoryBuffer()
		{
			stream = new MemoryStream();
		}

		public TMemoryBuffer(byte[] buf)
		{
			stream = new MemoryStream(buf, false);
		}

		public override bool IsOpen
		{
			get { return true; }
		}

		public override void Open()
		{
		}

		public override void Close()
		{
		}

		public override int Read(byte[] buf, int off, int len)
		{
			return stream.Read(buf, off, len);
		}

		public override void Write(byte[] buf, int off, int len)
		{
			stream.Write(buf, off, len);
		}

		public byte[] GetBuffer()
		{
			return stream.ToArray();
		}
	}
}

namespace Thrift.Collections
{
	public class THashSet<T> : HashSet<T>
	{
	}
}
