/*
 * Converts an accept-alliance-help response between an object and the protocol buffer wire format,
 * using the SilentOrbit ProtocolParser helpers. The message has three length-delimited fields:
 * field 1 is a status code, field 2 is a repeated list of entity updates, and field 3 is an
 * alliance help view. Each of these is encoded by its own type's Serialize and
 * DeserializeLengthDelimited. Every Deserialize overload ends in one of three readers, which stop
 * at the end of the stream, after a varint length prefix, or after a length the caller gives.
 * Reading merges into the instance passed in, so nested messages are updated in place and list
 * entries are appended.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance{
	[Serializable]
	public class ResponseAcceptAllianceHelpNetwork : IProtoBuf 
	{
		public ResponseAcceptAllianceHelpNetwork ()
		{
		}

		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode{ get; set; }

		/// <summary>
		/// Repeated field 2. Every reader creates this list when it is null, so it is non-null
		/// after any read. Serialize also accepts null and writes nothing for it.
		/// </summary>
		public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates{ get; set; }

		public Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceHelpViewNetwork AllianceHelpView{ get; set; }

		/// <summary>
		/// Reads into this same object rather than a new one. Fields absent from the buffer keep
		/// their current values, and entity updates are added after the existing ones.
		/// </summary>
		public IProtoBuf ToObject (byte[] buffer)
		{
			return ResponseAcceptAllianceHelpNetwork.Deserialize (buffer, this);
		}
		
		public static ResponseAcceptAllianceHelpNetwork Deserialize (Stream stream)
		{
			ResponseAcceptAllianceHelpNetwork instance = new ResponseAcceptAllianceHelpNetwork ();
			ResponseAcceptAllianceHelpNetwork.Deserialize (stream, instance);
			return instance;
		}

		public static ResponseAcceptAllianceHelpNetwork DeserializeLengthDelimited (Stream stream)
		{
			ResponseAcceptAllianceHelpNetwork instance = new ResponseAcceptAllianceHelpNetwork ();
			ResponseAcceptAllianceHelpNetwork.DeserializeLengthDelimited (stream, instance);
			return instance;
		}
		
		public static ResponseAcceptAllianceHelpNetwork DeserializeLength (Stream stream, int length)
		{
			ResponseAcceptAllianceHelpNetwork instance = new ResponseAcceptAllianceHelpNetwork ();
			ResponseAcceptAllianceHelpNetwork.DeserializeLength (stream, length, instance);
			return instance;
		}

		public static ResponseAcceptAllianceHelpNetwork Deserialize (byte[] buffer)
		{
			ResponseAcceptAllianceHelpNetwork instance = new ResponseAcceptAllianceHelpNetwork ();
			using (var ms = new MemoryStream(buffer))
				ResponseAcceptAllianceHelpNetwork.Deserialize (ms, instance);
			return instance;
		}

		public static ResponseAcceptAllianceHelpNetwork Deserialize (byte[] buffer, ResponseAcceptAllianceHelpNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				ResponseAcceptAllianceHelpNetwork.Deserialize (ms, instance);
			return instance;
		}

		/// <summary>
		/// Reads fields until ReadByte returns -1, so the stream must hold this message alone. Any
		/// bytes that follow it would be parsed as more fields.
		/// </summary>
		public static ResponseAcceptAllianceHelpNetwork Deserialize (Stream stream, ResponseAcceptAllianceHelpNetwork instance)
		{
			// The list is created only when missing, so decoding into a reused instance keeps the
			// earlier entries and appends the new ones.
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				switch (keyByte)
				{
					// Each key byte is (field number << 3) | wire type, so 0x0a is field 1 with
					// wire type 2 (length-delimited). A second occurrence of field 1 merges into
					// the existing status object instead of replacing it.
					case 0x0a:
							if (instance.StatusCode == null)
								instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
							else
								Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
							continue;
					// Each occurrence of field 2 becomes one new list entry, so the list follows
					// stream order.
					case 0x12:
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 0x1a:
							if (instance.AllianceHelpView == null)
								instance.AllianceHelpView = Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceHelpViewNetwork.DeserializeLengthDelimited(stream);
							else
								Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceHelpViewNetwork.DeserializeLengthDelimited(stream, instance.AllianceHelpView);
							continue;
				}
				
				// Any other key byte reaches here. ReadKey re-reads it as a full varint key,
				// because field numbers above 15 need more than one byte.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				uint field = key.Field;
				// Field number 0 is never valid in the wire format, so it means the stream is
				// misaligned or corrupt.
				if (field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					
				// Unknown fields are consumed according to their wire type and then dropped.
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static ResponseAcceptAllianceHelpNetwork DeserializeLengthDelimited (Stream stream, ResponseAcceptAllianceHelpNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The varint prefix gives the body size, and adding the position after the prefix
			// turns it into an absolute end offset. Example: a prefix of 5 read at position 10
			// leaves the stream at 11, so the body ends at 16.
			long length = (long)ProtocolParser.ReadUInt32(stream);
			length += stream.Position;
			while (stream.Position < length)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
				switch (keyByte)
				{
					case 0x0a:
							if (instance.StatusCode == null)
								instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
							else
								Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
							continue;
					case 0x12:
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 0x1a:
							if (instance.AllianceHelpView == null)
								instance.AllianceHelpView = Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceHelpViewNetwork.DeserializeLengthDelimited(stream);
							else
								Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceHelpViewNetwork.DeserializeLengthDelimited(stream, instance.AllianceHelpView);
							continue;
				}
				
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				uint field = key.Field;
				if (field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					
				ProtocolParser.SkipKey(stream, key);
			}
			// If a nested field's own length runs past the end offset, the position ends up beyond
			// it, and that is rejected here rather than letting it eat the next message.
			if (stream.Position != length)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}
		
		public static ResponseAcceptAllianceHelpNetwork DeserializeLength (Stream stream, int length, ResponseAcceptAllianceHelpNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The end offset comes from the caller's length rather than a prefix in the stream.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
				switch (keyByte)
				{
					case 0x0a:
							if (instance.StatusCode == null)
								instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
							else
								Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
							continue;
					case 0x12:
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 0x1a:
							if (instance.AllianceHelpView == null)
								instance.AllianceHelpView = Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceHelpViewNetwork.DeserializeLengthDelimited(stream);
							else
								Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceHelpViewNetwork.DeserializeLengthDelimited(stream, instance.AllianceHelpView);
							continue;
				}
				
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				uint field = key.Field;
				if (field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					
				ProtocolParser.SkipKey(stream, key);
			}
			if (stream.Position != limit)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}
		public byte[] ToBytes ()
		{
			return ResponseAcceptAllianceHelpNetwork.SerializeToBytes (this);
		}

		/// <summary>
		/// Writes fields in number order and skips null ones. Nothing marks the end of the message,
		/// so a reader needs either the stream end or an outside length.
		/// </summary>
		public static void Serialize (Stream stream, ResponseAcceptAllianceHelpNetwork instance)
		{
			// Each nested message is first written into this scratch stream, because its byte
			// length must come before its bytes on the wire.
			MemoryStream msTag = ProtocolParser.Stack.Pop();
			if (instance.StatusCode != null)
			{
				stream.WriteByte((byte)0x0a);
				// Cleared before each use so that bytes from an earlier field are neither counted
				// nor copied again.
				msTag.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msTag, instance.StatusCode);
				uint varIntLength = (uint)msTag.Length;
				ProtocolParser.WriteUInt32(stream, varIntLength);
				// GetBuffer returns the internal array, which can be longer than the data, so only
				// varIntLength bytes are copied. Example: a 300-byte nested message is preceded by
				// the bytes 0xAC 0x02.
				stream.Write(msTag.GetBuffer(), 0, (int)varIntLength);
			}
			if(instance.EntityUpdates != null)
			{
				foreach(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork entityUpdatesItem in instance.EntityUpdates)
				{
					stream.WriteByte((byte)0x12);
					msTag.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msTag, entityUpdatesItem);
					uint varIntLength = (uint)msTag.Length;
					ProtocolParser.WriteUInt32(stream, varIntLength);
					stream.Write(msTag.GetBuffer(), 0, (int)varIntLength);
				}
			}
			if (instance.AllianceHelpView != null)
			{
				stream.WriteByte((byte)0x1a);
				msTag.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceHelpViewNetwork.Serialize(msTag, instance.AllianceHelpView);
				uint varIntLength = (uint)msTag.Length;
				ProtocolParser.WriteUInt32(stream, varIntLength);
				stream.Write(msTag.GetBuffer(), 0, (int)varIntLength);
			}
			ProtocolParser.Stack.Push(msTag);
		}


		public static byte[] SerializeToBytes (ResponseAcceptAllianceHelpNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				ResponseAcceptAllianceHelpNetwork.Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Serializes into a temporary array first, because the total length must be written as a
		/// varint before the body.
		/// </summary>
		public static void SerializeLengthDelimited (Stream stream, ResponseAcceptAllianceHelpNetwork instance)
		{
			byte[] buffer = ResponseAcceptAllianceHelpNetwork.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint) buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
}
