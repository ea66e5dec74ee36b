/*
 * Carries two area ids, a repeated list of DataIntegerTupleNetwork items and a Premium flag as
 * protocol buffer fields 1 to 4, and converts them to and from bytes. The three reading loops
 * share one field switch and differ only in where they stop: end of stream, a varint length
 * prefix, or a caller-given length. Each list item is a nested length-delimited message parsed by
 * DataIntegerTupleNetwork. Serialize borrows a scratch MemoryStream from ProtocolParser.Stack to
 * measure each nested item before writing it, and returns it to the pool at the end.
 */
#pragma warning disable 1591

#region Designer generated code

using pb = global::SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Request
{
	[global::System.Serializable]
	public class RequestStartTradingNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public RequestStartTradingNetwork() {}
		
		private int _TargetAreaId;
		public int TargetAreaId
		{
			get { return _TargetAreaId; }
			set { _TargetAreaId = value; }
		}
		
		private int _StartAreaId;
		public int StartAreaId
		{
			get { return _StartAreaId; }
			set { _StartAreaId = value; }
		}
		
		/// <summary>
		/// Filled by deserialization in wire order. Each item read is appended, so deserializing
		/// into an instance that already has items adds to them rather than replacing them.
		/// </summary>
		private List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork> _SendedResources;
		public List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork> SendedResources
		{
			get { return _SendedResources; }
			set { _SendedResources = value; }
		}
		
		private bool _Premium;
		public bool Premium
		{
			get { return _Premium; }
			set { _Premium = value; }
		}
		/// <summary>
		/// Deserializes into this object: scalar fields are overwritten only when present, and list
		/// items are appended to any already held.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) { return RequestStartTradingNetwork.Deserialize(buffer, this); }
		
		public static RequestStartTradingNetwork Deserialize(global::System.IO.Stream stream)        { RequestStartTradingNetwork instance = new RequestStartTradingNetwork(); RequestStartTradingNetwork.Deserialize(stream, instance); return instance; }
		
		public static RequestStartTradingNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			RequestStartTradingNetwork instance = new RequestStartTradingNetwork(); RequestStartTradingNetwork.DeserializeLengthDelimited(stream, instance); return instance;
		}
		
		public static RequestStartTradingNetwork DeserializeLength(global::System.IO.Stream stream, int length)
		{
			RequestStartTradingNetwork instance = new RequestStartTradingNetwork(); RequestStartTradingNetwork.DeserializeLength(stream, length, instance); return instance;
		}
		
		public static RequestStartTradingNetwork Deserialize(byte[] buffer) { RequestStartTradingNetwork instance = new RequestStartTradingNetwork(); using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer)) RequestStartTradingNetwork.Deserialize(ms, instance); return instance; }
		public static RequestStartTradingNetwork Deserialize(byte[] buffer, RequestStartTradingNetwork instance) { using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer)) RequestStartTradingNetwork.Deserialize(ms, instance); return instance; }
		public static RequestStartTradingNetwork Deserialize(global::System.IO.Stream stream, RequestStartTradingNetwork instance)
		{
			// The list is created before reading so field 3 can append to it. With no items on the
			// wire it stays empty rather than null.
			if(instance.SendedResources == null)
				instance.SendedResources = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork>();
			while(true)
			{
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					break;
				switch (keyByte)
				{
					// Keys are (field << 3) | wire type. Keys 8, 16 and 32 are fields 1, 2 and 4
					// as varints, and 26 is field 3 as a length-delimited item.
					case 8:
						instance.TargetAreaId = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.StartAreaId = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 26:
						// Each occurrence of key 26 holds one list item with its own length
						// prefix, which bounds how much the nested parser reads.
						instance.SendedResources.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 32:
						instance.Premium = pb::ProtocolParser.ReadBool(stream);
						continue;
					default:
						// Field 0 never appears in valid data; any other unknown field is skipped.
						pb::Key key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
						switch (key.Field)
						{
							case 0: throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream"); 
						} 
						pb::ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			return instance;
		}
		public static RequestStartTradingNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, RequestStartTradingNetwork instance)
		{
			if(instance.SendedResources == null)
				instance.SendedResources = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork>();
			// The limit is the position after the length prefix plus the prefixed length, which
			// needs a stream that reports Position.
			long limit = pb::ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while(true)
			{
				// Reading must end exactly on the limit; a field that overruns it throws.
				if (stream.Position >= limit)
					if (stream.Position == limit)
						break;
					else
						throw new pb::ProtocolBufferException("Read past max limit");
				// Hitting end of data before the limit means the stream is shorter than the prefix
				// claimed.
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.TargetAreaId = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.StartAreaId = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 26:
						instance.SendedResources.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 32:
						instance.Premium = pb::ProtocolParser.ReadBool(stream);
						continue;
					default:
						pb::Key key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
						switch (key.Field)
						{
							case 0: throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream"); 
						} 
						pb::ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			return instance;
		}
		
		public static RequestStartTradingNetwork DeserializeLength(global::System.IO.Stream stream, int length, RequestStartTradingNetwork instance)
		{
			if(instance.SendedResources == null)
				instance.SendedResources = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork>();
			// The caller supplies the byte count in place of a prefix; otherwise this loop matches
			// the length-delimited one.
			long limit = stream.Position + length;
			while(true)
			{
				if (stream.Position >= limit)
					if (stream.Position == limit)
						break;
					else
						throw new pb::ProtocolBufferException("Read past max limit");
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.TargetAreaId = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.StartAreaId = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 26:
						instance.SendedResources.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 32:
						instance.Premium = pb::ProtocolParser.ReadBool(stream);
						continue;
					default:
						pb::Key key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
						switch (key.Field)
						{
							case 0: throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream"); 
						} 
						pb::ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			return instance;
		}
		
		
		public byte[] ToBytes() { return SerializeToBytes(this); }
		public static void Serialize(global::System.IO.Stream stream, RequestStartTradingNetwork instance)
		{
			global::System.IO.MemoryStream stack = pb::ProtocolParser.Stack.Pop();
			
			// Both area ids are always written, even when zero. A negative int widened to ulong is
			// sign-extended and takes ten varint bytes.
			stream.WriteByte(8);
			pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.TargetAreaId);
			stream.WriteByte(16);
			pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.StartAreaId);
			// A null list writes nothing for field 3, and neither does an empty one. On reading,
			// both come back as an empty list.
			if(instance.SendedResources != null)
			{
				foreach(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork element in instance.SendedResources)
				{
					stream.WriteByte(26);
					// The scratch stream is cleared before each item so its length is just that
					// item's bytes, which gives the prefix value.
					stack.SetLength(0);
					global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.Serialize(stack, element);
					uint length = (uint)stack.Length;
					pb::ProtocolParser.WriteUInt32(stream, length);
					// GetBuffer returns the whole backing array, which may be longer than the
					// data, so only length bytes are copied.
					stream.Write(stack.GetBuffer(), 0, (int)length);
				}
			}
			// Premium is always written, false included, as key 32 and a varint bool.
			stream.WriteByte(32);
			pb::ProtocolParser.WriteBool(stream, instance.Premium);
			// The borrowed scratch stream goes back to the pool only after the last nested item
			// has been copied out of it.
			pb::ProtocolParser.Stack.Push(stack);
		}
		
		/// <summary>
		/// ToArray copies just the written bytes out of the fresh stream.
		/// </summary>
		public static byte[] SerializeToBytes(RequestStartTradingNetwork instance)
		{
			using(global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream())
			{
				RequestStartTradingNetwork.Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(global::System.IO.Stream stream, RequestStartTradingNetwork instance)
		{
			// Serializing to an array first gives the length needed for the varint prefix.
			byte[] buffer = RequestStartTradingNetwork.SerializeToBytes(instance);
			pb::ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		
	}
	
}

#endregion
