/*
 * Converts a mailbox response message to and from the protocol buffer wire format. The message
 * holds a status code, lists of entity updates and mails as nested messages, and an integer
 * ServerTime. Three readers share one field dispatch and stop at end of stream, at a varint length
 * prefix, or at a caller-given length; the other Deserialize overloads and ToObject wrap them.
 * Serialize frames each nested message as a key byte, a varint length and its bytes, and always
 * ends with ServerTime; SerializeToBytes and SerializeLengthDelimited build on it. Reading into an
 * existing instance appends to both lists and merges into an existing status code.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Mail
{
	[global::System.Serializable]
	public class ResponseMailBoxNetwork : IProtoBuf
	{
/// <summary>
/// Reads the buffer into this instance itself, so existing list entries are kept and the new ones
/// are appended after them.
/// </summary>
public IProtoBuf ToObject(byte[] buffer)
{
return Deserialize(buffer, this);
}

		public ResponseMailBoxNetwork()
		{
		}
		
		private Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork _StatusCode;
		public Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode
		{
			get { return _StatusCode; }
			set { _StatusCode = value; }
		}
		
		private List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> _EntityUpdates;
		public List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates
		{
			get { return _EntityUpdates; }
			set { _EntityUpdates = value; }
		}
		
		/// <summary>
		/// Each field-3 entry on the wire adds one mail; on a new instance the list stays null
		/// until a Deserialize call creates it.
		/// </summary>
		private List<Com.Elroria.Warlands.Base.Data.Player.Mail.DataMailNetwork> _Mails;
		public List<Com.Elroria.Warlands.Base.Data.Player.Mail.DataMailNetwork> Mails
		{
			get { return _Mails; }
			set { _Mails = value; }
		}
		
		/// <summary>
		/// Serialize writes this even when it is 0, so every message it produces carries the field;
		/// if field 4 is absent on the wire, reading leaves the previous value, which is 0 for a
		/// new instance.
		/// </summary>
		private int _ServerTime;
		public int ServerTime
		{
			get { return _ServerTime; }
			set { _ServerTime = value; }
		}

		
		public static ResponseMailBoxNetwork Deserialize(Stream stream)
		{
			ResponseMailBoxNetwork instance = new ResponseMailBoxNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static ResponseMailBoxNetwork DeserializeLengthDelimited(Stream stream)
		{
			ResponseMailBoxNetwork instance = new ResponseMailBoxNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static ResponseMailBoxNetwork DeserializeLength(Stream stream, int length)
		{
			ResponseMailBoxNetwork instance = new ResponseMailBoxNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		/// <summary>
		/// The read runs to the array's end, so the array must hold one message without a length
		/// prefix.
		/// </summary>
		public static ResponseMailBoxNetwork Deserialize(byte[] buffer)
		{
			ResponseMailBoxNetwork instance = new ResponseMailBoxNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static ResponseMailBoxNetwork Deserialize(byte[] buffer, ResponseMailBoxNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		
		/// <summary>
		/// Reads pairs until ReadByte returns -1; an empty stream gives two empty lists, a null
		/// StatusCode and an unchanged ServerTime.
		/// </summary>
		public static ResponseMailBoxNetwork Deserialize(Stream stream, ResponseMailBoxNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// Both lists exist before the loop so the field-2 and field-3 cases can add to them
			// without null checks.
			if(instance.Mails == null)
				instance.Mails = new List<Com.Elroria.Warlands.Base.Data.Player.Mail.DataMailNetwork>();
			while(true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				switch (keyByte)
				{
					// A key byte is the field number shifted left by three, OR the wire type: 10,
					// 18 and 26 are fields 1 to 3 with wire type 2 (length-delimited), and 32 is
					// field 4 with wire type 0 (varint).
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
						instance.Mails.Add(Com.Elroria.Warlands.Base.Data.Player.Mail.DataMailNetwork.DeserializeLengthDelimited(stream));
						continue;
					// The varint is read as 64 bits and cast to int, which undoes the sign
					// extension done by Serialize: -1 is written as (ulong)-1 in ten varint bytes
					// and truncates back to -1. A later field-4 entry overwrites an earlier one.
					case 32:
						instance.ServerTime = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
				}
				
				// Other bytes begin a multi-byte or unknown key; ReadKey completes it and SkipKey
				// steps over its value by wire type.
				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					default:
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						break;
					// Field 0 is not a valid protobuf field number, so it means the stream is
					// misaligned or corrupt.
					case 0:
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				}
			}
			
			return instance;
		}
		
		/// <summary>
		/// Reads a varint length, then reads fields until Position reaches the end that length
		/// marks, so the stream must report Position.
		/// </summary>
		public static ResponseMailBoxNetwork DeserializeLengthDelimited(Stream stream, ResponseMailBoxNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			if(instance.Mails == null)
				instance.Mails = new List<Com.Elroria.Warlands.Base.Data.Player.Mail.DataMailNetwork>();
			long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while(stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// End of stream before the limit is an error here, because the prefix promised
				// more bytes.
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
						instance.Mails.Add(Com.Elroria.Warlands.Base.Data.Player.Mail.DataMailNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 32:
						instance.ServerTime = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
			// A nested read that overshoots leaves Position beyond the limit, and this check
			// reports it.
			if(stream.Position != limit)
				throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
			
			
			return instance;
		}
		
		/// <summary>
		/// Works like the length-delimited reader, but the caller gives the byte count; Position 40
		/// and length 12 give a limit of 52.
		/// </summary>
		public static ResponseMailBoxNetwork DeserializeLength(Stream stream, int length, ResponseMailBoxNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			if(instance.Mails == null)
				instance.Mails = new List<Com.Elroria.Warlands.Base.Data.Player.Mail.DataMailNetwork>();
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
						instance.Mails.Add(Com.Elroria.Warlands.Base.Data.Player.Mail.DataMailNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 32:
						instance.ServerTime = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
/// Writes fields 1 to 4 in order; a null StatusCode is omitted, and a null or empty list writes
/// nothing.
/// </summary>
public static void Serialize(Stream stream, ResponseMailBoxNetwork instance)
		{
			// Takes a scratch stream from the shared ProtocolParser stack, because each nested
			// message is written into it first so that its length can precede its bytes; the
			// stream goes back on the stack at the end.
			var memStream = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			
			if (instance.StatusCode != null)
			{
				stream.WriteByte(10);
				memStream.SetLength(0);
				Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(memStream, instance.StatusCode);
				uint StatusCodeKeyLength = (uint)memStream.Length;
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, StatusCodeKeyLength);
				stream.Write(memStream.GetBuffer(), 0, (int)StatusCodeKeyLength);
			}
			
			if (instance.EntityUpdates != null)
			{
				foreach(var instanceEntityUpdates in instance.EntityUpdates)
				{
					stream.WriteByte(18);
					// Cleared for each element so the scratch stream holds only the current entry.
					memStream.SetLength(0);
					Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(memStream, instanceEntityUpdates);
					uint EntityUpdatesKeyLength = (uint)memStream.Length;
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, EntityUpdatesKeyLength);
					// GetBuffer can return more bytes than were written, so only the measured
					// length is copied.
					stream.Write(memStream.GetBuffer(), 0, (int)EntityUpdatesKeyLength);
				}
			}
			
			if (instance.Mails != null)
			{
				foreach(var instanceMails in instance.Mails)
				{
					stream.WriteByte(26);
					memStream.SetLength(0);
					Com.Elroria.Warlands.Base.Data.Player.Mail.DataMailNetwork.Serialize(memStream, instanceMails);
					uint MailsKeyLength = (uint)memStream.Length;
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, MailsKeyLength);
					stream.Write(memStream.GetBuffer(), 0, (int)MailsKeyLength);
				}
			}
			
			// ServerTime has no presence check, and the int is cast to ulong, so a negative value
			// is sign-extended and takes ten varint bytes.
			stream.WriteByte(32);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ServerTime);
			
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(memStream);
		}
		
		
		/// <summary>
		/// Returns a copy of the serialized bytes, without a length prefix.
		/// </summary>
		public static byte[] SerializeToBytes(ResponseMailBoxNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// Prefixes the message with its varint byte count, the framing DeserializeLengthDelimited
		/// expects; the body is built first because its length must be known before anything is
		/// written.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, ResponseMailBoxNetwork instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	
	}
	
}
