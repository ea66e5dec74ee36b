/*
 * Moves a single optional text field, NewInternDescription, to and from the protocol buffers wire
 * format as field 1 with wire type 2. Every static Deserialize overload ends in one of three
 * stream loops, which differ only in where they stop: at end of stream, after a varint length read
 * first, or after a length the caller passes in. Serialize writes the field, and SerializeToBytes
 * collects that output in a MemoryStream. SerializeLengthDelimited puts the byte count in front of
 * that array, which is the form DeserializeLengthDelimited expects back.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance
{
	[global::System.Serializable]
	public class RequestChangeAllianceInternDescriptionNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public RequestChangeAllianceInternDescriptionNetwork()
		{
		}
		
		/// <summary>
		/// Stays null until a field-1 record is read or a value is set; Serialize leaves a null
		/// value out entirely, so null round-trips as null.
		/// </summary>
		public string NewInternDescription{ get; set; }
		/// <summary>
		/// Deserializes into this object rather than a new one, so a buffer that lacks field 1
		/// leaves the current NewInternDescription unchanged.
		/// </summary>
		public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject (byte[] buffer)
		{
			return Deserialize(buffer, this);
		}
		
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance.RequestChangeAllianceInternDescriptionNetwork Deserialize(System.IO.Stream stream)
		{
			var instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance.RequestChangeAllianceInternDescriptionNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance.RequestChangeAllianceInternDescriptionNetwork DeserializeLengthDelimited(System.IO.Stream stream)
		{
			global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance.RequestChangeAllianceInternDescriptionNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance.RequestChangeAllianceInternDescriptionNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance.RequestChangeAllianceInternDescriptionNetwork DeserializeLength(System.IO.Stream stream, int length)
		{
			global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance.RequestChangeAllianceInternDescriptionNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance.RequestChangeAllianceInternDescriptionNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance.RequestChangeAllianceInternDescriptionNetwork Deserialize(byte[] buffer)
		{
			var instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance.RequestChangeAllianceInternDescriptionNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance.RequestChangeAllianceInternDescriptionNetwork Deserialize(byte[] buffer, global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance.RequestChangeAllianceInternDescriptionNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Reads keys until ReadByte returns -1, so it consumes everything left in the stream and
		/// fits only a stream holding one bare message. Key byte 10 is (1 &lt;&lt; 3) | 2, meaning
		/// field 1 with the length-delimited wire type Serialize emits.
		/// </summary>
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance.RequestChangeAllianceInternDescriptionNetwork Deserialize(Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance.RequestChangeAllianceInternDescriptionNetwork instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				switch (keyByte)
				{
					case -1:
						return instance;
					case 10:
						instance.NewInternDescription = ProtocolParser.ReadString(stream);
						continue;
					
					// Any other first byte is decoded as a full key, which may span several bytes
					// for large field numbers; field 1 with another wire type, such as key byte 9,
					// also ends up here and is skipped rather than read.
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						switch (key.Field)
						{
							// Field number 0 is invalid in protocol buffers, so seeing it means
							// the reader is out of step with the data.
							case 0:
								throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
							
						}
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
		}
		
		
		/// <summary>
		/// Reads a varint length prefix, then parses only that many bytes. Example: if the prefix
		/// is 4 and Position is 1 after reading it, the loop runs while Position is below 5.
		/// </summary>
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance.RequestChangeAllianceInternDescriptionNetwork DeserializeLengthDelimited(Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance.RequestChangeAllianceInternDescriptionNetwork instance)
		{
			long length = (long)ProtocolParser.ReadUInt32(stream);
			length += stream.Position;
			while (stream.Position < length)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 10:
						instance.NewInternDescription = ProtocolParser.ReadString(stream);
						continue;
					
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						switch (key.Field)
						{
							case 0:
								throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
							
						}
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			// A field whose value crossed the computed end leaves Position past it, and that is
			// rejected instead of returning inside the next message's bytes.
			if (stream.Position != length)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}
		
		/// <summary>
		/// Takes the body length from the caller, so no prefix is read; with length 0 the loop
		/// never runs and the instance comes back unchanged.
		/// </summary>
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance.RequestChangeAllianceInternDescriptionNetwork DeserializeLength(Stream stream, int length, global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance.RequestChangeAllianceInternDescriptionNetwork instance)
		{
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 10:
						instance.NewInternDescription = ProtocolParser.ReadString(stream);
						continue;
					
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						switch (key.Field)
						{
							case 0:
								throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
							
						}
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			if (stream.Position != limit)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}
		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}	
		/// <summary>
		/// Writes only the fields, with no length prefix. The value "hi" produces 0A 02 68 69: key
		/// 10, then the UTF-8 bytes in the length-delimited form that ReadString reads back.
		/// </summary>
		public static void Serialize(Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance.RequestChangeAllianceInternDescriptionNetwork instance)
		{
			var msField = ProtocolParser.Stack.Pop();
			if (instance.NewInternDescription != null)
			{
				stream.WriteByte(10);
				ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.NewInternDescription));
			}
			
			//Pop stream back
			ProtocolParser.Stack.Push(msField);
		}
		
		public static byte[] SerializeToBytes(global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance.RequestChangeAllianceInternDescriptionNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		/// <summary>
		/// Serializes into a buffer first because the length has to be written before the body; for
		/// "hi" the output is 05 0A 02 68 69.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance.RequestChangeAllianceInternDescriptionNetwork instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
}
