using System;
using System.Collections.Generic;
#if WINDOWS_PHONE
using SilentOrbit.ProtocolBuffers;
#else
using global::SilentOrbit.ProtocolBuffers;
#endif
using System.IO;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Data.Player.PopUp;
using Gen.Com.Elroria.Warlands.Protocol.Data;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Popup {
	[global::System.Serializable]
	public class ResponsePopUpNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
		/// <summary>Default constructor</summary>
		public ResponsePopUpNetwork() {
		}
		
		
		/// <summary>ID: 1</summary>
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
		/// <summary>ID: 2</summary>
		public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
		/// <summary>ID: 3</summary>
		public List<Gen.Com.Elroria.Warlands.Base.Data.Player.PopUp.DataPopUpNetwork> PopUps { get; set; }
		
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}
		
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Popup.ResponsePopUpNetwork Deserialize(Stream stream)
		{
			var instance = new ResponsePopUpNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Popup.ResponsePopUpNetwork DeserializeLengthDelimited(Stream stream)
		{
			ResponsePopUpNetwork instance = new ResponsePopUpNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static ResponsePopUpNetwork DeserializeLength(Stream stream, int length)
		{
			ResponsePopUpNetwork instance = new ResponsePopUpNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Popup.ResponsePopUpNetwork Deserialize(byte[] buffer)
		{
			var instance = new ResponsePopUpNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Popup.ResponsePopUpNetwork Deserialize(byte[] buffer, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Popup.ResponsePopUpNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Popup.ResponsePopUpNetwork Deserialize(Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Popup.ResponsePopUpNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			if(instance.PopUps == null)
				instance.PopUps = new List<Gen.Com.Elroria.Warlands.Base.Data.Player.PopUp.DataPopUpNetwork>();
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
					{
						instance.PopUps.Add(Gen.Com.Elroria.Warlands.Base.Data.Player.PopUp.DataPopUpNetwork.DeserializeLengthDelimited(stream));
						continue;
					}
				}

				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}

			return instance;
		}

		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Popup.ResponsePopUpNetwork DeserializeLengthDelimited(Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Popup.ResponsePopUpNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			if(instance.PopUps == null)
				instance.PopUps = new List<Gen.Com.Elroria.Warlands.Base.Data.Player.PopUp.DataPopUpNetwork>();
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
					{
						instance.PopUps.Add(Gen.Com.Elroria.Warlands.Base.Data.Player.PopUp.DataPopUpNetwork.DeserializeLengthDelimited(stream));
						continue;
					}
				}

				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}

			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Popup.ResponsePopUpNetwork DeserializeLength(Stream stream, int length, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Popup.ResponsePopUpNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			if(instance.PopUps == null)
				instance.PopUps = new List<Gen.Com.Elroria.Warlands.Base.Data.Player.PopUp.DataPopUpNetwork>();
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
					{
						instance.PopUps.Add(Gen.Com.Elroria.Warlands.Base.Data.Player.PopUp.DataPopUpNetwork.DeserializeLengthDelimited(stream));
						continue;
					}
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

		public static void Serialize(Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Popup.ResponsePopUpNetwork instance)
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
			if(instance.PopUps != null)
			{
				foreach(var popUpInstance in instance.PopUps)
				{
					stream.WriteByte(26);
					ms.SetLength(0L);
					Gen.Com.Elroria.Warlands.Base.Data.Player.PopUp.DataPopUpNetwork.Serialize(ms, popUpInstance);
					uint popUpLength = (uint)ms.Length;
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, popUpLength);
					stream.Write(ms.GetBuffer(), 0, (int)popUpLength);
				}
			}

			SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
		}
		
		public static byte[] SerializeToBytes(Gen.Com.Elroria.Warlands.Base.Protocol.Response.Popup.ResponsePopUpNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				 Serialize(ms, instance);
				 return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Popup.ResponsePopUpNetwork instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	} // end class ResponsePopUpNetwork
} // end namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Popup
