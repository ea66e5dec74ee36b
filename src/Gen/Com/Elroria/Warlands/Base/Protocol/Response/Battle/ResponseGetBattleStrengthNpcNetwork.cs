/*
 * Holds a response message with a status code, a list of entity updates, two integers and an
 * entity type, and converts it to and from the protocol buffer wire format. There are three read
 * entry points, and they differ only in where the message ends: at end of stream, after a varint
 * length prefix, or after a byte count the caller gives. Each one switches on the key byte and
 * fills an instance, merging into whatever it already holds. Writing goes through Serialize, which
 * borrows a scratch MemoryStream from ProtocolParser.Stack to measure each nested message before
 * writing its length prefix, and returns it at the end. ToBytes and ToObject wrap these calls for
 * the IProtoBuf interface.
 */
using System;
using System.Collections.Generic;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle
{
	[Serializable]
	public class ResponseGetBattleStrengthNpcNetwork : IProtoBuf
	{
		public ResponseGetBattleStrengthNpcNetwork()
		{
		}

	// DEFAULT FIELDS
		public DataStatusCodeNetwork StatusCode
		{
			get;
			set;
		}

        /// <summary>
        /// Repeated field 2. Every read path creates the list when it is null and appends each
        /// decoded element, so reading into an existing instance adds to the entries already there.
        /// </summary>
        public List<DataEntityUpdateNetwork> EntityUpdates
		{
			get;
			set;
		}

        /// <summary>
        /// Field 3, a varint. Serialize always writes it, so a value of 0 is also sent.
        /// </summary>
        public int BattleStrengthDefense
		{
			get;
			set;
		}

        public int NpcId
		{
			get;
			set;
		}

        /// <summary>
        /// Field 5, a nested message. Serialize leaves it out when it is null.
        /// </summary>
        public DataEntityTypeNetwork EntityType
		{
			get;
			set;
		}

		/// <summary>
		/// Decodes into this same object rather than a new one, so nested messages already set are
		/// merged and EntityUpdates grows. Returns this.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}

		public static ResponseGetBattleStrengthNpcNetwork Deserialize(System.IO.Stream stream)
		{
			var instance = new ResponseGetBattleStrengthNpcNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		/// <summary>
		/// Expects a varint byte length in front of the message body.
		/// </summary>
		public static ResponseGetBattleStrengthNpcNetwork DeserializeLengthDelimited(System.IO.Stream stream)
		{
			var instance = new ResponseGetBattleStrengthNpcNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static ResponseGetBattleStrengthNpcNetwork DeserializeLength(System.IO.Stream stream, int length)
		{
			var instance = new ResponseGetBattleStrengthNpcNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static ResponseGetBattleStrengthNpcNetwork Deserialize(byte[] buffer)
		{
			var instance = new ResponseGetBattleStrengthNpcNetwork();
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static ResponseGetBattleStrengthNpcNetwork Deserialize(byte[] buffer, ResponseGetBattleStrengthNpcNetwork instance)
		{
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		/// <summary>
		/// Reads keys until ReadByte returns -1, so the stream must end where the message ends. An
		/// empty stream yields an instance with only an empty EntityUpdates list.
		/// </summary>
		public static ResponseGetBattleStrengthNpcNetwork Deserialize(System.IO.Stream stream, ResponseGetBattleStrengthNpcNetwork instance)
        {
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
					// Each case matches a whole key byte, (field << 3) | wire type. 10, 18 and 42
					// are fields 1, 2 and 5 as length-delimited values, and 24 and 32 are fields 3
					// and 4 as varints. Any other byte falls through to the generic key reader
					// below.
					switch (keyByte)
                    {
                        case 10:
							// A second field 1 in the data merges into the status code already
							// held instead of replacing it.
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
							// The varint is read as 64 bits and cut to int. A negative value comes
							// back unchanged: -1 is written as the sign-extended
							// 0xFFFFFFFFFFFFFFFF, and the cast returns -1.
							instance.BattleStrengthDefense = (int)ProtocolParser.ReadUInt64(stream);
							continue;
                        case 32:
							instance.NpcId = (int)ProtocolParser.ReadUInt64(stream);
							continue;
						case 42:
							if(instance.EntityType == null)
							{
								instance.EntityType = DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
							}
							else
							{
								DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.EntityType);
							}
							continue;
					}
					
					
					// Unmatched keys, including multi-byte keys for larger field numbers, are
					// decoded here and their values skipped, so data with extra fields still
					// parses. Field number 0 cannot appear in valid data and is treated as a
					// corrupt stream.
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

		public static ResponseGetBattleStrengthNpcNetwork DeserializeLengthDelimited(System.IO.Stream stream, ResponseGetBattleStrengthNpcNetwork instance)
		{
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
			// The limit is an absolute position: the prefix value plus the position just after the
			// prefix. For example, a prefix of 7 that ends at position 3 gives a limit of 10.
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
							instance.NpcId = (int)ProtocolParser.ReadUInt64(stream);
							continue;
						case 42:
							if(instance.EntityType == null)
							{
								instance.EntityType = DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
							}
							else
							{
								DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.EntityType);
							}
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
				
			// A field whose value ran past the declared end leaves Position beyond the limit, and
			// this is reported instead of returning a half-read message.
			if (stream.Position != limit)
				throw new ProtocolBufferException("Read past max limit");

			return instance;
		}
		public static ResponseGetBattleStrengthNpcNetwork DeserializeLength(System.IO.Stream stream, int length, ResponseGetBattleStrengthNpcNetwork instance)
		{
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
			// Same loop as DeserializeLengthDelimited, but the caller supplies the length, so no
			// prefix is read.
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
							instance.NpcId = (int)ProtocolParser.ReadUInt64(stream);
							continue;
						case 42:
							if(instance.EntityType == null)
							{
								instance.EntityType = DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
							}
							else
							{
								DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.EntityType);
							}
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
	
		public static void Serialize(System.IO.Stream stream, ResponseGetBattleStrengthNpcNetwork instance)
		{
			// A nested message's length must be written before its bytes, so each nested value is
			// first serialized into this borrowed scratch stream.
			var msField = ProtocolParser.Stack.Pop();
			if (instance.StatusCode != null)
			{
				stream.WriteByte(10);
				// Resetting the length empties the scratch stream, so msField.Length afterwards is
				// exactly this message's size.
				msField.SetLength(0);
				DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				// GetBuffer returns the whole backing array, which can be longer than the data, so
				// only length bytes are copied.
				var data = msField.GetBuffer();
				var length = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, length);
				stream.Write(data, 0, (int)length);
			}
            if (instance.EntityUpdates != null)
            {
                foreach (var entityUpdates in instance.EntityUpdates)
                {
                    // Each list element gets its own key and length prefix. An empty list writes
                    // nothing.
                    stream.WriteByte(18);
                    msField.SetLength(0);
					DataEntityUpdateNetwork.Serialize(msField, entityUpdates);
					var data = msField.GetBuffer();
					var length = (uint)msField.Length;
					ProtocolParser.WriteUInt32(stream, length);
					stream.Write(data, 0, (int)length);
                }
            }
			// Fields 3 and 4 are written unconditionally. The (ulong) cast sign-extends a negative
			// int, so it takes a 10-byte varint.
			stream.WriteByte(24);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.BattleStrengthDefense);
			stream.WriteByte(32);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.NpcId);
			if (instance.EntityType != null)
			{
				stream.WriteByte(42);
				msField.SetLength(0);
				DataEntityTypeNetwork.Serialize(msField, instance.EntityType);
				var data = msField.GetBuffer();
				var length = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, length);
				stream.Write(data, 0, (int)length);
			}
			// Hands the scratch stream back to ProtocolParser.Stack for later calls.
			ProtocolParser.Stack.Push(msField);
		}

		/// <summary>
		/// Produces only the message body, with no length prefix in front.
		/// </summary>
		public static byte[] SerializeToBytes(ResponseGetBattleStrengthNpcNetwork instance)
		{
			using (var ms = new System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
	
		/// <summary>
		/// Writes the byte count as a varint before the body, which is the form
		/// DeserializeLengthDelimited reads back.
		/// </summary>
		public static void SerializeLengthDelimited(System.IO.Stream stream, ResponseGetBattleStrengthNpcNetwork instance)
		{
			var buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}


	}
	
}
