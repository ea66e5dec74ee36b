/*
 * Encodes and decodes a message holding an integer LevelXmlId as field 1 (varint) and an optional
 * nested Type message as field 2 (length-delimited). To write Type, Serialize first encodes it
 * into a pooled scratch stream so its length is known, then writes the tag, the length and the
 * bytes. To read it, the code calls the nested type's DeserializeLengthDelimited, which consumes
 * that length prefix and stops at it. When Type is null the field is left out entirely, and
 * decoding such bytes leaves Type null. A repeated Type field is merged into the object already
 * present instead of replacing it.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using SilentOrbit.ProtocolBuffers;


namespace Gen.Com.Elroria.Warlands.Protocol.Request.Military.Upgrade
{   
    /// <summary>
    /// Auto generated code from .proto file. Changed to automatically implement Interface IProtoBuf.
    /// </summary>

[Serializable]
    public class RequestSkipMilitaryUpgradeNetwork: SilentOrbit.ProtocolBuffers.IProtoBuf
    {

		public RequestSkipMilitaryUpgradeNetwork() {}
		public int LevelXmlId { get; set; }
        public Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork Type { get; set; }

        /// <summary>
        /// Decodes into this instance, so an already-set Type is merged with incoming data rather
        /// than replaced.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) { return Deserialize (buffer, this); }
	
		public static RequestSkipMilitaryUpgradeNetwork Deserialize(Stream stream)	{
			var instance = new RequestSkipMilitaryUpgradeNetwork();
			Deserialize(stream, instance);
			return instance;
		}


		public static RequestSkipMilitaryUpgradeNetwork DeserializeLengthDelimited(Stream stream)
		{
			var instance = new RequestSkipMilitaryUpgradeNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static RequestSkipMilitaryUpgradeNetwork DeserializeLength(Stream stream, int length)
		{
			var instance = new RequestSkipMilitaryUpgradeNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static RequestSkipMilitaryUpgradeNetwork Deserialize(byte[] buffer)
		{
			var instance = new RequestSkipMilitaryUpgradeNetwork();
			using(var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static RequestSkipMilitaryUpgradeNetwork Deserialize(byte[] buffer, RequestSkipMilitaryUpgradeNetwork instance)
		{
			using(var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static RequestSkipMilitaryUpgradeNetwork Deserialize(Stream stream, RequestSkipMilitaryUpgradeNetwork instance)
		{
			while (true)
			{
				int b = stream.ReadByte();
				if (b == -1)
					break;
				switch (b)
				{
				
					case 8:
						// Keeping only the low 32 bits of the decoded varint lets negative values
						// written by Serialize round-trip.
						instance.LevelXmlId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					// Tag 18 is (2 << 3) | 2, meaning field 2 with the length-delimited wire type,
					// so the nested reader starts by reading a length prefix.
					case 18:
						// A new nested object is created only when none exists yet; otherwise the
						// incoming bytes are decoded into the existing one, so fields it already
						// held but the stream omits survive.
						if(instance.Type == null)
							instance.Type = Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
						continue;
				}

				var key = ProtocolParser.ReadKey((byte)b, stream);
				var field = key.Field;
				if (field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static RequestSkipMilitaryUpgradeNetwork DeserializeLengthDelimited(Stream stream, RequestSkipMilitaryUpgradeNetwork instance)
		{
			// The length prefix plus the current Position gives the absolute offset where this
			// message ends, so the stream must support Position.
			long length = ProtocolParser.ReadUInt32(stream);
			length += stream.Position;
			while (stream.Position < length)
			{
				int b = stream.ReadByte();
				if (b == -1)
					throw new global::System.IO.EndOfStreamException();
				switch (b)
				{
				
					case 8:
						instance.LevelXmlId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						if(instance.Type == null)
							instance.Type = Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
						continue;
				}

				var key = ProtocolParser.ReadKey((byte)b, stream);
				var field = key.Field;
				if (field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			// Throws when the nested Type body or another field ran past the declared end.
			if (stream.Position != length)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}

		public static RequestSkipMilitaryUpgradeNetwork DeserializeLength(Stream stream, int length, RequestSkipMilitaryUpgradeNetwork instance)
		{
			// The caller-provided length bounds the loop exactly as the read prefix does in the
			// length-delimited overload.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int b = stream.ReadByte();
				if (b == -1)
					throw new global::System.IO.EndOfStreamException();
				switch (b)
				{
				
					case 8:
						instance.LevelXmlId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						if(instance.Type == null)
							instance.Type = Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
						continue;
				}

				var key = ProtocolParser.ReadKey((byte)b, stream);
				var field = key.Field;
				if (field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			if (stream.Position != limit)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}


		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}
		
        public static void Serialize(Stream stream, RequestSkipMilitaryUpgradeNetwork instance)
		{
            // The scratch stream is borrowed from ProtocolParser's pool and pushed back at the end
            // of the method so that later calls can reuse it.
            var ms = ProtocolParser.Stack.Pop();
			
			// LevelXmlId is always written, even when it is zero.
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.LevelXmlId);
			if (instance.Type != null)
			{
				stream.WriteByte(18);
				// Truncating to zero discards bytes left from earlier use and also pulls Position
				// back to 0, so afterwards ms.Length equals exactly the nested encoding's size.
				ms.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.Serialize(ms, instance.Type);
				uint msLength = (uint)ms.Length;
				ProtocolParser.WriteUInt32(stream, msLength);
				// GetBuffer exposes the whole underlying array, which may be longer than the data
				// written, so only msLength bytes are copied; a 3-byte Type yields 12 03 followed
				// by those 3 bytes.
				stream.Write(ms.GetBuffer(), 0, (int)msLength);
			}

			ProtocolParser.Stack.Push(ms);
		}
		
		public static byte[] SerializeToBytes(RequestSkipMilitaryUpgradeNetwork instance)
		{
			using(var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, RequestSkipMilitaryUpgradeNetwork instance)
		{
			// The body is serialized in full first because the prefix must state its exact byte
			// count.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
    }
}
