/*
 * Carries a world-map battle message with a status code, a list of entity updates and a battle
 * object, and converts it to and from protocol buffers bytes. The decoding overloads all lead into
 * three loops. These stop at the end of the stream, at a length prefix read from the stream, or at
 * a length given by the caller. Encoding writes each nested message into a pooled scratch stream
 * first, so its size can come before it on the wire. Decoding into an existing instance keeps what
 * is already there: list entries accumulate and both single message fields are merged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api;

namespace Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap
{
	[System.Serializable]
	public class ResponseWorldMapUpdateBattleNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public ResponseWorldMapUpdateBattleNetwork(){}
		/// <summary>
		/// Field 1, sent under key 10. Serialize skips it when it is null.
		/// </summary>
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
		/// <summary>
		/// Field 2, repeated under key 18. The decoders create the list when it is missing, so it
		/// is non-null after any decode.
		/// </summary>
		public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
		/// <summary>
		/// Field 3, sent under key 26 as a length-delimited nested message. Serialize skips it when
		/// it is null.
		/// </summary>
		public Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataBattleNetwork Battle { get; set; }
		
		/// <summary>
		/// Fills this instance from the buffer and returns it. Entries already in EntityUpdates are
		/// kept and new ones are appended.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}
		
		/// <summary>
		/// Consumes the stream to its end. Only use it when the stream holds this one message and
		/// nothing after it.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapUpdateBattleNetwork Deserialize(Stream stream)
		{
			var instance = new Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapUpdateBattleNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapUpdateBattleNetwork DeserializeLengthDelimited(Stream stream)
		{
			var instance = new Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapUpdateBattleNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		/// <summary>
		/// Reads a body of exactly length bytes that has no prefix in front of it.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapUpdateBattleNetwork DeserializeLength(Stream stream, int length)
		{
			var instance = new Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapUpdateBattleNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapUpdateBattleNetwork Deserialize(byte[] buffer)
		{
			var instance = new Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapUpdateBattleNetwork();
			using (var ms = new MemoryStream(buffer))
				Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapUpdateBattleNetwork.Deserialize(ms, instance);
			return instance;
		}

		public static Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapUpdateBattleNetwork Deserialize(byte[] buffer, Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapUpdateBattleNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapUpdateBattleNetwork.Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Decodes by the first key byte: 10 is field 1, 18 is field 2 and 26 is field 3. All three
		/// use wire type 2, so each is followed by a varint length and that many bytes.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapUpdateBattleNetwork Deserialize(Stream stream, Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapUpdateBattleNetwork instance)
		{
			// Only a missing list is created, so earlier entries survive when an instance is
			// reused.
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			
			
			while(true)
			{
				int keyByte = stream.ReadByte();
				// Here end of stream ends the message normally.
				if(keyByte == -1)
					break;
				
				switch(keyByte)
				{
					
					case 10:
					// A second occurrence of the field updates the existing status object instead
					// of replacing it.
					if(instance.StatusCode == null)
						instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
					else
						DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
					continue;
					
					
					
					case 18:
					instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
					continue;
					
					
					
					case 26:
					// Battle follows the same merge rule. Repeated key-26 records combine into one
					// object.
					if(instance.Battle == null)
						instance.Battle = Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataBattleNetwork.DeserializeLengthDelimited(stream);
					else
						Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataBattleNetwork.DeserializeLengthDelimited(stream, instance.Battle);
					continue;
					
					
				}
				
				
				// The key was not recognised. ReadKey completes the full key from this byte so
				// that SkipKey can step over the field's payload.
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				
				// Field number 0 never appears in valid protobuf data and shows the reader has
				// lost its place.
				if(key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				ProtocolParser.SkipKey(stream, key);
			}
			
			return instance;
		}
		public static Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapUpdateBattleNetwork DeserializeLengthDelimited(Stream stream, Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapUpdateBattleNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			
			// The prefix is the body size, and adding Position gives the absolute end. For
			// example, prefix 12 read with the stream at position 3 sets the end to 15.
			long length = (long) ProtocolParser.ReadUInt32(stream);
			length += stream.Position;
			while(stream.Position < length)
			{
				int keyByte = stream.ReadByte();
				// Bytes ran out before the declared end, so the data is truncated.
				if(keyByte == -1)
					throw new System.IO.EndOfStreamException();
				
				switch(keyByte)
				{
					
					case 10:
					if(instance.StatusCode == null)
						instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
					else
						DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
					continue;
					
					
					
					case 18:
					instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
					continue;
					
					
					
					case 26:
					if(instance.Battle == null)
						instance.Battle = Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataBattleNetwork.DeserializeLengthDelimited(stream);
					else
						Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataBattleNetwork.DeserializeLengthDelimited(stream, instance.Battle);
					continue;
					
					
				}
				
				
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				
				if(key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				ProtocolParser.SkipKey(stream, key);
			}
			
			// Catches a nested read that consumed bytes beyond this message's declared end.
			if(stream.Position != length)
				throw new ProtocolBufferException("Read past max limit");
			
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapUpdateBattleNetwork DeserializeLength(Stream stream, int length, Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapUpdateBattleNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			
			// The end comes from the caller's length because no prefix is read here.
			long limit = stream.Position + length;
			while(stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					throw new System.IO.EndOfStreamException();
				
				switch(keyByte)
				{
					
					case 10:
					if(instance.StatusCode == null)
						instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
					else
						DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
					continue;
					
					
					
					case 18:
					instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
					continue;
					
					
					
					case 26:
					if(instance.Battle == null)
						instance.Battle = Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataBattleNetwork.DeserializeLengthDelimited(stream);
					else
						Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataBattleNetwork.DeserializeLengthDelimited(stream, instance.Battle);
					continue;
					
					
				}
				
				
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				
				if(key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				ProtocolParser.SkipKey(stream, key);
			}
			
			if(stream.Position != limit)
				throw new ProtocolBufferException("Read past max limit");
			
			return instance;
		}
		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}
		
		/// <summary>
		/// Writes fields 1, 2 and 3 in order. Every nested message goes through one scratch stream
		/// borrowed from ProtocolParser.Stack.
		/// </summary>
		public static void Serialize(Stream stream, Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapUpdateBattleNetwork instance)
		{
			var msField = ProtocolParser.Stack.Pop();
			
			if(instance.StatusCode != null)
			{
				
				
				stream.WriteByte(10);
				// The stream is reset so that output from the previous nested field does not leak
				// into this one.
				msField.SetLength(0);
				DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				// The length is only known after encoding, so it is written after the body is
				// built and before the body is copied out.
				uint StatusCodeLength = (uint) msField.Length;
				ProtocolParser.WriteUInt32(stream, StatusCodeLength);
				// Copies only Length bytes, because the array behind GetBuffer may be longer than
				// the data it holds.
				stream.Write(msField.GetBuffer(), 0, (int)msField.Length);
			}
			// Each element gets its own key byte and length prefix, so a list with no elements
			// writes nothing.
			if(instance.EntityUpdates != null)
			{
				foreach(var kvp in instance.EntityUpdates)
				{
					
					
					stream.WriteByte(18);
					msField.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, kvp);
					uint EntityUpdatesLength = (uint) msField.Length;
					ProtocolParser.WriteUInt32(stream, EntityUpdatesLength);
					stream.Write(msField.GetBuffer(), 0, (int)msField.Length);
				}
			}
			if(instance.Battle != null)
			{
				
				
				stream.WriteByte(26);
				msField.SetLength(0);
				DataBattleNetwork.Serialize(msField, instance.Battle);
				uint BattleLength = (uint) msField.Length;
				ProtocolParser.WriteUInt32(stream, BattleLength);
				stream.Write(msField.GetBuffer(), 0, (int)msField.Length);
			}
			// Hands the scratch stream back to the pool for the next Serialize call.
			ProtocolParser.Stack.Push(msField);
		}
		
		/// <summary>
		/// Serializes into a new MemoryStream and returns exactly the bytes written.
		/// </summary>
		public static byte[] SerializeToBytes(Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapUpdateBattleNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapUpdateBattleNetwork.Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// Builds the complete byte array first, because the varint length prefix must be written
		/// before the body.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapUpdateBattleNetwork instance)
		{
			byte[] buffer = Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponseWorldMapUpdateBattleNetwork.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint) buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		
		

	}
	
}
