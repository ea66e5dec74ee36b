/*
 * Pairs an entity id with an ordered list of boolean settings and converts it to and from the
 * protocol buffer wire format with SilentOrbit ProtocolParser. Every Deserialize variant creates
 * the list if it is null and then appends each boolean it reads, in stream order. Decoding into an
 * instance that already holds entries therefore adds to them rather than replacing them. The three
 * stream readers differ only in where they stop: at end of stream, at a varint length prefix, or
 * at a caller-supplied length. Serialize writes the id and then one keyed entry per list element.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = SilentOrbit.ProtocolBuffers;
using System;
using System.Collections.Generic;
using System.IO;
namespace Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero {
	#region Messages
	[global::System.Serializable]
	public class DataIDefenseToolSettingsNetwork : pb::IProtoBuf {
		public DataIDefenseToolSettingsNetwork() {
		}
		private int _EntityId;
		public int EntityId {
			get { return _EntityId; }
			set { _EntityId = value; }
		}
		private List<bool> _DefenseToolSettings;
		public List<bool> DefenseToolSettings {
			get { return _DefenseToolSettings; }
			set { _DefenseToolSettings = value; }
		}
		/// <summary>
		/// Decodes into this instance, so existing list entries stay and the decoded ones are
		/// appended after them.
		/// </summary>
		public pb::IProtoBuf ToObject(byte[] buffer)
		{
			return DataIDefenseToolSettingsNetwork.Deserialize(buffer, this);
		}
		public static DataIDefenseToolSettingsNetwork Deserialize(Stream stream)
		{
			var instance = new DataIDefenseToolSettingsNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static DataIDefenseToolSettingsNetwork DeserializeLengthDelimited(Stream stream)
		{
			var instance = new DataIDefenseToolSettingsNetwork();
			DataIDefenseToolSettingsNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static DataIDefenseToolSettingsNetwork DeserializeLength(Stream stream, int length)
		{
			var instance = new DataIDefenseToolSettingsNetwork();
			DataIDefenseToolSettingsNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static DataIDefenseToolSettingsNetwork Deserialize(byte[] buffer)
		{
			var instance = new DataIDefenseToolSettingsNetwork();
			using(var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static DataIDefenseToolSettingsNetwork Deserialize(byte[] buffer, DataIDefenseToolSettingsNetwork instance)
		{
			using(var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static DataIDefenseToolSettingsNetwork Deserialize(Stream stream, DataIDefenseToolSettingsNetwork instance)
		{
			// Creating the list up front means a decoded instance never has a null list, even when
			// the stream has no field 2 entries.
			if(instance.DefenseToolSettings == null)
				instance.DefenseToolSettings = new List<bool>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				// Key 8 is field 1 as a varint. Key 16 is field 2 as a varint, and it appears once
				// per boolean.
				switch (keyByte)
				{
					case 8:
						instance.EntityId = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						// Each occurrence appends, so repeated keys build the list in order, while
						// a second EntityId key simply overwrites the first.
						instance.DefenseToolSettings.Add(pb::ProtocolParser.ReadBool(stream));
						continue;
				}
				
				
				// Any other key is decoded in full and its value skipped according to its wire
				// type, and field number 0 is rejected as corrupt input.
				pb::Key key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				pb::ProtocolParser.SkipKey(stream, key);
			}
			
			return instance;
		}
		
		public static DataIDefenseToolSettingsNetwork DeserializeLengthDelimited(Stream stream, DataIDefenseToolSettingsNetwork instance)
		{
			if(instance.DefenseToolSettings == null)
				instance.DefenseToolSettings = new List<bool>();
			// The limit is the prefix byte count plus the position after the prefix, so reading
			// stops at the end of this message even when more data follows in the stream.
			long limit = pb::ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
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
				// End of stream before the limit means the prefix promised more bytes than exist,
				// so this reader throws instead of stopping quietly.
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.EntityId = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.DefenseToolSettings.Add(pb::ProtocolParser.ReadBool(stream));
						continue;
				}
				
				
				pb::Key key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				pb::ProtocolParser.SkipKey(stream, key);
			}
			
			return instance;
		}
		
		public static DataIDefenseToolSettingsNetwork DeserializeLength(Stream stream, int length, DataIDefenseToolSettingsNetwork instance)
		{
			if(instance.DefenseToolSettings == null)
				instance.DefenseToolSettings = new List<bool>();
			// The caller gives the byte count directly, for example Position 40 and length 6 give
			// a limit of 46, and reading the key that starts at 46 is never attempted.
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
						instance.EntityId = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.DefenseToolSettings.Add(pb::ProtocolParser.ReadBool(stream));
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
    		return DataIDefenseToolSettingsNetwork.SerializeToBytes(this);
		}
		
		public static void Serialize(Stream stream, DataIDefenseToolSettingsNetwork instance)
		{
			var msInstance = pb::ProtocolParser.Stack.Pop();
			
			// EntityId is always written, zero included, and a negative value becomes a ten-byte
			// varint through the ulong cast.
			stream.WriteByte(8);
			pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.EntityId);
			// A null list and an empty list both write nothing, so both decode to an empty list.
			// Example: EntityId 3 with settings true, false gives 08 03 10 01 10 00.
			if(instance.DefenseToolSettings != null)
			{
				foreach(var len in instance.DefenseToolSettings)
				{
					stream.WriteByte(16);
					pb::ProtocolParser.WriteBool(stream, len);
				}
			}
			// Gives the popped scratch stream back to the shared ProtocolParser stack.
			pb::ProtocolParser.Stack.Push(msInstance);
		}
		
		public static byte[] SerializeToBytes(DataIDefenseToolSettingsNetwork instance)
		{
			using(var stream = new MemoryStream())
			{
				DataIDefenseToolSettingsNetwork.Serialize(stream, instance);
				return stream.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(Stream stream, DataIDefenseToolSettingsNetwork instance)
		{
			// Builds the whole body first so its byte count can be written as the varint prefix
			// before the body itself.
			byte[] buffer = DataIDefenseToolSettingsNetwork.SerializeToBytes(instance);
			pb::ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		
		
	}
	
	#endregion
	
}

#endregion Designer generated code
