/*
 * Describes one building entry and converts it to and from the protocol buffer wire format through
 * SilentOrbit ProtocolParser. The entry holds two ids, X and Y values, a damage flag, a nested
 * construction-status message and two construction timing values. Deserializing reads fields by
 * one-byte keys and passes field 6 to DataConstructionStatusNetwork's length-delimited reader.
 * That reader consumes exactly the nested message's bytes before control returns to this loop.
 * Serializing writes every scalar field each time, and borrows a scratch MemoryStream from the
 * shared ProtocolParser stack to measure the nested message before writing its length prefix. The
 * instance overloads merge into an existing object, including the nested status when one is
 * already present.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;
using System.IO;
namespace Gen.Com.Elroria.Warlands.Protocol.Data.Area {
	#region Messages
	[global::System.Serializable]
	public class DataIBuildingViewNetwork : pb::IProtoBuf {
		public DataIBuildingViewNetwork() {
		}
		private int _Id;
		public int Id {
			get { return _Id; }
			set { _Id = value; }
		}
		private int _XmlId;
		public int XmlId {
			get { return _XmlId; }
			set { _XmlId = value; }
		}
		private int _X;
		public int X {
			get { return _X; }
			set { _X = value; }
		}
		private int _Y;
		public int Y {
			get { return _Y; }
			set { _Y = value; }
		}
		private bool _IsDamaged;
		public bool IsDamaged {
			get { return _IsDamaged; }
			set { _IsDamaged = value; }
		}
		/// <summary>
		/// This is the only reference-typed field: null means there is no status, and Serialize
		/// then leaves field 6 out entirely.
		/// </summary>
		private global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataConstructionStatusNetwork _BuildingState = null;
		public global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataConstructionStatusNetwork BuildingState {
			get { return _BuildingState; }
			set { _BuildingState = value; }
		}
		private int _TotalConstructionDuration;
		public int TotalConstructionDuration {
			get { return _TotalConstructionDuration; }
			set { _TotalConstructionDuration = value; }
		}
		private int _ConstructionCompletionInSec;
		public int ConstructionCompletionInSec {
			get { return _ConstructionCompletionInSec; }
			set { _ConstructionCompletionInSec = value; }
		}
		/// <summary>
		/// Decodes into this instance, so scalar fields absent from the buffer keep their values
		/// and an existing BuildingState is filled in place.
		/// </summary>
		public pb::IProtoBuf ToObject(byte[] buffer)
		{
			return DataIBuildingViewNetwork.Deserialize(buffer, this);
		}
		public static DataIBuildingViewNetwork Deserialize(Stream stream)
		{
			var instance = new DataIBuildingViewNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static DataIBuildingViewNetwork DeserializeLengthDelimited(Stream stream)
		{
			var instance = new DataIBuildingViewNetwork();
			DataIBuildingViewNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static DataIBuildingViewNetwork DeserializeLength(Stream stream, int length)
		{
			var instance = new DataIBuildingViewNetwork();
			DataIBuildingViewNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static DataIBuildingViewNetwork Deserialize(byte[] buffer)
		{
			var instance = new DataIBuildingViewNetwork();
			using(var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static DataIBuildingViewNetwork Deserialize(byte[] buffer, DataIBuildingViewNetwork instance)
		{
			using(var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// This unbounded reader stops only at end of stream. Keys 8, 16, 24 and 32 are fields 1 to
		/// 4 as varints, 40 is field 5 as a varint bool, 50 is field 6 length-delimited, and 56 and
		/// 64 are fields 7 and 8 as varints.
		/// </summary>
		public static DataIBuildingViewNetwork Deserialize(Stream stream, DataIBuildingViewNetwork instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				switch (keyByte)
				{
					case 8:
						// The cast back to int keeps the low 32 bits of the varint, which restores
						// negative values that Serialize wrote through a ulong cast.
						instance.Id = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.XmlId = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.X = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.Y = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 40:
						instance.IsDamaged = pb::ProtocolParser.ReadBool(stream);
						continue;
					case 50:
						// An existing status object is filled in place, so any of its fields
						// absent from the nested bytes keep their old values; otherwise a new one
						// is created. In both branches the nested reader reads its own length
						// prefix and stops at its end, so this loop resumes at the next key.
						if(instance.BuildingState == null)
							instance.BuildingState = global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataConstructionStatusNetwork.DeserializeLengthDelimited(stream);
						else
							global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataConstructionStatusNetwork.DeserializeLengthDelimited(stream, instance.BuildingState);
						continue;
					case 56:
						instance.TotalConstructionDuration = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 64:
						instance.ConstructionCompletionInSec = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
				}
				
				
				// A byte matching no case starts a key of unknown field or wire type. It is
				// decoded in full and its value skipped, and field number 0 is rejected because no
				// valid message uses it.
				pb::Key key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				pb::ProtocolParser.SkipKey(stream, key);
			}
			
			return instance;
		}
		
		public static DataIBuildingViewNetwork DeserializeLengthDelimited(Stream stream, DataIBuildingViewNetwork instance)
		{
			// The prefix counts bytes from just after itself, and adding Position gives the
			// absolute end, so the stream must report Position. Example: prefix 25 read with
			// Position then 10 gives a limit of 35.
			long limit = pb::ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				if (stream.Position >= limit)
				{
					// Stopping exactly at the limit ends the message. Overshooting means a value
					// crossed the declared size and is reported as an error.
					if (stream.Position == limit)
						break;
					else
						throw new pb::ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				// Missing bytes before the limit mean the prefix claimed more data than the stream
				// has.
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.Id = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.XmlId = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.X = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.Y = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 40:
						instance.IsDamaged = pb::ProtocolParser.ReadBool(stream);
						continue;
					case 50:
						if(instance.BuildingState == null)
							instance.BuildingState = global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataConstructionStatusNetwork.DeserializeLengthDelimited(stream);
						else
							global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataConstructionStatusNetwork.DeserializeLengthDelimited(stream, instance.BuildingState);
						continue;
					case 56:
						instance.TotalConstructionDuration = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 64:
						instance.ConstructionCompletionInSec = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
				}
				
				
				pb::Key key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				pb::ProtocolParser.SkipKey(stream, key);
			}
			
			return instance;
		}
		
		public static DataIBuildingViewNetwork DeserializeLength(Stream stream, int length, DataIBuildingViewNetwork instance)
		{
			// The caller supplies the length, so no prefix is read; Position 20 and length 30 give
			// a limit of 50.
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
						instance.Id = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.XmlId = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.X = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.Y = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 40:
						instance.IsDamaged = pb::ProtocolParser.ReadBool(stream);
						continue;
					case 50:
						if(instance.BuildingState == null)
							instance.BuildingState = global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataConstructionStatusNetwork.DeserializeLengthDelimited(stream);
						else
							global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataConstructionStatusNetwork.DeserializeLengthDelimited(stream, instance.BuildingState);
						continue;
					case 56:
						instance.TotalConstructionDuration = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 64:
						instance.ConstructionCompletionInSec = (int)pb::ProtocolParser.ReadUInt64(stream);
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
    		return DataIBuildingViewNetwork.SerializeToBytes(this);
		}
		
		public static void Serialize(Stream stream, DataIBuildingViewNetwork instance)
		{
			// The scratch stream comes from the shared ProtocolParser stack and is pushed back at
			// the end so later serializations can reuse it.
			var msInstance = pb::ProtocolParser.Stack.Pop();
			
			// Fields 1 to 5 are written unconditionally, so zero and false still appear on the
			// wire. Example: Id 7 becomes the bytes 08 07.
			stream.WriteByte(8);
			pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Id);
			
			stream.WriteByte(16);
			pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.XmlId);
			
			stream.WriteByte(24);
			pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.X);
			
			stream.WriteByte(32);
			pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Y);
			
			stream.WriteByte(40);
			pb::ProtocolParser.WriteBool(stream, instance.IsDamaged);
			if(instance.BuildingState != null)
			{
				stream.WriteByte(50);
				// Clearing the reused scratch stream keeps bytes left from an earlier use out of
				// this nested body.
				msInstance.SetLength(0);
				// The nested message is written to scratch first because its length prefix must
				// come before it on the wire.
				global::Gen.Com.Elroria.Warlands.Base.Data.Area.DataConstructionStatusNetwork.Serialize(msInstance, instance.BuildingState);
				uint bufInstanceSize = (uint)msInstance.Length;
				pb::ProtocolParser.WriteUInt32(stream, bufInstanceSize);
				// GetBuffer returns the whole backing array, which can be longer than the data, so
				// only bufInstanceSize bytes are copied. Example: a 6-byte status goes out as key
				// byte 50, length byte 6, then those 6 bytes.
				stream.Write(msInstance.GetBuffer(), 0, (int)bufInstanceSize);
			}
			
			// Fields 7 and 8 are also always written, so a reader gets a value for both even when
			// it is zero.
			stream.WriteByte(56);
			pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.TotalConstructionDuration);
			
			stream.WriteByte(64);
			pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ConstructionCompletionInSec);
			// Returns the scratch stream to the shared stack, pairing the Pop at the start.
			pb::ProtocolParser.Stack.Push(msInstance);
		}
		
		public static byte[] SerializeToBytes(DataIBuildingViewNetwork instance)
		{
			using(var stream = new MemoryStream())
			{
				DataIBuildingViewNetwork.Serialize(stream, instance);
				// ToArray copies only the written bytes, so the result is exactly the encoded
				// message with no length prefix.
				return stream.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(Stream stream, DataIBuildingViewNetwork instance)
		{
			// Encodes the body to an array first so its length is known and can be written as the
			// varint prefix ahead of the body.
			byte[] buffer = DataIBuildingViewNetwork.SerializeToBytes(instance);
			pb::ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		
		
	}
	
	#endregion
	
}

#endregion Designer generated code
