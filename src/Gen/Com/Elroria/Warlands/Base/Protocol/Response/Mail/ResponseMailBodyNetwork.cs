/*
 * Converts a mail-body response message to and from the protocol buffer wire format. The message
 * holds a status code, a list of entity updates and one mail body, all as nested messages. Three
 * readers share one field dispatch and differ only in where they stop: at end of stream, at a
 * varint length prefix, or at a caller-given length. The other Deserialize overloads and ToObject
 * wrap these readers. Serialize frames each non-null nested message as a key byte, a varint length
 * and its bytes, and SerializeToBytes and SerializeLengthDelimited build on it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Mail
{
	[global::System.Serializable]
	public class ResponseMailBodyNetwork : IProtoBuf
	{
/// <summary>
/// Reads the buffer into this same instance, so a status code or mail already set is merged into
/// and new entity updates are appended to the existing list.
/// </summary>
public IProtoBuf ToObject(byte[] buffer)
{
return Deserialize(buffer, this);
}

		public ResponseMailBodyNetwork()
		{
		}
		
		private Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork _StatusCode;
		public Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode
		{
			get { return _StatusCode; }
			set { _StatusCode = value; }
		}
		
		/// <summary>
		/// Each wire entry with key 18 adds one element, and Serialize writes one framed entry per
		/// element in list order; on a new instance the list stays null until a Deserialize call
		/// creates it.
		/// </summary>
		private List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> _EntityUpdates;
		public List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates
		{
			get { return _EntityUpdates; }
			set { _EntityUpdates = value; }
		}
		
		/// <summary>
		/// A null value leaves field 3 out of the serialized output.
		/// </summary>
		private Com.Elroria.Warlands.Base.Data.Player.Mail.DataMailBodyNetwork _Mail;
		public Com.Elroria.Warlands.Base.Data.Player.Mail.DataMailBodyNetwork Mail
		{
			get { return _Mail; }
			set { _Mail = value; }
		}

		
		public static ResponseMailBodyNetwork Deserialize(Stream stream)
		{
			ResponseMailBodyNetwork instance = new ResponseMailBodyNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static ResponseMailBodyNetwork DeserializeLengthDelimited(Stream stream)
		{
			ResponseMailBodyNetwork instance = new ResponseMailBodyNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static ResponseMailBodyNetwork DeserializeLength(Stream stream, int length)
		{
			ResponseMailBodyNetwork instance = new ResponseMailBodyNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		/// <summary>
		/// The read runs to the array's end, so the array must hold exactly one message with no
		/// length prefix.
		/// </summary>
		public static ResponseMailBodyNetwork Deserialize(byte[] buffer)
		{
			ResponseMailBodyNetwork instance = new ResponseMailBodyNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static ResponseMailBodyNetwork Deserialize(byte[] buffer, ResponseMailBodyNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		
		/// <summary>
		/// Reads key/value pairs until ReadByte returns -1, so the message has no length framing
		/// and ends only with the stream; an empty stream gives an empty EntityUpdates list and
		/// leaves StatusCode and Mail null.
		/// </summary>
		public static ResponseMailBodyNetwork Deserialize(Stream stream, ResponseMailBodyNetwork instance)
		{
			// Created before the loop so the field-2 case can add to it without a null check.
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while(true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				switch (keyByte)
				{
					// Fast path on the raw key byte: a protobuf key is the field number shifted
					// left by three, OR the wire type, so 10, 18 and 26 are fields 1, 2 and 3 with
					// wire type 2 (length-delimited), each fitting in one byte.
					case 10:
						// A second field-1 entry is merged into the existing status code instead
						// of replacing it; field 3 is handled the same way for Mail.
						if(instance.StatusCode == null)
							instance.StatusCode = Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 26:
						if(instance.Mail == null)
							instance.Mail = Com.Elroria.Warlands.Base.Data.Player.Mail.DataMailBodyNetwork.DeserializeLengthDelimited(stream);
						else
							Com.Elroria.Warlands.Base.Data.Player.Mail.DataMailBodyNetwork.DeserializeLengthDelimited(stream, instance.Mail);
						continue;
				}
				
				// Any other byte starts a key that may need more varint bytes; ReadKey finishes
				// decoding it so SkipKey can step over the value by its wire type, and unknown
				// fields are passed over instead of failing the read.
				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					default:
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						break;
					// Field number 0 is never valid in protobuf, so it signals a corrupt or
					// misaligned stream.
					case 0:
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				}
			}
			
			return instance;
		}
		
		/// <summary>
		/// Reads a varint length prefix, then reads fields until Position reaches the end it marks,
		/// so the stream must support Position; a prefix of 5 read so that Position becomes 1 gives
		/// a limit of 6.
		/// </summary>
		public static ResponseMailBodyNetwork DeserializeLengthDelimited(Stream stream, ResponseMailBodyNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while(stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// Running out of bytes before the limit is an error here, unlike the unframed
				// reader, where end of stream simply ends the message.
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 10:
						if(instance.StatusCode == null)
							instance.StatusCode = Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 26:
						if(instance.Mail == null)
							instance.Mail = Com.Elroria.Warlands.Base.Data.Player.Mail.DataMailBodyNetwork.DeserializeLengthDelimited(stream);
						else
							Com.Elroria.Warlands.Base.Data.Player.Mail.DataMailBodyNetwork.DeserializeLengthDelimited(stream, instance.Mail);
						continue;
				}
				
				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					default:
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						break;
					case 0:
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				}
			}
			// A nested read or skip can carry Position past the limit and end the loop there; that
			// overshoot is reported instead of accepted.
			if(stream.Position != limit)
				throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
			
			
			return instance;
		}
		
		/// <summary>
		/// Works like the length-delimited reader, but the caller supplies the byte count instead
		/// of it being read from the stream.
		/// </summary>
		public static ResponseMailBodyNetwork DeserializeLength(Stream stream, int length, ResponseMailBodyNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			long limit = stream.Position + length;
			while(stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 10:
						if(instance.StatusCode == null)
							instance.StatusCode = Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 26:
						if(instance.Mail == null)
							instance.Mail = Com.Elroria.Warlands.Base.Data.Player.Mail.DataMailBodyNetwork.DeserializeLengthDelimited(stream);
						else
							Com.Elroria.Warlands.Base.Data.Player.Mail.DataMailBodyNetwork.DeserializeLengthDelimited(stream, instance.Mail);
						continue;
				}
				
				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					default:
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						break;
					case 0:
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				}
			}
			if(stream.Position != limit)
				throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
			
			
			return instance;
		}
public byte[] ToBytes()
{
return SerializeToBytes(this);
}
/// <summary>
/// Writes fields in ascending order and omits a null StatusCode or Mail; a null or empty
/// EntityUpdates list writes nothing.
/// </summary>
public static void Serialize(Stream stream, ResponseMailBodyNetwork instance)
		{
			// Borrows a scratch stream from the shared ProtocolParser stack, because each nested
			// message must be serialized first so that its length can be written before its bytes;
			// the stream goes back on the stack at the end.
			var memStream = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			
			if (instance.StatusCode != null)
			{
				stream.WriteByte(10);
				// Resetting the length lets the one scratch stream serve every nested message in
				// turn.
				memStream.SetLength(0);
				Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(memStream, instance.StatusCode);
				uint StatusCodeKeyLength = (uint)memStream.Length;
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, StatusCodeKeyLength);
				// GetBuffer returns the underlying array, which can be longer than the data, so
				// only the measured length is copied.
				stream.Write(memStream.GetBuffer(), 0, (int)StatusCodeKeyLength);
			}
			
			if (instance.EntityUpdates != null)
			{
				foreach(var instanceEntityUpdates in instance.EntityUpdates)
				{
					stream.WriteByte(18);
					memStream.SetLength(0);
					Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(memStream, instanceEntityUpdates);
					uint EntityUpdatesKeyLength = (uint)memStream.Length;
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, EntityUpdatesKeyLength);
					stream.Write(memStream.GetBuffer(), 0, (int)EntityUpdatesKeyLength);
				}
			}
			
			if (instance.Mail != null)
			{
				stream.WriteByte(26);
				memStream.SetLength(0);
				Com.Elroria.Warlands.Base.Data.Player.Mail.DataMailBodyNetwork.Serialize(memStream, instance.Mail);
				uint MailKeyLength = (uint)memStream.Length;
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, MailKeyLength);
				stream.Write(memStream.GetBuffer(), 0, (int)MailKeyLength);
			}
			
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(memStream);
		}
		
		
		/// <summary>
		/// Returns a copy of the serialized bytes, with no length prefix.
		/// </summary>
		public static byte[] SerializeToBytes(ResponseMailBodyNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// Writes a varint byte count followed by the message, the framing
		/// DeserializeLengthDelimited reads back; the body is serialized in full first because its
		/// length must be known before anything is written.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, ResponseMailBodyNetwork instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	
	}
	
}
