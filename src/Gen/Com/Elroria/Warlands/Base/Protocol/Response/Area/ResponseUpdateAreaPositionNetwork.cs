/*
 * Holds one area position update (a status, a list of entity updates, area and map ids and an X/Y
 * position) and converts it to and from the protocol buffers wire format through the SilentOrbit
 * ProtocolParser helpers. The Deserialize overloads differ only in where reading stops: at end of
 * stream, at a length read from a varint prefix, or at a length the caller passes. All of them
 * fill an instance whose list is created if null and then appended to. Serialize writes fields in
 * ascending field number, borrowing a scratch MemoryStream from ProtocolParser.Stack for each
 * nested message so its length can be written before its bytes. ToBytes, SerializeToBytes and
 * SerializeLengthDelimited all build on Serialize, and ToObject builds on Deserialize.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area
{
	/// <summary>
	/// Tells the player the position updates of his army(s).
	/// Either initially sent in response to a command, a player connect or periodically (e.g. if he stayed at the same position for some amount of seconds).
	/// Entities that are not included in this update and that were previously visible have to be considered removed.
	/// </summary>
	[global::System.Serializable]
	public class ResponseUpdateAreaPositionNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{

		public ResponseUpdateAreaPositionNetwork()
		{
		}
		
		/// <summary>
		/// Code indicating success or type of error
		/// </summary>
		public Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }

		/// <summary>
		/// Stays null on a new instance. Every Deserialize variant creates it before reading, and
		/// Serialize skips it when null, writing each element as its own field 2 record.
		/// </summary>
		public List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }

		/// <summary>
		/// Indication which area the players moves to
		/// </summary>
		public int AreaId { get; set; }

		/// <summary>
		/// Indication of the map detail the data is sent for
		/// </summary>
		public int MapId { get; set; }

		/// <summary>
		/// Indication which area position the players army is currently at
		/// </summary>
		public int PosX { get; set; }

		/// <summary>
		/// Indication which area position the players army is currently at
		/// </summary>
		public int PosY { get; set; }

		/// <summary>
		/// Parses the whole buffer into this instance rather than a new one, so entity updates
		/// already in the list are kept and the parsed ones are appended after them.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}
		#region Serialization


		public static ResponseUpdateAreaPositionNetwork Deserialize(System.IO.Stream stream)
		{
			var instance = new ResponseUpdateAreaPositionNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static ResponseUpdateAreaPositionNetwork DeserializeLengthDelimited(System.IO.Stream stream)
		{
			var instance = new ResponseUpdateAreaPositionNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static ResponseUpdateAreaPositionNetwork DeserializeLength(System.IO.Stream stream, int length)
		{
			var instance = new ResponseUpdateAreaPositionNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static ResponseUpdateAreaPositionNetwork Deserialize(byte[] buffer)
		{
			var instance = new ResponseUpdateAreaPositionNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Reads until the end of the buffer, fills the given instance and returns that same
		/// object.
		/// </summary>
		public static ResponseUpdateAreaPositionNetwork Deserialize(byte[] buffer, ResponseUpdateAreaPositionNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Reads key bytes until ReadByte reports end of stream, so the stream must hold this
		/// message and nothing after it, since any trailing bytes would be parsed as more fields.
		/// </summary>
		public static ResponseUpdateAreaPositionNetwork Deserialize(System.IO.Stream stream, ResponseUpdateAreaPositionNetwork instance)
		{            
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while (true)
			{
				// Each key byte is (field number << 3) | wire type, and the cases below match
				// single-byte keys. For example, 18 is field 2 with wire type 2 (length-delimited)
				// and 40 is field 5 with wire type 0 (varint).
				int key = stream.ReadByte();
				if (key == -1)
					break;
				switch (key)
				{
					case 10:
						// A second StatusCode record is passed the object from the first instead
						// of replacing it.
						if(instance.StatusCode == null)
							instance.StatusCode = Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
					instance.EntityUpdates.Add(Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
					continue;
					case 24:
					// Values are read as 64-bit varints and truncated to int, which undoes the
					// sign extension Serialize applies: -1 travels as the 10-byte varint of
					// 0xFFFFFFFFFFFFFFFF and comes back as -1.
					instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
					case 32:
					instance.MapId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
					case 40:
					instance.PosX = (int)ProtocolParser.ReadUInt64(stream);
					continue;
					case 48:
					instance.PosY = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				
				// A key that matched no case is decoded in full, since it may span more bytes, and
				// its value is skipped. Unknown fields, and known fields sent with another wire
				// type, are therefore ignored, while field number 0 is never valid and stops
				// parsing.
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

		public static ResponseUpdateAreaPositionNetwork DeserializeLengthDelimited(System.IO.Stream stream, ResponseUpdateAreaPositionNetwork instance)
		{            
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();				
			// The varint prefix counts only the bytes of this message. Adding it to the current
			// Position marks where the message ends, so the stream's Position must be readable.
			long length = ProtocolParser.ReadUInt32(stream);
			long limit = length + stream.Position;
			while (true)
			{
				// Landing exactly on the limit ends the message. Being past it means a field's
				// data ran over the declared length, for example a 10-byte message whose last
				// nested field claims 5 bytes starting at offset 8.
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}
				// Hitting end of stream before the limit means the input was cut short, so unlike
				// Deserialize this is an error rather than a normal stop.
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
					instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
					case 32:
					instance.MapId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
					case 40:
					instance.PosX = (int)ProtocolParser.ReadUInt64(stream);
					continue;
					case 48:
					instance.PosY = (int)ProtocolParser.ReadUInt64(stream);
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
		
		public static ResponseUpdateAreaPositionNetwork DeserializeLength(System.IO.Stream stream, int length, ResponseUpdateAreaPositionNetwork instance)
		{            
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// Runs the same bounded loop as DeserializeLengthDelimited, but the caller supplies
			// the length instead of it being read from the stream.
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
					instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
					case 32:
					instance.MapId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
					case 40:
					instance.PosX = (int)ProtocolParser.ReadUInt64(stream);
					continue;
					case 48:
					instance.PosY = (int)ProtocolParser.ReadUInt64(stream);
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
		
		public static void Serialize(System.IO.Stream stream, ResponseUpdateAreaPositionNetwork instance)
		{            
			// The scratch stream is taken from the shared ProtocolParser.Stack and pushed back at
			// the end. It is emptied before each nested message so one buffer serves all of them.
			var msField = ProtocolParser.Stack.Pop();
			if(instance.StatusCode != null)
			{
				stream.WriteByte((byte)10);
				msField.SetLength(0);
				Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				// The nested message goes to scratch first because its length must precede its
				// bytes. GetBuffer may return a larger array than the data, so only szField bytes
				// are copied.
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
					Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, item1);
					uint szField = (uint)msField.Length;
					ProtocolParser.WriteUInt32(stream, szField);
					stream.Write(msField.GetBuffer(), 0, (int)szField);                    
				}
			}
			// The four int fields are written on every call, zeros included, each cast to ulong so
			// a negative value is sign-extended to a 10-byte varint.
			stream.WriteByte((byte)24);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
			
			stream.WriteByte((byte)32);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.MapId);
			
			stream.WriteByte((byte)40);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.PosX);
			
			stream.WriteByte((byte)48);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.PosY);
			ProtocolParser.Stack.Push(msField);
		}
		
		public static byte[] SerializeToBytes(ResponseUpdateAreaPositionNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// Serializes into a separate array first to learn its length, then writes that length as a
		/// varint prefix followed by the bytes, which is the framing DeserializeLengthDelimited
		/// expects.
		/// </summary>
		public static void SerializeLengthDelimited(System.IO.Stream stream, ResponseUpdateAreaPositionNetwork instance)
		{
			var data = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}


		#endregion
		
	}
	
}
