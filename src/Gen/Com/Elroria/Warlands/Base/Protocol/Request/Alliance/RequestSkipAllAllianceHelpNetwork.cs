/*
 * Defines a protocol-buffer message that carries no fields of its own. Encoding it produces
 * nothing, so SerializeToBytes returns an empty array and SerializeLengthDelimited writes only the
 * single prefix byte 0. Every Deserialize overload feeds the same loop, which decodes each key and
 * steps over its payload. The overloads differ only in where they stop: at end of stream, at a
 * length prefix read from the stream, or after a byte count the caller passes in.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using SilentOrbit.ProtocolBuffers;


namespace Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance
{   
    /// <summary>
    /// Auto generated code from .proto file. Changed to automatically implement Interface IProtoBuf.
    /// </summary>

[Serializable]
    public class RequestSkipAllAllianceHelpNetwork: SilentOrbit.ProtocolBuffers.IProtoBuf
    {

		public RequestSkipAllAllianceHelpNetwork() {}
        /// <summary>
        /// Decodes into this same object and returns it, which lets callers holding only the
        /// IProtoBuf interface parse a buffer.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) { return Deserialize (buffer, this); }
	
		public static RequestSkipAllAllianceHelpNetwork Deserialize(Stream stream)	{
			var instance = new RequestSkipAllAllianceHelpNetwork();
			Deserialize(stream, instance);
			return instance;
		}


		public static RequestSkipAllAllianceHelpNetwork DeserializeLengthDelimited(Stream stream)
		{
			var instance = new RequestSkipAllAllianceHelpNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static RequestSkipAllAllianceHelpNetwork DeserializeLength(Stream stream, int length)
		{
			var instance = new RequestSkipAllAllianceHelpNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static RequestSkipAllAllianceHelpNetwork Deserialize(byte[] buffer)
		{
			var instance = new RequestSkipAllAllianceHelpNetwork();
			using(var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static RequestSkipAllAllianceHelpNetwork Deserialize(byte[] buffer, RequestSkipAllAllianceHelpNetwork instance)
		{
			using(var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static RequestSkipAllAllianceHelpNetwork Deserialize(Stream stream, RequestSkipAllAllianceHelpNetwork instance)
		{
			// The loop ends only when ReadByte reports end of stream, so the whole rest of the
			// stream is taken as one message; use a length-bounded overload when messages are
			// packed back to back.
			while (true)
			{
				int b = stream.ReadByte();
				if (b == -1)
					break;
				switch (b)
				{}

				// The already-read first byte is handed back so ReadKey can finish a key that
				// spans several bytes and split it into field number and wire type.
				var key = ProtocolParser.ReadKey((byte)b, stream);
				var field = key.Field;
				// Protobuf never assigns field number 0, so seeing it means the reader is
				// misaligned or the data is corrupt.
				if (field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				// SkipKey uses the wire type to jump over the payload, so fields this class does
				// not know are tolerated rather than rejected.
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static RequestSkipAllAllianceHelpNetwork DeserializeLengthDelimited(Stream stream, RequestSkipAllAllianceHelpNetwork instance)
		{
			// The prefix counts bytes relative to here; adding Position turns it into an absolute
			// end offset, so the stream must support Position.
			long length = ProtocolParser.ReadUInt32(stream);
			length += stream.Position;
			while (stream.Position < length)
			{
				int b = stream.ReadByte();
				if (b == -1)
					throw new global::System.IO.EndOfStreamException();
				switch (b)
				{}

				var key = ProtocolParser.ReadKey((byte)b, stream);
				var field = key.Field;
				if (field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			// A payload that crossed the declared end leaves Position past it; for example, prefix
			// 3 followed by a 5-byte field ends 2 bytes beyond the limit and throws.
			if (stream.Position != length)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}

		public static RequestSkipAllAllianceHelpNetwork DeserializeLength(Stream stream, int length, RequestSkipAllAllianceHelpNetwork instance)
		{
			// Same bounded loop as the length-delimited form, except the caller supplies the byte
			// count instead of it being read from the stream.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int b = stream.ReadByte();
				if (b == -1)
					throw new global::System.IO.EndOfStreamException();
				switch (b)
				{}

				var key = ProtocolParser.ReadKey((byte)b, stream);
				var field = key.Field;
				if (field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			if (stream.Position != limit)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}


		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}
		
        public static void Serialize(Stream stream, RequestSkipAllAllianceHelpNetwork instance)
		{
            var ms = ProtocolParser.Stack.Pop(); 
            
			ProtocolParser.Stack.Push(ms);
		}
		
		public static byte[] SerializeToBytes(RequestSkipAllAllianceHelpNetwork instance)
		{
			using(var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// The body is built as a byte array first so its length is known before the prefix has to
		/// be written.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, RequestSkipAllAllianceHelpNetwork instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
    }
}
