/*
 * Defines a message with no fields of its own and converts it to and from the protocol buffer wire
 * format using the SilentOrbit ProtocolParser helpers. Each reader reads the keys and skips their
 * values, so any field in the input is consumed and dropped. The readers differ only in where they
 * stop: at end of stream, after a varint length prefix's worth of bytes, or after a length the
 * caller passes in. Serialize writes no bytes, so the writers and readers agree on an empty body.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;
using Gen.Com.Elroria.Warlands.Base.Data;

namespace Gen.Com.Elroria.Warlands.Feature.Protofingerprint
{
    [global::System.Serializable]
    public class RequestFingerprintNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public RequestFingerprintNetwork()
		{
		}
		
		/// <summary>
		/// Parses the buffer into this object and returns it. Because no field is stored, this is
		/// the same instance, left unchanged.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize (buffer, this);
		}
			
			
		public static Gen.Com.Elroria.Warlands.Feature.Protofingerprint.RequestFingerprintNetwork Deserialize(global::System.IO.Stream stream)
		{
			RequestFingerprintNetwork instance = new RequestFingerprintNetwork ();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Feature.Protofingerprint.RequestFingerprintNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			RequestFingerprintNetwork instance = new RequestFingerprintNetwork ();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Feature.Protofingerprint.RequestFingerprintNetwork DeserializeLength(global::System.IO.Stream stream, int length)
		{
			RequestFingerprintNetwork instance = new RequestFingerprintNetwork ();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Feature.Protofingerprint.RequestFingerprintNetwork Deserialize(byte[] buffer)
		{
			Gen.Com.Elroria.Warlands.Feature.Protofingerprint.RequestFingerprintNetwork instance = new RequestFingerprintNetwork ();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static Gen.Com.Elroria.Warlands.Feature.Protofingerprint.RequestFingerprintNetwork Deserialize(byte[] buffer, Gen.Com.Elroria.Warlands.Feature.Protofingerprint.RequestFingerprintNetwork instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Reads until ReadByte reports end of stream, so everything left in the stream counts as
		/// one message. ReadKey decodes the key from the byte already read plus any bytes after it,
		/// and SkipKey moves past the value according to the key's wire type. A key with field
		/// number 0 is invalid in the wire format, so parsing stops with an exception.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Feature.Protofingerprint.RequestFingerprintNetwork Deserialize(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Feature.Protofingerprint.RequestFingerprintNetwork instance)
		{
			while (true)
			{
				int b = stream.ReadByte();
				if (b == -1)
					break;
				
				var key = ProtocolParser.ReadKey((byte)b, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}

			return instance;
		}
		

		public static Gen.Com.Elroria.Warlands.Feature.Protofingerprint.RequestFingerprintNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Feature.Protofingerprint.RequestFingerprintNetwork instance)
		{
			// The body length comes as a varint prefix. If Position is 10 after the prefix and the
			// length is 4, the limit is 14. Reading Position needs a stream that supports it, such
			// as the MemoryStream the byte-array overloads create.
			long length = ProtocolParser.ReadUInt32(stream);
			long limit = stream.Position + length;
			while (true)
			{
				// Checked before each key. Landing exactly on the limit ends the message. Landing
				// beyond it means the last skipped value ran past the declared length.
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				//Read the next field header
				int b = stream.ReadByte();
				if (b == -1) //Stream EndOfFile, inside embedded message is not allowed
					throw new global::System.IO.EndOfStreamException();
				
				var key = ProtocolParser.ReadKey((byte)b, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}

			return instance;	
		}
		
		public static Gen.Com.Elroria.Warlands.Feature.Protofingerprint.RequestFingerprintNetwork DeserializeLength(global::System.IO.Stream stream, int length, Gen.Com.Elroria.Warlands.Feature.Protofingerprint.RequestFingerprintNetwork instance)
		{
			// Uses the same bounded loop as the length-delimited reader, except the caller
			// supplies the length instead of a prefix being read.
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				//Read the next field header
				int b = stream.ReadByte();
				if (b == -1) //Stream EndOfFile, inside embedded message is not allowed
					throw new global::System.IO.EndOfStreamException();
				
				var key = ProtocolParser.ReadKey((byte)b, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}

			return instance;	
		}
		
		
		
		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}
			
		public static void Serialize(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Feature.Protofingerprint.RequestFingerprintNetwork instance)
		{
			// A pooled MemoryStream is taken from the shared stack and pushed back before the
			// method returns, so the stack ends with the same entries it started with.
			var msTemp = ProtocolParser.Stack.Pop();


			ProtocolParser.Stack.Push(msTemp);
		}
		
		
		
		/// <summary>
		/// Serialize writes nothing for this message, so the result is an empty array.
		/// </summary>
		public static byte[] SerializeToBytes(Gen.Com.Elroria.Warlands.Feature.Protofingerprint.RequestFingerprintNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// For this message the output is the single byte 0: a varint length of zero with no body.
		/// DeserializeLengthDelimited reads that back as an empty message.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, Gen.Com.Elroria.Warlands.Feature.Protofingerprint.RequestFingerprintNetwork instance)
		{
			var data = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
    }
	
}
