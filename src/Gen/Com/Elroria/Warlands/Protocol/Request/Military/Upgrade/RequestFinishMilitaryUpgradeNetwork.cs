/*
 * Carries an integer level id and an optional nested message, and converts them to and from the
 * protocol buffer wire format. The readers match key byte 8 for the integer (field 1, varint) and
 * key byte 18 for the nested message (field 2, length-delimited). They hand the nested bytes to
 * DataMilitaryProductionTypeNetwork's own length-delimited reader and skip any other field.
 * Serialize encodes the nested message into a MemoryStream borrowed from ProtocolParser.Stack so
 * its length can be written before its bytes, then puts that stream back on the stack.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;
using Gen.Com.Elroria.Warlands.Base.Data;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Military.Upgrade
{
    [global::System.Serializable]
    public class RequestFinishMilitaryUpgradeNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public RequestFinishMilitaryUpgradeNetwork()
		{
		}
		
		public int LevelXmlId { get; set; }
		/// <summary>
		/// Optional. When null, field 2 is left out of the output. Decoding input that has no field
		/// 2 leaves whatever value this property already held.
		/// </summary>
		public Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork Type { get; set; }
		
		/// <summary>
		/// Decodes into this object. LevelXmlId is overwritten when present, and an existing Type
		/// object is filled in place rather than replaced.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize (buffer, this);
		}
			
			
		public static Gen.Com.Elroria.Warlands.Protocol.Request.Military.Upgrade.RequestFinishMilitaryUpgradeNetwork Deserialize(global::System.IO.Stream stream)
		{
			RequestFinishMilitaryUpgradeNetwork instance = new RequestFinishMilitaryUpgradeNetwork ();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Protocol.Request.Military.Upgrade.RequestFinishMilitaryUpgradeNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			RequestFinishMilitaryUpgradeNetwork instance = new RequestFinishMilitaryUpgradeNetwork ();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Protocol.Request.Military.Upgrade.RequestFinishMilitaryUpgradeNetwork DeserializeLength(global::System.IO.Stream stream, int length)
		{
			RequestFinishMilitaryUpgradeNetwork instance = new RequestFinishMilitaryUpgradeNetwork ();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Protocol.Request.Military.Upgrade.RequestFinishMilitaryUpgradeNetwork Deserialize(byte[] buffer)
		{
			Gen.Com.Elroria.Warlands.Protocol.Request.Military.Upgrade.RequestFinishMilitaryUpgradeNetwork instance = new RequestFinishMilitaryUpgradeNetwork ();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static Gen.Com.Elroria.Warlands.Protocol.Request.Military.Upgrade.RequestFinishMilitaryUpgradeNetwork Deserialize(byte[] buffer, Gen.Com.Elroria.Warlands.Protocol.Request.Military.Upgrade.RequestFinishMilitaryUpgradeNetwork instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Reads until end of stream, so the whole remaining input is one message. A key with field
		/// number 0 cannot occur in valid input and aborts parsing.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Protocol.Request.Military.Upgrade.RequestFinishMilitaryUpgradeNetwork Deserialize(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Protocol.Request.Military.Upgrade.RequestFinishMilitaryUpgradeNetwork instance)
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
						// The varint is read as 64 bits and truncated to int, which matches the
						// sign-extended form Serialize writes for negative values.
						instance.LevelXmlId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					}
					// 18 is (2 << 3) | 2, which is field 2 with the length-delimited wire type.
					// The nested reader handles the length prefix that follows this key.
					case 18:
					{
						// A new nested object is created only when none exists. If Type was
						// already set, or field 2 appears again, the existing object is passed in
						// to be filled in place.
						if(instance.Type == null)
							instance.Type = Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
						continue;
					}
				}
				
				// Any other byte starts an unknown key. It is decoded from that byte and its value
				// skipped, so the message's known fields are still read.
				var key = ProtocolParser.ReadKey((byte)b, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}

			return instance;
		}
		

		public static Gen.Com.Elroria.Warlands.Protocol.Request.Military.Upgrade.RequestFinishMilitaryUpgradeNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Protocol.Request.Military.Upgrade.RequestFinishMilitaryUpgradeNetwork instance)
		{
			// With the prefix read and Position at 40, a length of 9 sets the limit at 49. A
			// nested value that ends beyond 49 makes the next check throw.
			long length = ProtocolParser.ReadUInt32(stream);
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
						instance.LevelXmlId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					}
					case 18:
					{
						if(instance.Type == null)
							instance.Type = Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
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
		
		public static Gen.Com.Elroria.Warlands.Protocol.Request.Military.Upgrade.RequestFinishMilitaryUpgradeNetwork DeserializeLength(global::System.IO.Stream stream, int length, Gen.Com.Elroria.Warlands.Protocol.Request.Military.Upgrade.RequestFinishMilitaryUpgradeNetwork instance)
		{
			// The same bounded loop as above, with the length given by the caller instead of read
			// from the stream.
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
						instance.LevelXmlId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					}
					case 18:
					{
						if(instance.Type == null)
							instance.Type = Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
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
		/// LevelXmlId is always written, even at 0. Type is written only when it is not null.
		/// </summary>
		public static void Serialize(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Protocol.Request.Military.Upgrade.RequestFinishMilitaryUpgradeNetwork instance)
		{
			// The borrowed stream is scratch space for the nested message. It is pushed back at
			// the end so later calls can reuse it.
			var msTemp = ProtocolParser.Stack.Pop();

			//LevelXmlId
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.LevelXmlId);
			
			//Type
			if (instance.Type != null)
			{
				stream.WriteByte(18);
				// Clears whatever an earlier use left in the pooled stream, so only this nested
				// message is measured and copied.
				msTemp.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.Serialize(msTemp, instance.Type);
				// GetBuffer returns the stream's internal array, which can be longer than the
				// data, so only Length bytes are written. For example, a 3-byte nested body held
				// in a 256-byte array gives length 3, and the output is 18, then 03, then those
				// three bytes.
				var data = msTemp.GetBuffer();
				uint length = (uint)msTemp.Length;
			
				ProtocolParser.WriteUInt32(stream, length);
				// The bytes are copied to the output before the stream goes back on the stack,
				// because after the push another serializer may clear and overwrite that same
				// buffer.
				stream.Write(data, 0, (int)length);
			}

			

			ProtocolParser.Stack.Push(msTemp);
		}
		
		
		
		/// <summary>
		/// ToArray copies just the written bytes into a new array.
		/// </summary>
		public static byte[] SerializeToBytes(Gen.Com.Elroria.Warlands.Protocol.Request.Military.Upgrade.RequestFinishMilitaryUpgradeNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// Writes the length prefix and then the body, the layout DeserializeLengthDelimited
		/// expects.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, Gen.Com.Elroria.Warlands.Protocol.Request.Military.Upgrade.RequestFinishMilitaryUpgradeNetwork instance)
		{
			var data = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
    }
	
}
