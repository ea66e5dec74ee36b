/*
 * Converts the top-level equipment view to and from protocol buffer wire format: a list of
 * unequipped item records and a list of outfit records. It has no scalar fields, so its wire form
 * is only a sequence of length-prefixed nested messages. Items are parsed by the item type and
 * outfits by the outfit type, which parses its own items in turn. Reading supports the to-end,
 * prefixed and caller-length forms, and writing borrows one scratch stream per level of nesting.
 */
using System;
using SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;
using System.IO;

namespace Gen.Com.Elroria.Warlands.Protocol.Data.Equipment
{
	[global::System.Serializable]
	public class DataIEquipmentViewNetwork : IProtoBuf
	{
		public DataIEquipmentViewNetwork(){}
		/// <summary>
		/// Field 1, repeated; every key-10 entry is appended in stream order.
		/// </summary>
		public List<DataIEquipmentItemViewNetwork> UnequippedItems {get;set;}
		/// <summary>
		/// Field 2, repeated; every key-18 entry is appended in stream order.
		/// </summary>
		public List<DataIEquipmentOutfitViewNetwork> Outfits {get;set;}

		/// <summary>
		/// Appends to the existing lists when this instance already holds data, since neither list
		/// is cleared.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
		public static DataIEquipmentViewNetwork Deserialize(Stream stream)
		{
			DataIEquipmentViewNetwork instance = new DataIEquipmentViewNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static DataIEquipmentViewNetwork DeserializeLengthDelimited(Stream stream)
		{
			DataIEquipmentViewNetwork instance = new DataIEquipmentViewNetwork();
			DataIEquipmentViewNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static DataIEquipmentViewNetwork DeserializeLength(Stream stream, int length)
		{
			DataIEquipmentViewNetwork instance = new DataIEquipmentViewNetwork();
			DataIEquipmentViewNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}

		public static DataIEquipmentViewNetwork Deserialize(byte[] buffer)
		{
			DataIEquipmentViewNetwork instance = new DataIEquipmentViewNetwork();
			using (var ms = new MemoryStream(buffer))
			Deserialize(ms, instance);
			return instance;
		}

		public static DataIEquipmentViewNetwork Deserialize(byte[] buffer, DataIEquipmentViewNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
			Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Both lists are made non-null before the loop, so an empty stream yields an instance with
		/// two empty lists. Keys 10 and 18 are fields 1 and 2, both wire type 2. Entries of the two
		/// fields may be interleaved, and each goes to its own list.
		/// </summary>
		public static DataIEquipmentViewNetwork Deserialize(Stream stream, DataIEquipmentViewNetwork instance)
		{
			if(instance.UnequippedItems == null)
					instance.UnequippedItems = new List<DataIEquipmentItemViewNetwork>();
			if(instance.Outfits == null)
					instance.Outfits = new List<DataIEquipmentOutfitViewNetwork>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				switch(keyByte)
				{
					case 10:
					{
						instance.UnequippedItems.Add(DataIEquipmentItemViewNetwork.DeserializeLengthDelimited(stream));
						continue;
					}
					case 18:
					{
						instance.Outfits.Add(DataIEquipmentOutfitViewNetwork.DeserializeLengthDelimited(stream));
						continue;
					}
					// Unknown fields are skipped, so extra data from a newer sender is ignored;
					// field number 0 throws.
					default:
					{
						var key = ProtocolParser.ReadKey((byte)keyByte, stream);
						var field = key.Field;
						if (field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						ProtocolParser.SkipKey(stream, key);
						break;
					}
				}
			}
			
			return instance;
		}

		/// <summary>
		/// The body ends at the position after the varint prefix plus the prefix's value. Reaching
		/// the end of the stream before that throws EndOfStreamException, and overshooting throws
		/// ProtocolBufferException. Reads Position, so the stream must support it.
		/// </summary>
		public static DataIEquipmentViewNetwork DeserializeLengthDelimited(Stream stream, DataIEquipmentViewNetwork instance)
		{
			if(instance.UnequippedItems == null)
					instance.UnequippedItems = new List<DataIEquipmentItemViewNetwork>();
			if(instance.Outfits == null)
					instance.Outfits = new List<DataIEquipmentOutfitViewNetwork>();
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				if(stream.Position >= limit)
				{
					if(stream.Position == limit)
						break; //exit loop if we read exactly the right number of bytes
					throw new ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
				switch(keyByte)
				{
					case 10:
					{
						instance.UnequippedItems.Add(DataIEquipmentItemViewNetwork.DeserializeLengthDelimited(stream));
						continue;
					}
					case 18:
					{
						instance.Outfits.Add(DataIEquipmentOutfitViewNetwork.DeserializeLengthDelimited(stream));
						continue;
					}
					default:
					{
						var key = ProtocolParser.ReadKey((byte)keyByte, stream);
						var field = key.Field;
						if (field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						ProtocolParser.SkipKey(stream, key);
						break;
					}
				}
			}
			
			return instance;
		}

		/// <summary>
		/// The caller gives the body length; no prefix is read.
		/// </summary>
		public static DataIEquipmentViewNetwork DeserializeLength(Stream stream, int length, DataIEquipmentViewNetwork instance)
		{
			if(instance.UnequippedItems == null)
					instance.UnequippedItems = new List<DataIEquipmentItemViewNetwork>();
			if(instance.Outfits == null)
					instance.Outfits = new List<DataIEquipmentOutfitViewNetwork>();
			long limit = stream.Position + length;
			while (true)
			{
				if(stream.Position >= limit)
				{
					if(stream.Position == limit)
						break; //exit loop if we read exactly the right number of bytes
					throw new ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
				switch(keyByte)
				{
					case 10:
					{
						instance.UnequippedItems.Add(DataIEquipmentItemViewNetwork.DeserializeLengthDelimited(stream));
						continue;
					}
					case 18:
					{
						instance.Outfits.Add(DataIEquipmentOutfitViewNetwork.DeserializeLengthDelimited(stream));
						continue;
					}
					default:
					{
						var key = ProtocolParser.ReadKey((byte)keyByte, stream);
						var field = key.Field;
						if (field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						ProtocolParser.SkipKey(stream, key);
						break;
					}
				}
			}
			
			return instance;
		}
		public byte[] ToBytes() { return SerializeToBytes(this); }

		/// <summary>
		/// Writes all unequipped items before all outfits, whatever order they were read in.
		/// Nothing is written for null or empty lists, so an empty view serializes to zero bytes.
		/// </summary>
		public static void Serialize(Stream stream, DataIEquipmentViewNetwork instance)
		{
			// This scratch stream is held while the nested item and outfit Serialize calls run;
			// they pop their own from the same stack, and this one is pushed back at the end.
			var msField = ProtocolParser.Stack.Pop();

			if(instance.UnequippedItems != null)
			{
				foreach (var item in instance.UnequippedItems)
				{
					stream.WriteByte(10);
					msField.SetLength(0);
					DataIEquipmentItemViewNetwork.Serialize(msField, item);
					// The length is taken after the nested write, so the prefix matches exactly
					// the bytes copied from the buffer.
					uint UnequippedItemskey = (uint)msField.Length;
					ProtocolParser.WriteUInt32(stream, UnequippedItemskey);
					stream.Write(msField.GetBuffer(), 0, (int)UnequippedItemskey);
				}
			}
			if(instance.Outfits != null)
			{
				foreach (var item in instance.Outfits)
				{
					stream.WriteByte(18);
					msField.SetLength(0);
					DataIEquipmentOutfitViewNetwork.Serialize(msField, item);
					uint Outfitskey = (uint)msField.Length;
					ProtocolParser.WriteUInt32(stream, Outfitskey);
					stream.Write(msField.GetBuffer(), 0, (int)Outfitskey);
				}
			}
			ProtocolParser.Stack.Push(msField);
		}


		/// <summary>
		/// ToArray copies only the written bytes, and the stream is disposed afterwards.
		/// </summary>
		public static byte[] SerializeToBytes(DataIEquipmentViewNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Adds a varint byte-count prefix, which is the form DeserializeLengthDelimited expects.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, DataIEquipmentViewNetwork instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}





}
