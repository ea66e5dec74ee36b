/*
 * Converts a protocol buffer message between bytes and an object with three optional parts: a
 * status code, a list of entity updates and an active prime day view. Each part is itself a
 * length-delimited nested message. The static Deserialize overloads route byte arrays through a
 * MemoryStream into one of three loops, which stop at end of stream, at a varint length prefix or
 * at a length the caller gives. Serialize emits the fields in the order 1, 2, 3 and skips nulls.
 * It borrows a scratch MemoryStream from ProtocolParser.Stack to size each nested message, and
 * ToBytes, SerializeToBytes and SerializeLengthDelimited all go through it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Prime
{
	[global::System.Serializable]
	public class ResponsePrimeDayInfoNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		/// <summary>
		/// Field 1; it stays null when the bytes carry no field 1.
		/// </summary>
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }

		/// <summary>
		/// Field 2; every deserializer replaces a null list with an empty one before parsing, and
		/// appends to an existing list without clearing it.
		/// </summary>
		public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }

		/// <summary>
		/// Field 3, a nested message; null means absent.
		/// </summary>
		public Gen.Com.Elroria.Warlands.Protocol.Data.Prime.DataIActivePrimeDayViewNetwork ActivePrimeDay { get; set; }

		/// <summary>
		/// Fills this object in place, so reusing an instance adds the new data to what it already
		/// holds.
		/// </summary>
		public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}

		#region Helpers

		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Prime.ResponsePrimeDayInfoNetwork Deserialize(System.IO.Stream stream)
		{
			var instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Prime.ResponsePrimeDayInfoNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Prime.ResponsePrimeDayInfoNetwork DeserializeLengthDelimited(System.IO.Stream stream)
		{
			var instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Prime.ResponsePrimeDayInfoNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Prime.ResponsePrimeDayInfoNetwork DeserializeLength(System.IO.Stream stream, int length)
		{
			var instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Prime.ResponsePrimeDayInfoNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		/// <summary>
		/// Wraps the array in a MemoryStream and reads to its end; an empty array gives an object
		/// with StatusCode null, an empty list and ActivePrimeDay null.
		/// </summary>
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Prime.ResponsePrimeDayInfoNetwork Deserialize(byte[] buffer)
		{
			var instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Prime.ResponsePrimeDayInfoNetwork();
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Prime.ResponsePrimeDayInfoNetwork Deserialize(byte[] buffer, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Prime.ResponsePrimeDayInfoNetwork instance)
		{
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Parses key by key until ReadByte reports end of stream, so any bytes after the message
		/// in the stream would be read as more fields.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Prime.ResponsePrimeDayInfoNetwork Deserialize(Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Prime.ResponsePrimeDayInfoNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while(true)
			{
				var key = stream.ReadByte();
				if(key == -1)
					break;
				// Each case is a whole one-byte key of the form (field << 3) | 2: 10, 18 and 26
				// are fields 1, 2 and 3, all length-delimited.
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
					case 26:
						{
							// A repeated field 3 is passed to the existing ActivePrimeDay instead
							// of replacing it.
							if(instance.ActivePrimeDay == null)
								instance.ActivePrimeDay = Gen.Com.Elroria.Warlands.Protocol.Data.Prime.DataIActivePrimeDayViewNetwork.DeserializeLengthDelimited(stream);
							else
								Gen.Com.Elroria.Warlands.Protocol.Data.Prime.DataIActivePrimeDayViewNetwork.DeserializeLengthDelimited(stream, instance.ActivePrimeDay);
							continue;
						}
					default:
						{
							// Keys beyond these three, or longer than one byte, are decoded from
							// this first byte and skipped according to their wire type, so unknown
							// fields do not stop parsing; only field number 0 is rejected.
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

		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Prime.ResponsePrimeDayInfoNetwork DeserializeLengthDelimited(System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Prime.ResponsePrimeDayInfoNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The length prefix is a varint, and limit marks where this message ends in the
			// stream, which must report Position.
			long length = (long)ProtocolParser.ReadUInt32(stream);
			long limit = stream.Position + length;
			while(true)
			{
				// Reaching limit exactly is the normal end; being past it means a nested field ran
				// over the declared length, and the data is rejected.
				if(stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				var key = stream.ReadByte();
				// A stream that ends before limit holds truncated data, so the method throws
				// rather than returning a partial object.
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
					case 26:
						{
							if(instance.ActivePrimeDay == null)
								instance.ActivePrimeDay = Gen.Com.Elroria.Warlands.Protocol.Data.Prime.DataIActivePrimeDayViewNetwork.DeserializeLengthDelimited(stream);
							else
								Gen.Com.Elroria.Warlands.Protocol.Data.Prime.DataIActivePrimeDayViewNetwork.DeserializeLengthDelimited(stream, instance.ActivePrimeDay);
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
		/// Like DeserializeLengthDelimited, but the caller gives the byte count. Example: Position
		/// 20 and length 8 make limit 28, and parsing must end exactly there.
		/// </summary>
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Prime.ResponsePrimeDayInfoNetwork DeserializeLength(System.IO.Stream stream, int length, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Prime.ResponsePrimeDayInfoNetwork instance)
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
					case 26:
						{
							if(instance.ActivePrimeDay == null)
								instance.ActivePrimeDay = Gen.Com.Elroria.Warlands.Protocol.Data.Prime.DataIActivePrimeDayViewNetwork.DeserializeLengthDelimited(stream);
							else
								Gen.Com.Elroria.Warlands.Protocol.Data.Prime.DataIActivePrimeDayViewNetwork.DeserializeLengthDelimited(stream, instance.ActivePrimeDay);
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

		public static void Serialize(System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Prime.ResponsePrimeDayInfoNetwork instance)
		{
			// The scratch stream is shared by all three fields in turn; SetLength(0) before each
			// use drops the previous field's bytes.
			var msStack = ProtocolParser.Stack.Pop();
			if(instance.StatusCode != null)
			{
				stream.WriteByte(10);
				msStack.SetLength(0);
				global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msStack, instance.StatusCode);
				// The nested length is known only after serializing into the scratch stream, which
				// is why the body is not written straight to stream.
				uint length = (uint)msStack.Length;
				ProtocolParser.WriteUInt32(stream, length);
				// Copies only length bytes, since GetBuffer can return an array with unused
				// capacity past the data.
				stream.Write(msStack.GetBuffer(), 0, (int)length);
			}
			if(instance.EntityUpdates != null)
			{
				// Each list item becomes its own field-2 entry, with key 18 and its own length; an
				// empty list writes nothing.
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
			// A null ActivePrimeDay is omitted entirely, as is a null StatusCode, so an object
			// whose parts are all null or empty serializes to zero bytes.
			if(instance.ActivePrimeDay != null)
			{
				stream.WriteByte(26);
				msStack.SetLength(0);
				global::Gen.Com.Elroria.Warlands.Protocol.Data.Prime.DataIActivePrimeDayViewNetwork.Serialize(msStack, instance.ActivePrimeDay);
				uint length = (uint)msStack.Length;
				ProtocolParser.WriteUInt32(stream, length);
				stream.Write(msStack.GetBuffer(), 0, (int)length);
			}
			// Hands the scratch stream back to the pool so that later Serialize calls can reuse
			// it.
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msStack);
		}

		public static byte[] SerializeToBytes(global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Prime.ResponsePrimeDayInfoNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Prime.ResponsePrimeDayInfoNetwork instance)
		{
			// Builds the whole body first so its size can go in the varint prefix; a 12-byte body
			// is written as 12 followed by the 12 bytes.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint) buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		#endregion

	}

}
