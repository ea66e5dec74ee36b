/*
 * Encodes and decodes, in protocol buffer wire format, a request made of a name string, a list of
 * string parameters and two integer ids for context. Field 1 is the name, field 2 repeats once per
 * parameter, and fields 3 and 4 are the ids as varints. Each read overload first makes sure Params
 * is a list and then decodes keys until the end of the stream, the end of a length prefix, or a
 * length the caller gives. Each write path goes through Serialize.
 */
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Request.Cheats
{
	[System.Serializable]
	public class RequestCheatNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		/// <summary>
		/// Default constructor for protobuf.
		/// </summary>
		public RequestCheatNetwork()
		{
		}
		/// <summary>
		/// CheatName
		/// </summary>
		public string CheatName { get; set; }

		/// <summary>
		/// Params
		/// </summary>
		public List<string> Params { get; set; }

		/// <summary>
		/// ContextAreaId
		/// </summary>
		public int ContextAreaId { get; set; }

		/// <summary>
		/// ContextHeroId
		/// </summary>
		public int ContextHeroId { get; set; }

		/// <summary>
		/// Get protobuf object from subclass of IProtoBuf.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			// Reads into this object, so parameters already in Params stay and the decoded ones
			// are added after them.
			return RequestCheatNetwork.Deserialize(buffer, this);
		}
		
		#region Static serialization methods
		
		/// <summary>
		/// Reads until the end of the stream, so the stream must hold only this message.
		/// </summary>
		public static RequestCheatNetwork Deserialize(Stream stream)
		{
			RequestCheatNetwork instance = new RequestCheatNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static RequestCheatNetwork DeserializeLengthDelimited(Stream stream)
		{
			RequestCheatNetwork instance = new RequestCheatNetwork();
			RequestCheatNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static RequestCheatNetwork DeserializeLength(Stream stream, int length)
		{
			RequestCheatNetwork instance = new RequestCheatNetwork();
			RequestCheatNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static RequestCheatNetwork Deserialize(byte[] buffer)
		{
			RequestCheatNetwork instance = new RequestCheatNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static RequestCheatNetwork Deserialize(byte[] buffer, RequestCheatNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static RequestCheatNetwork Deserialize(Stream stream, RequestCheatNetwork instance)
		{
			// Params is created before the loop so that case 18 can always call Add. An existing
			// list is kept, not cleared.
			if(instance.Params == null)
				instance.Params = new List<string>();
			while (true)
			{
				// In this overload a -1 is the normal end of the message.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;

				switch (keyByte)
				{
					// Key 10 is field 1 as a length-prefixed string. If the key appears more than
					// once, the last value wins.
					case 10:
						instance.CheatName = ProtocolParser.ReadString(stream);
						continue;
					// Key 18 is field 2 with wire type 2. Each occurrence adds one parameter, so
					// list order follows order on the wire.
					case 18:
						instance.Params.Add(ProtocolParser.ReadString(stream));
						continue;
					// Keys 24 and 32 are fields 3 and 4 as varints, cut from 64 bits to int.
					case 24:
						instance.ContextAreaId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.ContextHeroId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						// Unknown fields, and keys that take more than one byte, are decoded here
						// and skipped.
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						// Field number 0 is never valid and means the stream is out of step.
						if (field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			return instance;
		}
		
		public static RequestCheatNetwork DeserializeLengthDelimited(Stream stream, RequestCheatNetwork instance)
		{
			if(instance.Params == null)
				instance.Params = new List<string>();
			// The varint prefix plus the position after it gives the absolute end of the body. For
			// example, a prefix of 8 ending at position 1 gives 9.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				// Stopping exactly at the limit is the normal end. A field that ran past it makes
				// the read fail.
				if (stream.Position >= limit)
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				int keyByte = stream.ReadByte();
				// Running out of bytes before the limit is an error here.
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();

				switch (keyByte)
				{
					case 10:
						instance.CheatName = ProtocolParser.ReadString(stream);
						continue;
					case 18:
						instance.Params.Add(ProtocolParser.ReadString(stream));
						continue;
					case 24:
						instance.ContextAreaId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.ContextHeroId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			return instance;
		}

		public static RequestCheatNetwork DeserializeLength(Stream stream, int length, RequestCheatNetwork instance)
		{
			if(instance.Params == null)
				instance.Params = new List<string>();
			// Same loop as above, but the caller supplies the byte count.
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();

				switch (keyByte)
				{
					case 10:
						instance.CheatName = ProtocolParser.ReadString(stream);
						continue;
					case 18:
						instance.Params.Add(ProtocolParser.ReadString(stream));
						continue;
					case 24:
						instance.ContextAreaId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.ContextHeroId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			return instance;
		}

		public byte[] ToBytes()
		{
			return RequestCheatNetwork.SerializeToBytes(this);
		}
		
		public static void Serialize(Stream stream, RequestCheatNetwork instance)
		{
			var msField = ProtocolParser.Stack.Pop();
			
			// A null name is left out entirely, and a reader then keeps its current CheatName.
			if(instance.CheatName != null)
			{
				stream.WriteByte(10);
				// WriteBytes writes the UTF-8 byte count and then the bytes, which is the form
				// ReadString expects.
				ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.CheatName));
			}
				if(instance.Params != null)
			{
				// Each parameter gets its own key 18, and an empty list writes nothing. Elements
				// must not be null, because Encoding.UTF8.GetBytes throws on null.
				foreach(var item in instance.Params)
				{
					stream.WriteByte(18);
					ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(item));
				}
			}
			// Both ids are always written, even when they are 0. For a two-character ASCII name,
			// no parameters, area 1 and hero 2, the output is 10, 2, the two name bytes, 24, 1,
			// 32, 2.
			stream.WriteByte(24);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.ContextAreaId);
			stream.WriteByte(32);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.ContextHeroId);

			ProtocolParser.Stack.Push(msField);

		}
		
		public static byte[] SerializeToBytes(RequestCheatNetwork instance)
		{
			using(var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				// ToArray returns only the bytes written.
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(Stream stream, RequestCheatNetwork instance)
		{
			// Serializing to an array first gives the length needed for the prefix.
			byte[] data = RequestCheatNetwork.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
		#endregion
		
	}
	
}
