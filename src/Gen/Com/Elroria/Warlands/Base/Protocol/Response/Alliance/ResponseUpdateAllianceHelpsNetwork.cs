/*
 * Converts an alliance-help update response between its object form and the Protocol Buffers wire
 * format, using the SilentOrbit ProtocolParser helpers. The message carries a status code as field
 * 1, entity updates as repeated field 2 and alliance help views as repeated field 3, each encoded
 * as a length-delimited nested message. The static Deserialize overloads stop at one of three
 * points: the end of the stream, a varint length prefix read from the stream, or a length the
 * caller passes in. Each of them merges into an instance it is given or creates. Serialize writes
 * the fields in field-number order. It builds each nested message in a scratch MemoryStream
 * borrowed from ProtocolParser.Stack, so the message's length can be written before its bytes.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance
{	
	/// <summary>
	/// Wire message type; every property is null on a new instance, and the deserializers replace
	/// null lists with empty ones.
	/// </summary>
	[System.Serializable]
	public class ResponseUpdateAllianceHelpsNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public ResponseUpdateAllianceHelpsNetwork()
		{
		}
		
		/// <summary>
		/// Field 1; null means the field is left out when serializing.
		/// </summary>
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
		
		/// <summary>
		/// Repeated field 2; each entry is a separately tagged record, and deserializing appends to
		/// any entries already present.
		/// </summary>
		public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
		
		/// <summary>
		/// Repeated field 3, handled the same way as EntityUpdates.
		/// </summary>
		public List<Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceHelpViewNetwork> AllianceHelps { get; set; }
		
		/// <summary>
		/// Parses the buffer into this object rather than a new one, so existing list entries are
		/// kept and new ones are appended.
		/// </summary>
		public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return ResponseUpdateAllianceHelpsNetwork.Deserialize(buffer, this);
		}
		
		/// <summary>
		/// Reads until the stream reports end of data, so the stream must hold nothing after this
		/// message.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseUpdateAllianceHelpsNetwork Deserialize(System.IO.Stream stream)
		{
			var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseUpdateAllianceHelpsNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		/// <summary>
		/// Expects a varint byte count before the message body and stops exactly there, leaving any
		/// later data in the stream unread.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseUpdateAllianceHelpsNetwork DeserializeLengthDelimited(System.IO.Stream stream)
		{
			var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseUpdateAllianceHelpsNetwork();
			ResponseUpdateAllianceHelpsNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		/// <summary>
		/// Like DeserializeLengthDelimited, but the byte count comes from the caller instead of the
		/// stream.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseUpdateAllianceHelpsNetwork DeserializeLength(System.IO.Stream stream, int length)
		{
			var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseUpdateAllianceHelpsNetwork();
			ResponseUpdateAllianceHelpsNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseUpdateAllianceHelpsNetwork Deserialize(byte[] buffer)
		{
			var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseUpdateAllianceHelpsNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Merges the buffer's fields into the given instance and returns that same instance.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseUpdateAllianceHelpsNetwork Deserialize(byte[] buffer, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseUpdateAllianceHelpsNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Deserialize(ms, instance);
		}
		
		/// <summary>
		/// Core unbounded parser; the other whole-stream overloads end up here.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseUpdateAllianceHelpsNetwork Deserialize(Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseUpdateAllianceHelpsNetwork instance)
		{
			// Lists are created only when null, so a reused instance accumulates entries from each
			// call.
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			if(instance.AllianceHelps == null)
				instance.AllianceHelps = new List<Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceHelpViewNetwork>();
			while (true)
			{
				// End of stream is the only normal way out of this loop.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte) {
					// Key bytes are (field << 3) | wire type: 10 is field 1, 18 is field 2 and 26
					// is field 3, each with wire type 2 (length-delimited). Matching the raw byte
					// skips full key decoding for these one-byte keys.
					case 10:
					
						// A repeated status code field merges into the existing object instead of
						// replacing it.
						if(instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
					
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 26:
					
						instance.AllianceHelps.Add(Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceHelpViewNetwork.DeserializeLengthDelimited(stream));
						continue;
				}
				
				// Any other byte starts either a key that may span several varint bytes or a known
				// field with an unexpected wire type; the key is decoded in full and its value
				// skipped.
				var key = ProtocolParser.ReadKey((byte) keyByte, stream);
				
				switch (key.Field) {
					default:
						ProtocolParser.SkipKey(stream, key);
						break;
					// Field number 0 is not valid in Protocol Buffers, so this signals a corrupt
					// or misaligned stream.
					case 0:
						throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				}
			}
			
			return instance;
		}
		
		/// <summary>
		/// Bounded parser used when this message is nested or framed; it needs a stream whose
		/// Position can be read.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseUpdateAllianceHelpsNetwork DeserializeLengthDelimited(Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseUpdateAllianceHelpsNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			if(instance.AllianceHelps == null)
				instance.AllianceHelps = new List<Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceHelpViewNetwork>();
			long limit = ProtocolParser.ReadUInt32(stream);
			// The limit is an absolute position: starting at position 10 with a one-byte prefix of
			// 5, the read leaves position 11 and the limit is 16.
			limit += stream.Position;
			while (true)
			{
				// Landing exactly on the limit ends the message; passing it means a nested field
				// claimed more bytes than the frame allowed.
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}
				
				// Running out of data before the limit is an error here, unlike in the unbounded
				// Deserialize.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				
				switch (keyByte) {
					case 10:
					
						if(instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
					
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 26:
					
						instance.AllianceHelps.Add(Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceHelpViewNetwork.DeserializeLengthDelimited(stream));
						continue;
				}
				
				var key = ProtocolParser.ReadKey((byte) keyByte ,stream);
				
				switch (key.Field) {
					default:
						ProtocolParser.SkipKey(stream, key);
						break;
					case 0:
						throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				}
			}
			
			
			return instance;
			
		}
		
		/// <summary>
		/// Same bounded loop as DeserializeLengthDelimited with the length supplied directly; the
		/// limit is measured from the current position.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseUpdateAllianceHelpsNetwork DeserializeLength(Stream stream, int length, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseUpdateAllianceHelpsNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			if(instance.AllianceHelps == null)
				instance.AllianceHelps = new List<Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceHelpViewNetwork>();
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}
				
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				
				switch (keyByte) {
					case 10:
					
						if(instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
					
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 26:
					
						instance.AllianceHelps.Add(Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceHelpViewNetwork.DeserializeLengthDelimited(stream));
						continue;
				}
				
				var key = ProtocolParser.ReadKey((byte) keyByte ,stream);
				
				switch (key.Field) {
					default:
						ProtocolParser.SkipKey(stream, key);
						break;
					case 0:
						throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				}
			}
			
			
			return instance;
			
		}
		
		/// <summary>
		/// Serializes to a new byte array that Deserialize(byte[]) can read back.
		/// </summary>
		public byte[] ToBytes()
		{
			return ResponseUpdateAllianceHelpsNetwork.SerializeToBytes(this);
		}
		
		        
		/// <summary>
		/// Writes fields 1, 2 and 3 in that order without a length prefix for the message itself;
		/// null fields and null or empty lists write nothing.
		/// </summary>
		public static void Serialize(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseUpdateAllianceHelpsNetwork instance)
		{
			// Taken from the shared pool even when StatusCode is null and returned only at the end
			// of the method, so each Pop here is matched by a Push.
			var msStatusCode = (MemoryStream)ProtocolParser.Stack.Pop();
			if (instance.StatusCode != null)
			{
				
				// 0x0a is the key byte for field 1, length-delimited.
				stream.WriteByte(0x0a);
				// The scratch stream may still hold bytes from an earlier use; truncating it makes
				// Length equal the size of the nested message.
				msStatusCode.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msStatusCode, instance.StatusCode);
				var length = (uint)msStatusCode.Length;
				ProtocolParser.WriteUInt32(stream, length);
				// GetBuffer exposes the whole backing array, which can be longer than the data, so
				// the write is limited to Length.
				stream.Write(msStatusCode.GetBuffer(), 0, (int)msStatusCode.Length);
			}
			if (instance.EntityUpdates != null)
			{
				// One scratch stream serves every entry; it is truncated before each entry and
				// returned after the loop.
				var msEntityUpdates = (MemoryStream)ProtocolParser.Stack.Pop();
				foreach(var entityUpdatesEntry in instance.EntityUpdates)
				{
					
					stream.WriteByte(0x12);
					msEntityUpdates.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msEntityUpdates, entityUpdatesEntry);
					var length = (uint)msEntityUpdates.Length;
					ProtocolParser.WriteUInt32(stream, length);
					stream.Write(msEntityUpdates.GetBuffer(), 0, (int)msEntityUpdates.Length);
				}
				ProtocolParser.Stack.Push(msEntityUpdates);
			}
			if (instance.AllianceHelps != null)
			{
				var msAllianceHelps = (MemoryStream)ProtocolParser.Stack.Pop();
				foreach(var allianceHelpsEntry in instance.AllianceHelps)
				{
					
					stream.WriteByte(0x1a);
					msAllianceHelps.SetLength(0);
					Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance.DataAllianceHelpViewNetwork.Serialize(msAllianceHelps, allianceHelpsEntry);
					var length = (uint)msAllianceHelps.Length;
					ProtocolParser.WriteUInt32(stream, length);
					stream.Write(msAllianceHelps.GetBuffer(), 0, (int)msAllianceHelps.Length);
				}
				ProtocolParser.Stack.Push(msAllianceHelps);
			}
			// Returns the status-code scratch stream last, after the other borrowed streams have
			// been pushed back.
			ProtocolParser.Stack.Push(msStatusCode);
		}
		
		/// <summary>
		/// Serializes into a private MemoryStream and copies out exactly the bytes written.
		/// </summary>
		public static byte[] SerializeToBytes(Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseUpdateAllianceHelpsNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseUpdateAllianceHelpsNetwork.Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// Writes a varint byte count followed by the message, the framing that
		/// DeserializeLengthDelimited reads.
		/// </summary>
		public static void SerializeLengthDelimited(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseUpdateAllianceHelpsNetwork instance)
		{
			// The whole message is built first because its length must come before it on the
			// stream.
			var data = ResponseUpdateAllianceHelpsNetwork.SerializeToBytes(instance);
	        ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}
	
}
