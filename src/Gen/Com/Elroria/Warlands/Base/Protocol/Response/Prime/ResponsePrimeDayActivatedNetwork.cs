/*
 * Reads and writes a protocol buffer message that holds an optional status code, a list of entity
 * updates and an integer id. Each deserialize overload either creates an instance or takes one.
 * Where it is given a byte array, it wraps the array in a MemoryStream. Every overload ends in one
 * of three parsing loops, which differ only in how they find where the message stops: at end of
 * stream, at a varint length prefix, or at a length the caller gives. Serialize writes the fields
 * in field-number order. It uses a pooled scratch MemoryStream from ProtocolParser.Stack to
 * measure each nested message before writing its length prefix, and SerializeToBytes and
 * SerializeLengthDelimited build on it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Prime
{
	[global::System.Serializable]
	public class ResponsePrimeDayActivatedNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		/// <summary>
		/// Field 1, a nested message; null means absent, and Serialize then writes nothing for it.
		/// </summary>
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }

		/// <summary>
		/// Field 2, repeated; the deserializers set it to an empty list when it is null, so after
		/// any parse it is non-null.
		/// </summary>
		public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }

		public int PrimeDayXmlId { get; set; }

		/// <summary>
		/// Parses buffer into this same object rather than a new one, so the list keeps the items
		/// already in it and gets the parsed ones appended.
		/// </summary>
		public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}

		#region Helpers

		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Prime.ResponsePrimeDayActivatedNetwork Deserialize(System.IO.Stream stream)
		{
			var instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Prime.ResponsePrimeDayActivatedNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Prime.ResponsePrimeDayActivatedNetwork DeserializeLengthDelimited(System.IO.Stream stream)
		{
			var instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Prime.ResponsePrimeDayActivatedNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Prime.ResponsePrimeDayActivatedNetwork DeserializeLength(System.IO.Stream stream, int length)
		{
			var instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Prime.ResponsePrimeDayActivatedNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Prime.ResponsePrimeDayActivatedNetwork Deserialize(byte[] buffer)
		{
			var instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Prime.ResponsePrimeDayActivatedNetwork();
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Prime.ResponsePrimeDayActivatedNetwork Deserialize(byte[] buffer, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Prime.ResponsePrimeDayActivatedNetwork instance)
		{
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Reads fields until ReadByte returns -1, so the stream must hold exactly one message with
		/// no length prefix and nothing after it. An empty stream gives an instance with StatusCode
		/// null, an empty EntityUpdates list and PrimeDayXmlId unchanged.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Prime.ResponsePrimeDayActivatedNetwork Deserialize(Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Prime.ResponsePrimeDayActivatedNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while(true)
			{
				var key = stream.ReadByte();
				if(key == -1)
					break;
				// Key bytes follow protobuf's (field << 3) | wire type: 10 is field 1
				// length-delimited, 18 is field 2 length-delimited and 24 is field 3 varint.
				// Matching the raw byte handles keys that fit in one byte.
				switch(key)
				{
					case 10:
						{
							// A second field-1 entry is passed to the existing StatusCode instead
							// of replacing it.
							if(instance.StatusCode == null)
								instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
							else
								Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
							continue;
						}
					case 18:
						{
							instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
							continue;
						}
					case 24:
						{
							// Read as a 64-bit varint and truncated to int, matching the cast in
							// Serialize: -1 is written as the ten-byte varint of
							// 0xFFFFFFFFFFFFFFFF and reads back as -1.
							instance.PrimeDayXmlId = (int)ProtocolParser.ReadUInt64(stream);
							continue;
						}
					default:
						{
							// Any other key, including a multi-byte key, is decoded starting from
							// the byte already read. Field 0 cannot occur in valid data, and other
							// unknown fields are skipped according to their wire type.
							Key keyObj = ProtocolParser.ReadKey((byte)key, stream);
							switch(keyObj.Field)
							{
								case 0:
									{
										throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
									}
							}
							ProtocolParser.SkipKey(stream, keyObj);
							// This break leaves only the inner switch, so the loop carries on with
							// the next key.
							break;
						}
				}
			}
			return instance;
		}

		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Prime.ResponsePrimeDayActivatedNetwork DeserializeLengthDelimited(System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Prime.ResponsePrimeDayActivatedNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The message is preceded by its byte count as a varint, and the stream must support
			// Position. Example: a length of 5 read when Position is 10 gives limit 15.
			long length = (long)ProtocolParser.ReadUInt32(stream);
			long limit = stream.Position + length;
			while(true)
			{
				// Stopping exactly at limit ends the message; if a nested read overran it, the
				// length and the contents disagree, so it throws.
				if(stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				var key = stream.ReadByte();
				// Running out of data before the limit is an error here, unlike in the unbounded
				// loop.
				if(key == -1)
					throw new System.IO.EndOfStreamException();
				switch(key)
				{
					case 10:
						{
							if(instance.StatusCode == null)
								instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
							else
								Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
							continue;
						}
					case 18:
						{
							instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
							continue;
						}
					case 24:
						{
							instance.PrimeDayXmlId = (int)ProtocolParser.ReadUInt64(stream);
							continue;
						}
					default:
						{
							Key keyObj = ProtocolParser.ReadKey((byte)key, stream);
							switch(keyObj.Field)
							{
								case 0:
									{
										throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
									}
							}
							ProtocolParser.SkipKey(stream, keyObj);
							break;
						}
				}
			}
			return instance;
		}

		/// <summary>
		/// Same loop as DeserializeLengthDelimited, but the caller supplies the length, so no
		/// prefix is read.
		/// </summary>
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Prime.ResponsePrimeDayActivatedNetwork DeserializeLength(System.IO.Stream stream, int length, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Prime.ResponsePrimeDayActivatedNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			long limit = stream.Position + length;
			while(true)
			{
				if(stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				var key = stream.ReadByte();
				if(key == -1)
					throw new System.IO.EndOfStreamException();
				switch(key)
				{
					case 10:
						{
							if(instance.StatusCode == null)
								instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
							else
								Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
							continue;
						}
					case 18:
						{
							instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
							continue;
						}
					case 24:
						{
							instance.PrimeDayXmlId = (int)ProtocolParser.ReadUInt64(stream);
							continue;
						}
					default:
						{
							Key keyObj = ProtocolParser.ReadKey((byte)key, stream);
							switch(keyObj.Field)
							{
								case 0:
									{
										throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
									}
							}
							ProtocolParser.SkipKey(stream, keyObj);
							break;
						}
				}
			}
			return instance;
		}

		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}

		public static void Serialize(System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Prime.ResponsePrimeDayActivatedNetwork instance)
		{
			// One scratch stream is reused for every nested message: it is cleared and filled,
			// then its length is written before its bytes, because protobuf needs the length ahead
			// of the body.
			var msStack = ProtocolParser.Stack.Pop();
			if(instance.StatusCode != null)
			{
				stream.WriteByte(10);
				msStack.SetLength(0);
				global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msStack, instance.StatusCode);
				uint length = (uint)msStack.Length;
				ProtocolParser.WriteUInt32(stream, length);
				// GetBuffer returns the whole underlying array, which can be longer than the data,
				// so only length bytes are copied.
				stream.Write(msStack.GetBuffer(), 0, (int)length);
			}
			if(instance.EntityUpdates != null)
			{
				foreach(var element in instance.EntityUpdates)
				{
					stream.WriteByte(18);
					msStack.SetLength(0);
					global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msStack, element);
					uint length = (uint)msStack.Length;
					ProtocolParser.WriteUInt32(stream, length);
					stream.Write(msStack.GetBuffer(), 0, (int)length);
				}
			}
			// Field 3 is written even when PrimeDayXmlId is 0, so a default instance still
			// serializes to the two bytes 24, 0.
			stream.WriteByte(24);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.PrimeDayXmlId);
			// Returns the scratch stream to the pool for the next Serialize call.
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msStack);
		}

		public static byte[] SerializeToBytes(global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Prime.ResponsePrimeDayActivatedNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Prime.ResponsePrimeDayActivatedNetwork instance)
		{
			// Serializes the whole message first, because the length prefix must be known before
			// the body is written.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint) buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		#endregion

	}

}
