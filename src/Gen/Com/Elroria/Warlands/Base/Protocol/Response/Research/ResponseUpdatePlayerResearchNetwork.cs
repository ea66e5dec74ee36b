/*
 * Carries an update of the player's research (a status, entity updates, the remaining time and the
 * research level id) and converts it to and from the protocol buffers wire format the same way
 * ResponseUpdateAreaPositionNetwork does, with two int fields instead of four. Three parse loops
 * share one body and differ only in how they stop: at end of stream, at a length read from a
 * varint prefix, or at a length the caller passes. Serialize writes fields 1 to 4 in order,
 * length-prefixing each nested message through a scratch MemoryStream borrowed from
 * ProtocolParser.Stack, and the byte-array and length-delimited helpers wrap it.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Research
{
	/// <summary>
	/// Tells the player the updated data of the player's current research.
	/// </summary>
	[global::System.Serializable]
	public class ResponseUpdatePlayerResearchNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{

		public ResponseUpdatePlayerResearchNetwork()
		{
		}
		
		/// <summary>
		/// Code indicating success or type of error
		/// </summary>
		public Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }

		/// <summary>
		/// Null after construction. The parse methods create it before their loops so field 2
		/// records can be appended, and Serialize writes nothing for it while it is null.
		/// </summary>
		public List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }

		/// <summary>
		/// The remaining time until the current research has finished.
		/// </summary>
		public int ResearchRemainingTime { get; set; }

		/// <summary>
		/// The level of the research the player is currently researching.
		/// </summary>
		public int ResearchLevelXmlId { get; set; }

		/// <summary>
		/// Parses into this object itself: entity updates read here are added after any already in
		/// the list, and an existing StatusCode is passed to its own parser rather than replaced.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}
		#region Serialization


		public static ResponseUpdatePlayerResearchNetwork Deserialize(System.IO.Stream stream)
		{
			var instance = new ResponseUpdatePlayerResearchNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static ResponseUpdatePlayerResearchNetwork DeserializeLengthDelimited(System.IO.Stream stream)
		{
			var instance = new ResponseUpdatePlayerResearchNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static ResponseUpdatePlayerResearchNetwork DeserializeLength(System.IO.Stream stream, int length)
		{
			var instance = new ResponseUpdatePlayerResearchNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static ResponseUpdatePlayerResearchNetwork Deserialize(byte[] buffer)
		{
			var instance = new ResponseUpdatePlayerResearchNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static ResponseUpdatePlayerResearchNetwork Deserialize(byte[] buffer, ResponseUpdatePlayerResearchNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Stops only when ReadByte returns -1, so it suits a stream or buffer holding exactly one
		/// message with no framing.
		/// </summary>
		public static ResponseUpdatePlayerResearchNetwork Deserialize(System.IO.Stream stream, ResponseUpdatePlayerResearchNetwork instance)
		{            
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while (true)
			{
				// Keys 10 and 18 are fields 1 and 2 with wire type 2 (a varint length, then that
				// many bytes). Keys 24 and 32 are fields 3 and 4 with wire type 0 (a single
				// varint).
				int key = stream.ReadByte();
				if (key == -1)
					break;
				switch (key)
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
					case 24:
					// The int is recovered by truncating the 64-bit varint, so a negative
					// remaining time written by Serialize round-trips unchanged.
					instance.ResearchRemainingTime = (int)ProtocolParser.ReadUInt64(stream);
					continue;
					case 32:
					instance.ResearchLevelXmlId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				
				// Keys not handled above go through the general reader: field 0 throws, and
				// anything else is skipped according to its wire type, leaving the instance
				// untouched.
				Key k = ProtocolParser.ReadKey((byte)key, stream);
				switch (k.Field)
				{
				case 0:
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				}
				ProtocolParser.SkipKey(stream, k);
			}
			return instance;          
		}

		public static ResponseUpdatePlayerResearchNetwork DeserializeLengthDelimited(System.IO.Stream stream, ResponseUpdatePlayerResearchNetwork instance)
		{            
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();				
			// Reads the message size as a varint and turns it into an absolute end position. For
			// example, a prefix of 6, after which the stream sits at position 1, gives a limit of
			// 7.
			long length = ProtocolParser.ReadUInt32(stream);
			long limit = length + stream.Position;
			while (true)
			{
				// Reaching the limit exactly ends parsing. Going beyond it means a field's
				// contents crossed the message boundary, which is reported as an error.
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}
				// Running out of input before the limit throws, because the prefix promised more
				// bytes.
				int key = stream.ReadByte();
				if (key == -1)
					throw new EndOfStreamException();
				switch (key)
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
					case 24:
					instance.ResearchRemainingTime = (int)ProtocolParser.ReadUInt64(stream);
					continue;
					case 32:
					instance.ResearchLevelXmlId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				
				Key k = ProtocolParser.ReadKey((byte)key, stream);
				switch (k.Field)
				{
				case 0:
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				}
				ProtocolParser.SkipKey(stream, k);
			}
			return instance;          
		}
		
		public static ResponseUpdatePlayerResearchNetwork DeserializeLength(System.IO.Stream stream, int length, ResponseUpdatePlayerResearchNetwork instance)
		{            
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The caller gives the byte count and no prefix is read here, so the stream must
			// already be positioned at the first field.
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
				int key = stream.ReadByte();
				if (key == -1)
					throw new EndOfStreamException();
				switch (key)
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
					case 24:
					instance.ResearchRemainingTime = (int)ProtocolParser.ReadUInt64(stream);
					continue;
					case 32:
					instance.ResearchLevelXmlId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				
				Key k = ProtocolParser.ReadKey((byte)key, stream);
				switch (k.Field)
				{
				case 0:
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				}
				ProtocolParser.SkipKey(stream, k);
			}
			return instance;          
		}


		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}
		
		public static void Serialize(System.IO.Stream stream, ResponseUpdatePlayerResearchNetwork instance)
		{            
			// The pooled scratch stream holds each nested message while its size is measured. It
			// goes back onto ProtocolParser.Stack as the method's final step.
			var msField = ProtocolParser.Stack.Pop();
			if(instance.StatusCode != null)
			{
				stream.WriteByte((byte)10);
				msField.SetLength(0);
				Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				uint szField = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, szField);
				stream.Write(msField.GetBuffer(), 0, (int)szField);
			}
			if(instance.EntityUpdates != null)
			{
				foreach(var item1 in instance.EntityUpdates)
				{
					stream.WriteByte((byte)18);
					msField.SetLength(0);
					// Each list element becomes a separate field 2 record with its own length
					// prefix, in list order, so an empty list writes nothing.
					Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, item1);
					uint szField = (uint)msField.Length;
					ProtocolParser.WriteUInt32(stream, szField);
					stream.Write(msField.GetBuffer(), 0, (int)szField);                    
				}
			}
			// Both ints are always written, even when zero, as varints of their ulong casts, so a
			// negative value takes 10 bytes.
			stream.WriteByte((byte)24);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.ResearchRemainingTime);
			
			stream.WriteByte((byte)32);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.ResearchLevelXmlId);
			ProtocolParser.Stack.Push(msField);
		}
		
		/// <summary>
		/// Returns a fresh array of exactly the written bytes, taken from MemoryStream.ToArray.
		/// </summary>
		public static byte[] SerializeToBytes(ResponseUpdatePlayerResearchNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// Writes the varint byte count and then the message, so a reader using
		/// DeserializeLengthDelimited stops exactly at its end.
		/// </summary>
		public static void SerializeLengthDelimited(System.IO.Stream stream, ResponseUpdatePlayerResearchNetwork instance)
		{
			var data = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}


		#endregion
		
	}
	
}
