/*
 * Reads and writes a trader event purchase response in the protocol buffer wire format with two
 * fields: a nested status code (field 1) and repeated entity updates (field 2). Three deserialize
 * loops stop at end of stream, at a varint length prefix, or at a length the caller gives, and the
 * convenience overloads all route into them. Reading merges into the instance passed in rather
 * than resetting it. Serialize writes only the fields that are set, measuring each nested message
 * in a pooled scratch stream before writing its length and bytes.
 */
#pragma warning disable 1591, 0612, 0618, 3021
#region Designer generated code

using pb = global::SilentOrbit.ProtocolBuffers;
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Event {
	
	[global::System.Serializable]
	public class ResponseTraderEventBuyPackNetwork : pb::IProtoBuf {
		
		public ResponseTraderEventBuyPackNetwork() {}
		
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode {
			get;
			set;
		}
		
		/// <summary>
		/// Every deserialize path allocates this list, so a parsed object has an empty list rather
		/// than null when no updates arrive. An object built directly keeps null until the list is
		/// assigned.
		/// </summary>
		public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates {
			get;
			set;
		}
		
		/// <summary>Normal buffer implementation</summary>
		public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			// Fills this object in place, appending to any entity updates it already holds.
			return Deserialize(buffer, this);
		}
		
		public static ResponseTraderEventBuyPackNetwork Deserialize(global::System.IO.Stream stream) {
			ResponseTraderEventBuyPackNetwork instance = new ResponseTraderEventBuyPackNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static ResponseTraderEventBuyPackNetwork DeserializeLengthDelimited(global::System.IO.Stream stream) {
			ResponseTraderEventBuyPackNetwork instance = new ResponseTraderEventBuyPackNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static ResponseTraderEventBuyPackNetwork DeserializeLength(global::System.IO.Stream stream, int length) {
			ResponseTraderEventBuyPackNetwork instance = new ResponseTraderEventBuyPackNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static ResponseTraderEventBuyPackNetwork Deserialize(byte[] buffer) {
			ResponseTraderEventBuyPackNetwork instance = new ResponseTraderEventBuyPackNetwork();
			// Wraps the caller's array and reads it to its end.
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static ResponseTraderEventBuyPackNetwork Deserialize(byte[] buffer, ResponseTraderEventBuyPackNetwork instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static ResponseTraderEventBuyPackNetwork Deserialize(global::System.IO.Stream stream, ResponseTraderEventBuyPackNetwork instance) {
			// Created before the loop so the field-2 case can call Add without a null check.
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while (true)
			{
				// A return of -1 marks end of input and is the only normal way out of this loop.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				// One-byte keys handled inline: 10 is field 1 and 18 is field 2, both wire type 2.
				// A field-3 varint with key 24, such as the hero id in
				// ResponseSupportBattleDefenderNetwork, is not listed here and falls through to be
				// skipped.
				switch (keyByte)
				{
					// A repeated field 1 merges into the existing status code rather than
					// replacing it.
					case 10:
						//member
						if (instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					//Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork
					case 18:
						//member
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					//Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork
				}
				
				// Finishes decoding a key whose first byte was already read, covering larger field
				// numbers and unexpected wire types.
				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					default:
						// An unrecognised field is skipped by its wire type, and parsing continues
						// with the next key.
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						break;
				}
			}
			return instance;
		}
		
		
		public static ResponseTraderEventBuyPackNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, ResponseTraderEventBuyPackNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			// The limit is relative to the position just after the length prefix, so the prefix
			// bytes do not count toward the length.
			limit += stream.Position;
			while (true)
			{
				// Only an exact match ends the message; overshooting the limit throws.
				if (stream.Position >= limit)
				if (stream.Position == limit)
					break;
				else
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				int keyByte = stream.ReadByte();
				// Hitting end of stream before the declared length is reached is treated as
				// truncated input.
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 10:
						//member
						if (instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					//Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork
					case 18:
						//member
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					//Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork
				}
				
				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					default:
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						break;
				}
			}
			return instance;
		}
		
		
		public static ResponseTraderEventBuyPackNetwork DeserializeLength(global::System.IO.Stream stream, int length, ResponseTraderEventBuyPackNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// A length of 0 makes the limit equal the current position, so the loop exits at once
			// and only the list allocation has happened.
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				if (stream.Position == limit)
					break;
				else
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 10:
						//member
						if (instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					//Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork
					case 18:
						//member
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					//Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork
				}
				
				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					default:
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						break;
				}
			}
			return instance;
		}
		
		public byte[] ToBytes() {
			return SerializeToBytes(this);
		}
		
		public static void Serialize(global::System.IO.Stream stream, ResponseTraderEventBuyPackNetwork instance)
		{
			// Pooled scratch stream, pushed back below once both fields are written.
			var ms = pb::ProtocolParser.Stack.Pop();
			if (instance.StatusCode != null)
			{
				stream.WriteByte(10);
				// Reset so the measured length covers only the status code.
				ms.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(ms, instance.StatusCode);
				uint msLen = (uint)ms.Length;
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLen);
				// Only the first msLen bytes of the backing array belong to the nested message.
				stream.Write(ms.GetBuffer(), 0, (int)msLen);
			}
			if (instance.EntityUpdates != null)
			{
				// Each element gets its own key-18 record, so an empty list writes nothing, the
				// same as a null one.
				foreach(var item1 in instance.EntityUpdates)
				{
					stream.WriteByte(18);
					ms.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(ms, item1);
					uint msLen = (uint)ms.Length;
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLen);
					stream.Write(ms.GetBuffer(), 0, (int)msLen);
				}
			}
			
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
		}
		
		public static byte[] SerializeToBytes(ResponseTraderEventBuyPackNetwork instance)
		{
			using(var ms = new System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				// ToArray returns only the written bytes.
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(global::System.IO.Stream stream, ResponseTraderEventBuyPackNetwork instance)
		{
			// The body is built first because its size must precede it as a varint prefix.
			byte[] buffer = SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}

}

#endregion
#pragma warning restore 1591, 0612, 3021
