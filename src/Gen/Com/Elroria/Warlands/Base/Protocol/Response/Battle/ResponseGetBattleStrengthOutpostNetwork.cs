/*
 * Holds a response message with a status code, a list of entity updates and two integers, and
 * encodes and decodes it in the protocol buffer wire format. Decoding enters through one of three
 * methods with the same key loop; they differ in whether the message runs to end of stream, to a
 * varint length prefix, or to a length the caller passes. Each method merges into the given
 * instance. Serialize writes the fields in field-number order and sizes each nested message in a
 * scratch MemoryStream taken from ProtocolParser.Stack, returning it afterwards. ToBytes and
 * ToObject adapt these methods to IProtoBuf.
 */
using System;
using System.Collections.Generic;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle
{
	[Serializable]
	public class ResponseGetBattleStrengthOutpostNetwork : IProtoBuf
	{
		public ResponseGetBattleStrengthOutpostNetwork()
		{
		}

	// DEFAULT FIELDS
		public DataStatusCodeNetwork StatusCode
		{
			get;
			set;
		}

        /// <summary>
        /// Repeated field 2. Decoding creates the list if it is null and then only appends, so data
        /// decoded into a reused instance adds to the existing entries.
        /// </summary>
        public List<DataEntityUpdateNetwork> EntityUpdates
		{
			get;
			set;
		}

        /// <summary>
        /// Field 3, a varint. Always serialized, even when it is 0.
        /// </summary>
        public int BattleStrengthDefense
		{
			get;
			set;
		}

        public int OutpostId
		{
			get;
			set;
		}

		/// <summary>
		/// Fills this instance in place and returns it, so earlier values are merged with the
		/// decoded ones rather than cleared.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}

		public static ResponseGetBattleStrengthOutpostNetwork Deserialize(System.IO.Stream stream)
		{
			var instance = new ResponseGetBattleStrengthOutpostNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		/// <summary>
		/// Reads a varint length first, then exactly that many bytes of message.
		/// </summary>
		public static ResponseGetBattleStrengthOutpostNetwork DeserializeLengthDelimited(System.IO.Stream stream)
		{
			var instance = new ResponseGetBattleStrengthOutpostNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static ResponseGetBattleStrengthOutpostNetwork DeserializeLength(System.IO.Stream stream, int length)
		{
			var instance = new ResponseGetBattleStrengthOutpostNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static ResponseGetBattleStrengthOutpostNetwork Deserialize(byte[] buffer)
		{
			var instance = new ResponseGetBattleStrengthOutpostNetwork();
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static ResponseGetBattleStrengthOutpostNetwork Deserialize(byte[] buffer, ResponseGetBattleStrengthOutpostNetwork instance)
		{
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		/// <summary>
		/// Loops until the stream is exhausted, so any bytes after the message would be read as
		/// more fields. With no input the result has just an empty EntityUpdates list.
		/// </summary>
		public static ResponseGetBattleStrengthOutpostNetwork Deserialize(System.IO.Stream stream, ResponseGetBattleStrengthOutpostNetwork instance)
        {
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
					// Keys are matched as single bytes: 10 is field 1 and 18 is field 2, both
					// length-delimited, while 24 and 32 are fields 3 and 4 as varints. A key byte
					// of 42 (field 5, length-delimited) has no case here, so such a field is
					// skipped by the generic reader below.
					switch (keyByte)
                    {
                        case 10:
							// When a status code already exists, the decoded one is merged into
							// it.
							if(instance.StatusCode == null)
							{
								instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
							}
							else
							{
								DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
							}
							continue;
                        case 18:
								instance.EntityUpdates.Add(DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                            continue;
                        case 24:
							// Reads 64 bits and truncates to int. Negative ints, sent as
							// sign-extended 10-byte varints, survive the round trip; for example,
							// -2 is sent as 0xFFFFFFFFFFFFFFFE and the cast yields -2.
							instance.BattleStrengthDefense = (int)ProtocolParser.ReadUInt64(stream);
							continue;
                        case 32:
							instance.OutpostId = (int)ProtocolParser.ReadUInt64(stream);
							continue;
					}
					
					
					// Keys that no case matches are fully decoded here, and their values are
					// skipped according to wire type. A field number of 0 means the stream is not
					// valid protobuf data.
					var key = ProtocolParser.ReadKey((byte)keyByte, stream);
					switch(key.Field)
					{
					case 0:
						throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					default:
						ProtocolParser.SkipKey(stream, key);
						break;
					}
				}
				
			return instance;
		}

		public static ResponseGetBattleStrengthOutpostNetwork DeserializeLengthDelimited(System.IO.Stream stream, ResponseGetBattleStrengthOutpostNetwork instance)
		{
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
			// The length prefix is turned into an end position. For example, a prefix of 12 read
			// up to position 2 means decoding stops at 14.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
                    {
                        case 10:
							if(instance.StatusCode == null)
							{
								instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
							}
							else
							{
								DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
							}
							continue;
                        case 18:
								instance.EntityUpdates.Add(DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                            continue;
                        case 24:
							instance.BattleStrengthDefense = (int)ProtocolParser.ReadUInt64(stream);
							continue;
                        case 32:
							instance.OutpostId = (int)ProtocolParser.ReadUInt64(stream);
							continue;
					}
					
					
					var key = ProtocolParser.ReadKey((byte)keyByte, stream);
					switch(key.Field)
					{
					case 0:
						throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					default:
						ProtocolParser.SkipKey(stream, key);
						break;
					}
				}
				
			// If the last field overran the declared end, Position is past the limit, and an
			// exception is thrown instead of returning the result.
			if (stream.Position != limit)
				throw new ProtocolBufferException("Read past max limit");

			return instance;
		}
		public static ResponseGetBattleStrengthOutpostNetwork DeserializeLength(System.IO.Stream stream, int length, ResponseGetBattleStrengthOutpostNetwork instance)
		{
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
			// The caller gives the byte count directly, so no prefix is consumed, but the same end
			// check applies.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
                    {
                        case 10:
							if(instance.StatusCode == null)
							{
								instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
							}
							else
							{
								DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
							}
							continue;
                        case 18:
								instance.EntityUpdates.Add(DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                            continue;
                        case 24:
							instance.BattleStrengthDefense = (int)ProtocolParser.ReadUInt64(stream);
							continue;
                        case 32:
							instance.OutpostId = (int)ProtocolParser.ReadUInt64(stream);
							continue;
					}
					
					
					var key = ProtocolParser.ReadKey((byte)keyByte, stream);
					switch(key.Field)
					{
					case 0:
						throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					default:
						ProtocolParser.SkipKey(stream, key);
						break;
					}
				}
				
			if (stream.Position != limit)
				throw new ProtocolBufferException("Read past max limit");

			return instance;
		}

		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}
	
		public static void Serialize(System.IO.Stream stream, ResponseGetBattleStrengthOutpostNetwork instance)
		{
			// The scratch stream lets each nested message be measured before its length prefix is
			// written.
			var msField = ProtocolParser.Stack.Pop();
			if (instance.StatusCode != null)
			{
				stream.WriteByte(10);
				// Emptying the scratch stream before each use makes its Length equal to the size
				// of the message just written.
				msField.SetLength(0);
				DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				// The backing array from GetBuffer can be longer than the data, so only the first
				// length bytes are written.
				var data = msField.GetBuffer();
				var length = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, length);
				stream.Write(data, 0, (int)length);
			}
            if (instance.EntityUpdates != null)
            {
                foreach (var entityUpdates in instance.EntityUpdates)
                {
                    // One key, length and body per list element. An empty list adds no bytes.
                    stream.WriteByte(18);
                    msField.SetLength(0);
					DataEntityUpdateNetwork.Serialize(msField, entityUpdates);
					var data = msField.GetBuffer();
					var length = (uint)msField.Length;
					ProtocolParser.WriteUInt32(stream, length);
					stream.Write(data, 0, (int)length);
                }
            }
			// Both ints are always written. Casting to ulong sign-extends negatives, so they take
			// ten bytes.
			stream.WriteByte(24);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.BattleStrengthDefense);
			stream.WriteByte(32);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.OutpostId);
			// Puts the scratch stream back on ProtocolParser.Stack.
			ProtocolParser.Stack.Push(msField);
		}

		/// <summary>
		/// Returns the body without a length prefix.
		/// </summary>
		public static byte[] SerializeToBytes(ResponseGetBattleStrengthOutpostNetwork instance)
		{
			using (var ms = new System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
	
		/// <summary>
		/// Prepends the body's size as a varint, the form DeserializeLengthDelimited expects.
		/// </summary>
		public static void SerializeLengthDelimited(System.IO.Stream stream, ResponseGetBattleStrengthOutpostNetwork instance)
		{
			var buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}


	}
	
}
