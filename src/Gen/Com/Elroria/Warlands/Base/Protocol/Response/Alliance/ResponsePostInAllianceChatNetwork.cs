using System;
using System.Collections.Generic;
#if WINDOWS_PHONE
using SilentOrbit.ProtocolBuffers;
#else
using global::SilentOrbit.ProtocolBuffers;
#endif
using System.IO;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Data.Chat;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance {
	[global::System.Serializable]
	public class ResponsePostInAllianceChatNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
		/// <summary>Default constructor</summary>
		public ResponsePostInAllianceChatNetwork() {
		}
		
		
		/// <summary>ID: 1</summary>
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
		/// <summary>ID: 2</summary>
		public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
		/// <summary>ID: 3</summary>
		public Gen.Com.Elroria.Warlands.Base.Data.Chat.DataAllianceChatMessageNetwork ChatMessage { get; set; }
		
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}
		
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponsePostInAllianceChatNetwork Deserialize(Stream stream)
		{
			var instance = new ResponsePostInAllianceChatNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponsePostInAllianceChatNetwork DeserializeLengthDelimited(Stream stream)
		{
			ResponsePostInAllianceChatNetwork instance = new ResponsePostInAllianceChatNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static ResponsePostInAllianceChatNetwork DeserializeLength(Stream stream, int length)
		{
			ResponsePostInAllianceChatNetwork instance = new ResponsePostInAllianceChatNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponsePostInAllianceChatNetwork Deserialize(byte[] buffer)
		{
			var instance = new ResponsePostInAllianceChatNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponsePostInAllianceChatNetwork Deserialize(byte[] buffer, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponsePostInAllianceChatNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponsePostInAllianceChatNetwork Deserialize(Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponsePostInAllianceChatNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					case 10:
						if(instance.StatusCode == null) 
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
					{
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					}
					case 26:
						if(instance.ChatMessage == null) 
							instance.ChatMessage = Gen.Com.Elroria.Warlands.Base.Data.Chat.DataAllianceChatMessageNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Data.Chat.DataAllianceChatMessageNetwork.DeserializeLengthDelimited(stream, instance.ChatMessage);
						continue;
				}

				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}

			return instance;
		}

		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponsePostInAllianceChatNetwork DeserializeLengthDelimited(Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponsePostInAllianceChatNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			long length = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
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
				
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				
				switch (keyByte)
				{
					case 10:
						if(instance.StatusCode == null) 
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
					{
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					}
					case 26:
						if(instance.ChatMessage == null) 
							instance.ChatMessage = Gen.Com.Elroria.Warlands.Base.Data.Chat.DataAllianceChatMessageNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Data.Chat.DataAllianceChatMessageNetwork.DeserializeLengthDelimited(stream, instance.ChatMessage);
						continue;
				}

				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}

			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponsePostInAllianceChatNetwork DeserializeLength(Stream stream, int length, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponsePostInAllianceChatNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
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
				
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				
				switch (keyByte)
				{
					case 10:
						if(instance.StatusCode == null) 
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
					{
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					}
					case 26:
						if(instance.ChatMessage == null) 
							instance.ChatMessage = Gen.Com.Elroria.Warlands.Base.Data.Chat.DataAllianceChatMessageNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Data.Chat.DataAllianceChatMessageNetwork.DeserializeLengthDelimited(stream, instance.ChatMessage);
						continue;
				}

				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}

			return instance;
		}
		
		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}

		public static void Serialize(Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponsePostInAllianceChatNetwork instance)
		{
			var ms = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			if(instance.StatusCode != null)
			{
				stream.WriteByte(10);
				ms.SetLength(0L);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(ms, instance.StatusCode);
				uint statusCodeLength = (uint)ms.Length;
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, statusCodeLength);
				stream.Write(ms.GetBuffer(), 0, (int)statusCodeLength);
			}
			if(instance.EntityUpdates != null)
			{
				foreach(var entityUpdateInstance in instance.EntityUpdates)
				{
					stream.WriteByte(18);
					ms.SetLength(0L);
					Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(ms, entityUpdateInstance);
					uint entityUpdateLength = (uint)ms.Length;
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, entityUpdateLength);
					stream.Write(ms.GetBuffer(), 0, (int)entityUpdateLength);
				}
			}
			if(instance.ChatMessage != null)
			{
				stream.WriteByte(26);
				ms.SetLength(0L);
				Gen.Com.Elroria.Warlands.Base.Data.Chat.DataAllianceChatMessageNetwork.Serialize(ms, instance.ChatMessage);
				uint chatMessageLength = (uint)ms.Length;
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, chatMessageLength);
				stream.Write(ms.GetBuffer(), 0, (int)chatMessageLength);
			}

			SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
		}
		
		public static byte[] SerializeToBytes(Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponsePostInAllianceChatNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				 Serialize(ms, instance);
				 return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponsePostInAllianceChatNetwork instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	} // end class ResponsePostInAllianceChatNetwork
} // end namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance
