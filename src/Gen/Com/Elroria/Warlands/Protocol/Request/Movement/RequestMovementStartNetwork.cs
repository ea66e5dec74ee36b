/*
 * Carries a hero id, a list of direction values and an optional nested DataBattleContextNetwork as
 * a protocol-buffers message, using the SilentOrbit parser. The id is field 1 and each direction
 * is its own field-2 varint entry, while the context is field 3 and length-delimited. Each reader
 * first makes sure Directions exists, then runs one key-dispatch loop that appends directions and
 * either creates or merges the context. The readers differ only in how they find the end of the
 * message. Serialize borrows a scratch stream from the parser's shared stack to measure the nested
 * context before writing it, then pushes the stream back.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::SilentOrbit.ProtocolBuffers;
using global::System;
using global::System.Collections.Generic;
using Gen.Com.Elroria.Warlands.Protocol.Request.Movement;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Movement
{
	[global::System.Serializable]
	public class RequestMovementStartNetwork : pb::IProtoBuf
	{

		
		[global::System.Diagnostics.DebuggerNonUserCode]
		public RequestMovementStartNetwork() {}
		
		[global::System.Diagnostics.DebuggerNonUserCode]
		public int HeroId { get; set; }
		
		/// <summary>
		/// Stays null on a new instance until a reader or the caller assigns it. Serialize writes
		/// nothing for a null list, the same as for an empty one.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		public List<int> Directions { get; set; }
		
		/// <summary>
		/// Null means the context is absent. It is then left out by Serialize and stays null after
		/// reading unless key 26 arrives.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		public Gen.Com.Elroria.Warlands.Base.Service.Context.Api.DataBattleContextNetwork Context { get; set; }
		
		[global::System.Diagnostics.DebuggerNonUserCode]
		public pb::IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer,this);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		public static RequestMovementStartNetwork Deserialize(global::System.IO.Stream stream)
		{
			var instance = new RequestMovementStartNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode]
		public static RequestMovementStartNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			var instance = new RequestMovementStartNetwork();
			RequestMovementStartNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		public static RequestMovementStartNetwork DeserializeLength(global::System.IO.Stream stream, int length)
		{
			var instance = new RequestMovementStartNetwork();
			RequestMovementStartNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode]
		public static RequestMovementStartNetwork Deserialize(byte[] buffer)
		{
			var instance = new RequestMovementStartNetwork();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		
		[global::System.Diagnostics.DebuggerNonUserCode]
		public static RequestMovementStartNetwork Deserialize(byte[] buffer, RequestMovementStartNetwork instance)
		{
			using(var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode]
		public static RequestMovementStartNetwork Deserialize(global::System.IO.Stream stream, RequestMovementStartNetwork instance)
		{
			// The list must exist before the loop because the field-2 case appends to it. An
			// existing list is kept, so reading into a reused instance puts the new directions
			// after the old ones.
			if(instance.Directions == null)
				instance.Directions = new List<int>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
					
				// Key 8 is field 1 as a varint, 16 is one direction, and 26 is field 3 with wire
				// type 2. A packed direction list would arrive under key 18, which has no case, so
				// default skips it like any unknown field.
				switch (keyByte)
				{
					
					default:
						pb::Key key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldNumber = key.Field;
						if (fieldNumber == 0)
							throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
							
						pb::ProtocolParser.SkipKey(stream, key);
						break;
					case 8:
						instance.HeroId = (int)pb::ProtocolParser.ReadUInt64(stream);
						break;
					case 16:
						// Each key-16 entry adds one element, in stream order. The list [1, 3]
						// arrives as 10 01 10 03.
						instance.Directions.Add((int)pb::ProtocolParser.ReadUInt64(stream));
						break;
					case 26:
						// The first context creates a new object. A later one is merged into the
						// existing object through the nested type's instance overload instead of
						// replacing it.
						if (instance.Context == null)
							instance.Context = Gen.Com.Elroria.Warlands.Base.Service.Context.Api.DataBattleContextNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Service.Context.Api.DataBattleContextNetwork.DeserializeLengthDelimited(stream, instance.Context);
						break;
				}
				
			}
			
			return instance;
		}

		
		[global::System.Diagnostics.DebuggerNonUserCode]
		public static RequestMovementStartNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, RequestMovementStartNetwork instance)
		{
			if(instance.Directions == null)
				instance.Directions = new List<int>();
			// The length prefix is read after Directions is prepared, and the limit is taken from
			// the Position right after that prefix.
			long limit = pb::ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new pb::ProtocolBufferException("Read past max limit");
				}
				// Running out of data before the limit means the body is shorter than declared.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
					
				switch (keyByte)
				{
					
					default:
						pb::Key key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldNumber = key.Field;
						if (fieldNumber == 0)
							throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
							
						pb::ProtocolParser.SkipKey(stream, key);
						break;
					case 8:
						instance.HeroId = (int)pb::ProtocolParser.ReadUInt64(stream);
						break;
					case 16:
						instance.Directions.Add((int)pb::ProtocolParser.ReadUInt64(stream));
						break;
					case 26:
						if (instance.Context == null)
							instance.Context = Gen.Com.Elroria.Warlands.Base.Service.Context.Api.DataBattleContextNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Service.Context.Api.DataBattleContextNetwork.DeserializeLengthDelimited(stream, instance.Context);
						break;
				}
				
			}
			
			return instance;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode]
		public static RequestMovementStartNetwork DeserializeLength(global::System.IO.Stream stream, int length, RequestMovementStartNetwork instance)
		{
			if(instance.Directions == null)
				instance.Directions = new List<int>();
			// Same loop, bounded by a length the caller already knows, so no prefix is read here.
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new pb::ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
					
				switch (keyByte)
				{
					
					default:
						pb::Key key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldNumber = key.Field;
						if (fieldNumber == 0)
							throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
							
						pb::ProtocolParser.SkipKey(stream, key);
						break;
					case 8:
						instance.HeroId = (int)pb::ProtocolParser.ReadUInt64(stream);
						break;
					case 16:
						instance.Directions.Add((int)pb::ProtocolParser.ReadUInt64(stream));
						break;
					case 26:
						if (instance.Context == null)
							instance.Context = Gen.Com.Elroria.Warlands.Base.Service.Context.Api.DataBattleContextNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Service.Context.Api.DataBattleContextNetwork.DeserializeLengthDelimited(stream, instance.Context);
						break;
				}
				
			}
			
			return instance;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode]
		public byte[] ToBytes()
		{
			return RequestMovementStartNetwork.SerializeToBytes(this);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		public static void Serialize(global::System.IO.Stream stream, RequestMovementStartNetwork instance)
		{
			// Takes a reusable MemoryStream from the parser's shared stack. It holds the nested
			// context's bytes and is pushed back at the end.
			var msField = pb::ProtocolParser.Stack.Pop();
			
			stream.WriteByte(8);
			pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroId);
			// Directions are written unpacked, one key byte and one varint per element.
			if (instance.Directions != null)
			{
				foreach(var i in instance.Directions)
				{
					stream.WriteByte(16);
					pb::ProtocolParser.WriteUInt64(stream, (ulong)i);
				}
			}
			if (instance.Context != null)
			{
				stream.WriteByte(26);
				// Truncating the scratch stream drops bytes left from an earlier use, so its
				// Length is exactly this context's encoding.
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Service.Context.Api.DataBattleContextNetwork.Serialize(msField, instance.Context);
				// The nested message is encoded before its key's length prefix is written, because
				// a length-delimited field needs its size first.
				uint msLenField = (uint)msField.Length;
				pb::ProtocolParser.WriteUInt32(stream, msLenField);
				// GetBuffer returns the underlying array, which can be longer than the written
				// data. Only msLenField bytes are therefore copied.
				stream.Write(msField.GetBuffer(), 0, (int)msLenField);
			}
			
			pb::ProtocolParser.Stack.Push(msField);
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode]
		public static byte[] SerializeToBytes(RequestMovementStartNetwork instance)
		{
			using(var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// Builds the full body in its own array, then writes its byte count as a varint prefix
		/// before it. This matches the limit computed by DeserializeLengthDelimited.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		public static void SerializeLengthDelimited(global::System.IO.Stream stream, RequestMovementStartNetwork instance)
		{
			var data = SerializeToBytes(instance);
			pb::ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
		
	}
	
}

#endregion

            #pragma warning restore 1591, 0612, 3021
