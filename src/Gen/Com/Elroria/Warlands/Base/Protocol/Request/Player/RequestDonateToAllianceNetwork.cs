/*
 * Converts an alliance donation request between objects and protocol-buffer bytes: one int area id
 * plus a list of nested integer-tuple messages. Decoding runs one of three stream loops: to end of
 * stream, to a varint length prefix, or to a caller-given length. Each loop first makes sure
 * DonatedResources is a list, then appends one decoded tuple per field-2 entry. Encoding writes
 * the area id, then each tuple as key, length and body, using a MemoryStream borrowed from
 * ProtocolParser.Stack as scratch space and returned afterwards. Nested tuples are handled by
 * DataIntegerTupleNetwork's own methods.
 */
#pragma warning disable 1591

#region Designer generated code

using pb = global::SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player
{
	/// <summary>
	/// Donation to the own alliance: the area the resources come from as field 1 and the repeated
	/// resource tuples (item id, amount) as field 2.
	/// </summary>
	[global::System.Serializable]
	public class RequestDonateToAllianceNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public RequestDonateToAllianceNetwork() {}
		
		private int _StartAreaId;
		public int StartAreaId
		{
			get { return _StartAreaId; }
			set { _StartAreaId = value; }
		}
		
		private List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork> _DonatedResources;
		public List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork> DonatedResources
		{
			get { return _DonatedResources; }
			set { _DonatedResources = value; }
		}

		/// <summary>
		/// Decodes into this object. Tuples from the buffer are added after any already in
		/// DonatedResources, and StartAreaId keeps its value if field 1 is absent.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) { return RequestDonateToAllianceNetwork.Deserialize(buffer, this); }
		
		public static RequestDonateToAllianceNetwork Deserialize(global::System.IO.Stream stream)        { RequestDonateToAllianceNetwork instance = new RequestDonateToAllianceNetwork(); RequestDonateToAllianceNetwork.Deserialize(stream, instance); return instance; }
		
		public static RequestDonateToAllianceNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			RequestDonateToAllianceNetwork instance = new RequestDonateToAllianceNetwork(); RequestDonateToAllianceNetwork.DeserializeLengthDelimited(stream, instance); return instance;
		}
		
		public static RequestDonateToAllianceNetwork DeserializeLength(global::System.IO.Stream stream, int length)
		{
			RequestDonateToAllianceNetwork instance = new RequestDonateToAllianceNetwork(); RequestDonateToAllianceNetwork.DeserializeLength(stream, length, instance); return instance;
		}
		
		public static RequestDonateToAllianceNetwork Deserialize(byte[] buffer) { RequestDonateToAllianceNetwork instance = new RequestDonateToAllianceNetwork(); using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer)) RequestDonateToAllianceNetwork.Deserialize(ms, instance); return instance; }
		public static RequestDonateToAllianceNetwork Deserialize(byte[] buffer, RequestDonateToAllianceNetwork instance) { using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer)) RequestDonateToAllianceNetwork.Deserialize(ms, instance); return instance; }
		public static RequestDonateToAllianceNetwork Deserialize(global::System.IO.Stream stream, RequestDonateToAllianceNetwork instance)
		{
			// An existing list is kept, not cleared, so decoding into a reused instance appends to
			// it. A new list is created only when it is null, so DonatedResources is non-null
			// after decoding.
			if(instance.DonatedResources == null)
				instance.DonatedResources = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork>();
			while(true)
			{
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					break;
				switch (keyByte)
				{
					// Tag 8 is field 1 varint (1 << 3 | 0).
					case 8:
						// The value is read as a 64-bit varint and truncated to int. If field 1
						// repeats, the last value is kept.
						instance.StartAreaId = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					// Tag 18 is field 2 with wire type 2, length-delimited; each occurrence adds
					// one tuple, so the list order follows the stream order.
					case 18:
						// The nested call reads the tuple's own length prefix and stops at its
						// end, so the outer loop resumes at the next key.
						instance.DonatedResources.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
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
		public static RequestDonateToAllianceNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, RequestDonateToAllianceNetwork instance)
		{
			if(instance.DonatedResources == null)
				instance.DonatedResources = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork>();
			// limit marks the absolute end of this message. For example, prefix 9 read from
			// position 0 leaves Position at 1 and gives limit 10.
			long limit = pb::ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while(true)
			{
				// Stopping exactly on limit ends the message. Passing it means a field, possibly a
				// nested tuple, extended past the declared length.
				if (stream.Position >= limit)
					if (stream.Position == limit)
						break;
					else
						throw new pb::ProtocolBufferException("Read past max limit");
				int keyByte = stream.ReadByte();
				// Running out of data before limit is truncation, and it is reported as an
				// exception instead of yielding a partial donation.
				if(keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.StartAreaId = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						instance.DonatedResources.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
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
		
		public static RequestDonateToAllianceNetwork DeserializeLength(global::System.IO.Stream stream, int length, RequestDonateToAllianceNetwork instance)
		{
			if(instance.DonatedResources == null)
				instance.DonatedResources = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork>();
			// The caller-supplied length replaces the prefix; otherwise this loop matches the
			// length-delimited one.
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
						instance.StartAreaId = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						instance.DonatedResources.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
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
		/// <summary>
		/// Fields are always written in order 1, 2, and the area id is written even when zero.
		/// </summary>
		public static void Serialize(global::System.IO.Stream stream, RequestDonateToAllianceNetwork instance)
		{
			global::System.IO.MemoryStream stack = pb::ProtocolParser.Stack.Pop();
			
			stream.WriteByte(8);
			pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.StartAreaId);
			// A null list writes no field 2 entries, which reads back as an empty list rather than
			// null.
			if(instance.DonatedResources != null)
			{
				// Each element becomes one field-2 entry, so list order is preserved on the wire.
				// An empty list writes nothing after the area id.
				foreach(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork element in instance.DonatedResources)
				{
					stream.WriteByte(18);
					// The borrowed buffer is reset for every element because it still holds the
					// previous tuple's bytes.
					stack.SetLength(0);
					global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.Serialize(stack, element);
					// The tuple's size is known only after it is encoded into the scratch stream,
					// which is why it is not written straight to stream.
					uint length = (uint)stack.Length;
					pb::ProtocolParser.WriteUInt32(stream, length);
					// GetBuffer exposes the whole backing array, which can be longer than the
					// data, so only the first length bytes are copied. For example, StartAreaId 7
					// with one tuple encoding to 4 bytes gives 08 07 12 04 followed by those 4
					// bytes.
					stream.Write(stack.GetBuffer(), 0, (int)length);
				}
			}
			// Returns the scratch stream to the shared stack so that later Serialize calls can pop
			// it again.
			pb::ProtocolParser.Stack.Push(stack);
		}
		
		public static byte[] SerializeToBytes(RequestDonateToAllianceNetwork instance)
		{
			using(global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream())
			{
				RequestDonateToAllianceNetwork.Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(global::System.IO.Stream stream, RequestDonateToAllianceNetwork instance)
		{
			// The whole message is built in memory first so that its total length, including the
			// tuple prefixes, can be written as the leading varint.
			byte[] buffer = RequestDonateToAllianceNetwork.SerializeToBytes(instance);
			pb::ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		
	}
	
}

#endregion
