/*
 * Holds a single integer and converts it to and from the protocol buffer wire format as field 1
 * with varint encoding. All three readers share one loop: key byte 8 sets QuestId, and every other
 * key is decoded and its value skipped. They differ only in the stop condition: end of stream, a
 * varint length prefix, or a length the caller gives. Serialize always writes the field, so a
 * QuestId of 0 still produces two bytes.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;
using Gen.Com.Elroria.Warlands.Base.Data;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Quest
{
    [global::System.Serializable]
    public class RequestFinishClientControlledQuestNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public RequestFinishClientControlledQuestNetwork()
		{
		}
		
		/// <summary>
		/// Field 1 on the wire. Its key byte is 8: (1 &lt;&lt; 3) with wire type 0.
		/// </summary>
		public int QuestId { get; set; }
		
		/// <summary>
		/// Decodes into this object and returns it. If the buffer has no field 1, QuestId keeps its
		/// current value.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize (buffer, this);
		}
			
			
		public static Gen.Com.Elroria.Warlands.Protocol.Request.Quest.RequestFinishClientControlledQuestNetwork Deserialize(global::System.IO.Stream stream)
		{
			RequestFinishClientControlledQuestNetwork instance = new RequestFinishClientControlledQuestNetwork ();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Protocol.Request.Quest.RequestFinishClientControlledQuestNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			RequestFinishClientControlledQuestNetwork instance = new RequestFinishClientControlledQuestNetwork ();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Protocol.Request.Quest.RequestFinishClientControlledQuestNetwork DeserializeLength(global::System.IO.Stream stream, int length)
		{
			RequestFinishClientControlledQuestNetwork instance = new RequestFinishClientControlledQuestNetwork ();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Protocol.Request.Quest.RequestFinishClientControlledQuestNetwork Deserialize(byte[] buffer)
		{
			Gen.Com.Elroria.Warlands.Protocol.Request.Quest.RequestFinishClientControlledQuestNetwork instance = new RequestFinishClientControlledQuestNetwork ();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static Gen.Com.Elroria.Warlands.Protocol.Request.Quest.RequestFinishClientControlledQuestNetwork Deserialize(byte[] buffer, Gen.Com.Elroria.Warlands.Protocol.Request.Quest.RequestFinishClientControlledQuestNetwork instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Reads until ReadByte returns -1. If field 1 appears several times, the last value wins,
		/// since each occurrence reassigns QuestId.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Protocol.Request.Quest.RequestFinishClientControlledQuestNetwork Deserialize(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Protocol.Request.Quest.RequestFinishClientControlledQuestNetwork instance)
		{
			while (true)
			{
				int b = stream.ReadByte();
				if (b == -1)
					break;
				switch (b)
				{
					case 8:
					{
						// The 64-bit varint is cast to int. A negative id sent as ten
						// sign-extended bytes comes back as the same negative number.
						instance.QuestId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					}
				}
				
				// Handles every byte other than 8, including multi-byte keys. ReadKey finishes
				// decoding the key, SkipKey drops its value, and field number 0 is rejected as
				// invalid input.
				var key = ProtocolParser.ReadKey((byte)b, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}

			return instance;
		}
		

		public static Gen.Com.Elroria.Warlands.Protocol.Request.Quest.RequestFinishClientControlledQuestNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Protocol.Request.Quest.RequestFinishClientControlledQuestNetwork instance)
		{
			// A prefix of 2 read with Position at 5 gives a limit of 7, which is exactly enough
			// for the key 08 and a one-byte value.
			long length = ProtocolParser.ReadUInt32(stream);
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					// Only an exact match ends the loop. Overshooting means a value crossed the
					// declared boundary.
					if (stream.Position == limit)
						break;
					else
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				//Read the next field header
				int b = stream.ReadByte();
				if (b == -1) //Stream EndOfFile, inside embedded message is not allowed
					throw new global::System.IO.EndOfStreamException();
				
				switch (b)
				{
					case 8:
					{
						instance.QuestId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					}
				}
				
				var key = ProtocolParser.ReadKey((byte)b, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}

			return instance;	
		}
		
		public static Gen.Com.Elroria.Warlands.Protocol.Request.Quest.RequestFinishClientControlledQuestNetwork DeserializeLength(global::System.IO.Stream stream, int length, Gen.Com.Elroria.Warlands.Protocol.Request.Quest.RequestFinishClientControlledQuestNetwork instance)
		{
			// The same bounded loop, with the caller giving the length directly instead of it
			// being read from the stream.
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				//Read the next field header
				int b = stream.ReadByte();
				if (b == -1) //Stream EndOfFile, inside embedded message is not allowed
					throw new global::System.IO.EndOfStreamException();
				
				switch (b)
				{
					case 8:
					{
						instance.QuestId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					}
				}
				
				var key = ProtocolParser.ReadKey((byte)b, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}

			return instance;	
		}
		
		
		
		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}
			
		/// <summary>
		/// QuestId 7 is written as 08 07. A value of 300 would need three bytes: 08 AC 02.
		/// </summary>
		public static void Serialize(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Protocol.Request.Quest.RequestFinishClientControlledQuestNetwork instance)
		{
			// A pooled MemoryStream is popped and pushed back unchanged, which keeps the shared
			// stack balanced.
			var msTemp = ProtocolParser.Stack.Pop();

			//QuestId
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.QuestId);

			

			ProtocolParser.Stack.Push(msTemp);
		}
		
		
		
		/// <summary>
		/// Returns only the written bytes, copied out of the MemoryStream.
		/// </summary>
		public static byte[] SerializeToBytes(Gen.Com.Elroria.Warlands.Protocol.Request.Quest.RequestFinishClientControlledQuestNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// QuestId 7 gives a 2-byte body, so the output is 02 08 07, which
		/// DeserializeLengthDelimited reads back.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, Gen.Com.Elroria.Warlands.Protocol.Request.Quest.RequestFinishClientControlledQuestNetwork instance)
		{
			var data = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
    }
	
}
