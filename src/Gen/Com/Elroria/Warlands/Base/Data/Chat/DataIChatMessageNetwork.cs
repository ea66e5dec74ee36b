/*
 * Holds one chat message (sender id, sender name, sending time and text) and converts it to and
 * from the protocol buffer wire format with the SilentOrbit ProtocolParser helpers. Every static
 * Deserialize overload ends in one of three stream readers. One reads to the end of the stream,
 * one first reads a varint byte count, and one takes the count from the caller. Each reader
 * overwrites only the fields it finds on the instance it is given, so a reused instance keeps its
 * old values for absent fields. Serialize writes the fields in field-number order, and the
 * byte-array and length-delimited writers build on it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = SilentOrbit.ProtocolBuffers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
namespace Gen.Com.Elroria.Warlands.Base.Data.Chat {
	#region Messages
	[global::System.Serializable]
	public class DataIChatMessageNetwork : pb::IProtoBuf {
		public DataIChatMessageNetwork() {
		}
		private int _SenderId;
		public int SenderId {
			get { return _SenderId; }
			set { _SenderId = value; }
		}
		private string _SenderName;
		public string SenderName {
			get { return _SenderName; }
			set { _SenderName = value; }
		}
		private int _SendingTime;
		public int SendingTime {
			get { return _SendingTime; }
			set { _SendingTime = value; }
		}
		private string _Text;
		public string Text {
			get { return _Text; }
			set { _Text = value; }
		}
		/// <summary>
		/// Fills this existing instance rather than a new one, so fields missing from the buffer
		/// keep their current values.
		/// </summary>
		public pb::IProtoBuf ToObject(byte[] buffer)
		{
			return DataIChatMessageNetwork.Deserialize(buffer, this);
		}
		public static DataIChatMessageNetwork Deserialize(Stream stream)
		{
			var instance = new DataIChatMessageNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static DataIChatMessageNetwork DeserializeLengthDelimited(Stream stream)
		{
			var instance = new DataIChatMessageNetwork();
			DataIChatMessageNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static DataIChatMessageNetwork DeserializeLength(Stream stream, int length)
		{
			var instance = new DataIChatMessageNetwork();
			DataIChatMessageNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static DataIChatMessageNetwork Deserialize(byte[] buffer)
		{
			var instance = new DataIChatMessageNetwork();
			using(var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static DataIChatMessageNetwork Deserialize(byte[] buffer, DataIChatMessageNetwork instance)
		{
			using(var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Reads key-value pairs until ReadByte reports end of stream, so the stream must hold
		/// exactly one message; bytes after it would be parsed as more fields of this message. Each
		/// one-byte key is the field number shifted left three bits plus the wire type: 8 is field
		/// 1 varint, 18 is field 2 length-delimited, 24 is field 3 varint, 34 is field 4
		/// length-delimited.
		/// </summary>
		public static DataIChatMessageNetwork Deserialize(Stream stream, DataIChatMessageNetwork instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				switch (keyByte)
				{
					case 8:
						// Ints travel as 64-bit varints, and the cast keeps the low 32 bits, so a
						// negative id written as a ten-byte varint comes back as the same negative
						// value.
						instance.SenderId = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						// ReadString reads a varint length and then that many UTF-8 bytes; if a
						// field appears twice, the later value wins.
						instance.SenderName = pb::ProtocolParser.ReadString(stream);
						continue;
					case 24:
						instance.SendingTime = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 34:
						instance.Text = pb::ProtocolParser.ReadString(stream);
						continue;
				}
				
				
				// A byte matching no case, including the first byte of a multi-byte key for a
				// higher field number, is decoded as a full key and its value is skipped by wire
				// type, so unknown fields are passed over.
				pb::Key key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				pb::ProtocolParser.SkipKey(stream, key);
			}
			
			return instance;
		}
		
		public static DataIChatMessageNetwork DeserializeLengthDelimited(Stream stream, DataIChatMessageNetwork instance)
		{
			// The prefix is a byte count measured from just after itself, and adding Position
			// turns it into an absolute end offset, which needs a stream that reports Position.
			// Example: prefix 12 read when Position is then 3 gives a limit of 15.
			long limit = pb::ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				if (stream.Position >= limit)
				{
					// Landing exactly on the limit ends the message. Being past it means a field's
					// value ran over the declared size, so the reader throws.
					if (stream.Position == limit)
						break;
					else
						throw new pb::ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				// Here running out of data before the limit is an error, unlike the unbounded
				// reader, where end of stream is the normal stop.
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.SenderId = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						instance.SenderName = pb::ProtocolParser.ReadString(stream);
						continue;
					case 24:
						instance.SendingTime = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 34:
						instance.Text = pb::ProtocolParser.ReadString(stream);
						continue;
				}
				
				
				pb::Key key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				pb::ProtocolParser.SkipKey(stream, key);
			}
			
			return instance;
		}
		
		public static DataIChatMessageNetwork DeserializeLength(Stream stream, int length, DataIChatMessageNetwork instance)
		{
			// The loop is the same as in the length-delimited reader, but the caller supplies the
			// byte count, so no prefix is read.
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new pb::ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.SenderId = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						instance.SenderName = pb::ProtocolParser.ReadString(stream);
						continue;
					case 24:
						instance.SendingTime = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 34:
						instance.Text = pb::ProtocolParser.ReadString(stream);
						continue;
				}
				
				
				pb::Key key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				pb::ProtocolParser.SkipKey(stream, key);
			}
			
			return instance;
		}
		
		
		
		public byte[] ToBytes() {
    		return DataIChatMessageNetwork.SerializeToBytes(this);
		}
		
		public static void Serialize(Stream stream, DataIChatMessageNetwork instance)
		{
			var msInstance = pb::ProtocolParser.Stack.Pop();
			
			// Integer fields are written every time, zero included, while null strings are left
			// out, so a fresh decoded instance shows them as null. Example: SenderId 5 becomes the
			// bytes 08 05.
			stream.WriteByte(8);
			pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.SenderId);
			if(instance.SenderName != null)
			{
				stream.WriteByte(18);
				// The string goes out as a varint length followed by UTF-8 bytes, which is what
				// ReadString expects on the reading side.
				pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.SenderName));
			}
			
			stream.WriteByte(24);
			pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.SendingTime);
			if(instance.Text != null)
			{
				stream.WriteByte(34);
				pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.Text));
			}
			// Returns the stream popped from the shared ProtocolParser stack at the start, keeping
			// Pop and Push paired.
			pb::ProtocolParser.Stack.Push(msInstance);
		}
		
		public static byte[] SerializeToBytes(DataIChatMessageNetwork instance)
		{
			using(var stream = new MemoryStream())
			{
				DataIChatMessageNetwork.Serialize(stream, instance);
				return stream.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(Stream stream, DataIChatMessageNetwork instance)
		{
			// Serializes into a separate array first because the varint length prefix must be
			// known before the body is written. For example, a 9-byte body goes out as the byte 09
			// followed by those 9 bytes.
			byte[] buffer = DataIChatMessageNetwork.SerializeToBytes(instance);
			pb::ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		
		
	}
	
	#endregion
	
}

#endregion Designer generated code
