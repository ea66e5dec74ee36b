/*
 * Holds five int fields and eight repeated fields, and converts them to and from the
 * protocol-buffers wire format through SilentOrbit's ProtocolParser. Reading goes through one of
 * three loops, each dispatching on a single key byte and appending to the lists. One reads to the
 * end of the stream, one reads to a varint length prefix, and one reads to a caller-given length.
 * The static factories and byte-array overloads only create an instance or wrap a MemoryStream and
 * hand off to those loops. Writing always goes through Serialize, which borrows a scratch
 * MemoryStream from ProtocolParser.Stack to measure each nested DataIntegerTupleNetwork before
 * writing it, and then gives that stream back.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::SilentOrbit.ProtocolBuffers;
using System;
using System.Collections.Generic;
using System.IO;

namespace Gen.Com.Elroria.Warlands.Protocol.Data {
  [global::System.Serializable]
	public class DataSingleBattleRoundNetwork : pb::IProtoBuf {
		public DataSingleBattleRoundNetwork() {}
		private int _RoundNr;
		public int RoundNr {
			get { return _RoundNr; }
			set { _RoundNr = value; }
		}
		private int _AttackerDamage;
		public int AttackerDamage {
			get { return _AttackerDamage; }
			set { _AttackerDamage = value; }
		}
		private int _DefenderDamage;
		public int DefenderDamage {
			get { return _DefenderDamage; }
			set { _DefenderDamage = value; }
		}
		private int _Reputation;
		public int Reputation {
			get { return _Reputation; }
			set { _Reputation = value; }
		}
		private int _Xp;
		public int Xp {
			get { return _Xp; }
			set { _Xp = value; }
		}
		/// <summary>
		/// Lists start out null on a new instance. Each Deserialize variant replaces a null list
		/// with an empty one before reading, and Serialize skips a null list, so null and empty
		/// both encode as no entries.
		/// </summary>
		private List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork> _SoldierToAmountDefender;
		public List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork> SoldierToAmountDefender {
			get { return _SoldierToAmountDefender; }
			set { _SoldierToAmountDefender = value; }
		}
		private List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork> _SoldierToAmountAtacker;
		public List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork> SoldierToAmountAtacker {
			get { return _SoldierToAmountAtacker; }
			set { _SoldierToAmountAtacker = value; }
		}
		private List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork> _UsedToolToAmountDefender;
		public List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork> UsedToolToAmountDefender {
			get { return _UsedToolToAmountDefender; }
			set { _UsedToolToAmountDefender = value; }
		}
		private List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork> _UsedToolToAmountAttacker;
		public List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork> UsedToolToAmountAttacker {
			get { return _UsedToolToAmountAttacker; }
			set { _UsedToolToAmountAttacker = value; }
		}
		/// <summary>
		/// The four repeated int fields keep every value in the order it was read, duplicates
		/// included.
		/// </summary>
		private List<int> _SoldiersWithToolDefender;
		public List<int> SoldiersWithToolDefender {
			get { return _SoldiersWithToolDefender; }
			set { _SoldiersWithToolDefender = value; }
		}
		private List<int> _SoldiersWithToolAttacker;
		public List<int> SoldiersWithToolAttacker {
			get { return _SoldiersWithToolAttacker; }
			set { _SoldiersWithToolAttacker = value; }
		}
		private List<int> _DefHeroSkins;
		public List<int> DefHeroSkins {
			get { return _DefHeroSkins; }
			set { _DefHeroSkins = value; }
		}
		private List<int> _AttHeroSkins;
		public List<int> AttHeroSkins {
			get { return _AttHeroSkins; }
			set { _AttHeroSkins = value; }
		}

		/// <summary>
		/// Fills this same object from the whole buffer and returns it. Existing list entries are
		/// kept and new ones appended after them, while any scalar present in the buffer overwrites
		/// its current value.
		/// </summary>
		public pb::IProtoBuf ToObject(byte[] buffer)
    {
      return Deserialize(buffer, this);
    }

		/// <summary>
		/// Reads up to the end of the stream, so the stream must hold exactly one message with
		/// nothing after it; concatenated messages need DeserializeLengthDelimited.
		/// </summary>
		public static DataSingleBattleRoundNetwork Deserialize(Stream stream)
    {
			DataSingleBattleRoundNetwork instance = new DataSingleBattleRoundNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		/// <summary>
		/// Expects a varint byte count before the message body, which is the layout
		/// SerializeLengthDelimited writes.
		/// </summary>
		public static DataSingleBattleRoundNetwork DeserializeLengthDelimited(Stream stream)
    {
			DataSingleBattleRoundNetwork instance = new DataSingleBattleRoundNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static DataSingleBattleRoundNetwork DeserializeLength(Stream stream, int length)
    {
			DataSingleBattleRoundNetwork instance = new DataSingleBattleRoundNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static DataSingleBattleRoundNetwork Deserialize(byte[] buffer)
    {
			DataSingleBattleRoundNetwork instance = new DataSingleBattleRoundNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Merges into a caller-given instance instead of a new one; the MemoryStream is disposed
		/// as soon as reading ends.
		/// </summary>
		public static DataSingleBattleRoundNetwork Deserialize(byte[] buffer, DataSingleBattleRoundNetwork instance)
    {
			using (var ms = new MemoryStream(buffer))
      {
				Deserialize(ms, instance);
      }

			return instance;
		}
    
		/// <summary>
		/// Reads keys one byte at a time until ReadByte reports end of stream, so reaching the end
		/// between two fields is the normal way out rather than an error.
		/// </summary>
		public static DataSingleBattleRoundNetwork Deserialize(Stream stream, DataSingleBattleRoundNetwork instance)
		{
			// Lists are created here rather than in the constructor, so the Add calls below never
			// meet a null list, whatever the caller passed in.
			if(instance.SoldierToAmountDefender == null)
				instance.SoldierToAmountDefender = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork>();
			if(instance.SoldierToAmountAtacker == null)
				instance.SoldierToAmountAtacker = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork>();
			if(instance.UsedToolToAmountDefender == null)
				instance.UsedToolToAmountDefender = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork>();
			if(instance.UsedToolToAmountAttacker == null)
				instance.UsedToolToAmountAttacker = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork>();
			if(instance.SoldiersWithToolDefender == null)
				instance.SoldiersWithToolDefender = new List<int>();
			if(instance.SoldiersWithToolAttacker == null)
				instance.SoldiersWithToolAttacker = new List<int>();
			if(instance.DefHeroSkins == null)
				instance.DefHeroSkins = new List<int>();
			if(instance.AttHeroSkins == null)
				instance.AttHeroSkins = new List<int>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				// Every key handled here fits in one byte: a key is the field number times eight
				// plus the wire type. So 8 is field 1 as a varint, 50 is field 6 length-delimited
				// (6*8+2), and 104 is field 13 as a varint (13*8+0).
				switch (keyByte)
				{
					case 8:
						// The varint is read as 64 bits and cast to int, which keeps the low 32
						// bits. For example, -1, written by Serialize as 0xFFFFFFFFFFFFFFFF, comes
						// back as -1. If the field occurs twice, the last value wins.
						instance.RoundNr = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.AttackerDamage = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.DefenderDamage = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.Reputation = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 40:
						instance.Xp = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 50:
						// Each element is a nested message with its own length prefix, so the
						// tuple type's DeserializeLengthDelimited stops at that element's end and
						// leaves the stream at the next key.
						instance.SoldierToAmountDefender.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 58:
						instance.SoldierToAmountAtacker.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 66:
						instance.UsedToolToAmountDefender.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 74:
						instance.UsedToolToAmountAttacker.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 80:
						// Each key byte carries one int. A packed list for this field arrives
						// under key 82 (field 10, wire type 2), which no case matches, so it goes
						// to the skip path below.
						instance.SoldiersWithToolDefender.Add((int)pb::ProtocolParser.ReadUInt64(stream));
						continue;
					case 88:
						instance.SoldiersWithToolAttacker.Add((int)pb::ProtocolParser.ReadUInt64(stream));
						continue;
					case 96:
						instance.DefHeroSkins.Add((int)pb::ProtocolParser.ReadUInt64(stream));
						continue;
					case 104:
						instance.AttHeroSkins.Add((int)pb::ProtocolParser.ReadUInt64(stream));
						continue;
				}
				
				// Reached for any key not matched above: an unknown field number, a known number
				// with another wire type (e.g. byte 10, field 1 length-delimited), or a key
				// needing more than one byte because its field number is 16 or more.
				var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
				// Field 0 is not a valid field number in protocol buffers, so it is treated as a
				// corrupt stream instead of being skipped.
				if (key.Field == 0)
					throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				// SkipKey uses the wire type to step past the value, so messages carrying fields
				// this class does not know can still be read.
				pb::ProtocolParser.SkipKey(stream, key);
			}
			
			return instance;
		}

		/// <summary>
		/// Same field handling as the end-of-stream loop, but bounded by a varint length read
		/// first, so it can take one message out of a stream that holds several.
		/// </summary>
		public static DataSingleBattleRoundNetwork DeserializeLengthDelimited(Stream stream, DataSingleBattleRoundNetwork instance)
		{
			if(instance.SoldierToAmountDefender == null)
				instance.SoldierToAmountDefender = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork>();
			if(instance.SoldierToAmountAtacker == null)
				instance.SoldierToAmountAtacker = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork>();
			if(instance.UsedToolToAmountDefender == null)
				instance.UsedToolToAmountDefender = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork>();
			if(instance.UsedToolToAmountAttacker == null)
				instance.UsedToolToAmountAttacker = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork>();
			if(instance.SoldiersWithToolDefender == null)
				instance.SoldiersWithToolDefender = new List<int>();
			if(instance.SoldiersWithToolAttacker == null)
				instance.SoldiersWithToolAttacker = new List<int>();
			if(instance.DefHeroSkins == null)
				instance.DefHeroSkins = new List<int>();
			if(instance.AttHeroSkins == null)
				instance.AttHeroSkins = new List<int>();
			// The stream must support Position. For example, if a one-byte prefix of 12 sits at
			// position 39, Position is 40 after reading it and limit becomes 52.
			long limit = pb::ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			// Position is compared with limit only between fields, so a field that starts inside
			// the bound is read in full even if it runs past it.
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// Inside the bound, running out of data means the prefix promised more bytes than
				// the stream holds, so here it is an error rather than the loop's exit.
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();

				switch (keyByte)
				{
					case 8:
						instance.RoundNr = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.AttackerDamage = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.DefenderDamage = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.Reputation = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 40:
						instance.Xp = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 50:
						instance.SoldierToAmountDefender.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 58:
						instance.SoldierToAmountAtacker.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 66:
						instance.UsedToolToAmountDefender.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 74:
						instance.UsedToolToAmountAttacker.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 80:
						instance.SoldiersWithToolDefender.Add((int)pb::ProtocolParser.ReadUInt64(stream));
						continue;
					case 88:
						instance.SoldiersWithToolAttacker.Add((int)pb::ProtocolParser.ReadUInt64(stream));
						continue;
					case 96:
						instance.DefHeroSkins.Add((int)pb::ProtocolParser.ReadUInt64(stream));
						continue;
					case 104:
						instance.AttHeroSkins.Add((int)pb::ProtocolParser.ReadUInt64(stream));
						continue;
				}
				
				var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				pb::ProtocolParser.SkipKey(stream, key);
			}
			// Ending past limit means the last field's value overran the declared length. For
			// example, a nested message starting at 51 and ending at 54 with limit 52 throws here.
			if (stream.Position != limit)
				throw new pb::ProtocolBufferException("Read past max limit");
			
			return instance;
		}

		/// <summary>
		/// Works like DeserializeLengthDelimited, except that no prefix is read and the caller's
		/// length counts from the current Position.
		/// </summary>
		public static DataSingleBattleRoundNetwork DeserializeLength(Stream stream, int length, DataSingleBattleRoundNetwork instance)
		{
			if(instance.SoldierToAmountDefender == null)
				instance.SoldierToAmountDefender = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork>();
			if(instance.SoldierToAmountAtacker == null)
				instance.SoldierToAmountAtacker = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork>();
			if(instance.UsedToolToAmountDefender == null)
				instance.UsedToolToAmountDefender = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork>();
			if(instance.UsedToolToAmountAttacker == null)
				instance.UsedToolToAmountAttacker = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork>();
			if(instance.SoldiersWithToolDefender == null)
				instance.SoldiersWithToolDefender = new List<int>();
			if(instance.SoldiersWithToolAttacker == null)
				instance.SoldiersWithToolAttacker = new List<int>();
			if(instance.DefHeroSkins == null)
				instance.DefHeroSkins = new List<int>();
			if(instance.AttHeroSkins == null)
				instance.AttHeroSkins = new List<int>();
			// A length of 0 makes limit equal Position, so the loop never runs and the instance
			// comes back with only its lists ensured non-null.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();

				switch (keyByte)
				{
					case 8:
						instance.RoundNr = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.AttackerDamage = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.DefenderDamage = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.Reputation = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 40:
						instance.Xp = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 50:
						instance.SoldierToAmountDefender.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 58:
						instance.SoldierToAmountAtacker.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 66:
						instance.UsedToolToAmountDefender.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 74:
						instance.UsedToolToAmountAttacker.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 80:
						instance.SoldiersWithToolDefender.Add((int)pb::ProtocolParser.ReadUInt64(stream));
						continue;
					case 88:
						instance.SoldiersWithToolAttacker.Add((int)pb::ProtocolParser.ReadUInt64(stream));
						continue;
					case 96:
						instance.DefHeroSkins.Add((int)pb::ProtocolParser.ReadUInt64(stream));
						continue;
					case 104:
						instance.AttHeroSkins.Add((int)pb::ProtocolParser.ReadUInt64(stream));
						continue;
				}
				
				var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				pb::ProtocolParser.SkipKey(stream, key);
			}
			if (stream.Position != limit)
				throw new pb::ProtocolBufferException("Read past max limit");
			
			return instance;
		}

		/// <summary>
		/// Serializes the message to byte array
		/// </summary>
		/// <returns>byte array</returns>
		public byte[] ToBytes()
    {
			// Produces the same bytes as SerializeToBytes(this), with no length prefix; ToObject
			// or Deserialize(byte[]) reads them back.
			return SerializeToBytes(this);
		}

		/// <summary>
		/// Writes fields in ascending field-number order. The five ints are always written, even
		/// when zero, and then every list element follows with its own key byte.
		/// </summary>
		public static void Serialize(Stream stream, DataSingleBattleRoundNetwork instance)
    {
    	// msField1 is a scratch MemoryStream taken from ProtocolParser.Stack for this call and
    	// pushed back at the end.
    	var msField1 = pb::ProtocolParser.Stack.Pop();
      
      stream.WriteByte(8);
			// Casting an int to ulong sign-extends, so a negative value takes ten varint bytes. A
			// small positive value takes one or two; for example, 300 becomes the two bytes 0xAC
			// 0x02.
			pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.RoundNr);

      stream.WriteByte(16);
			pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.AttackerDamage);

      stream.WriteByte(24);
			pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.DefenderDamage);

      stream.WriteByte(32);
			pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Reputation);

      stream.WriteByte(40);
			pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Xp);
      
      // A null list writes nothing, and so does an empty one.
      if (instance.SoldierToAmountDefender != null)
			{
				foreach (var srcItem in instance.SoldierToAmountDefender)
				{
					stream.WriteByte(50);
					// SetLength(0) clears what the previous element left behind, so each element's
					// length counts only its own bytes.
					msField1.SetLength(0);
					global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.Serialize(msField1, srcItem);
					// The nested message is written to the scratch stream first because its byte
					// count has to come before it on the wire, and that count is known only after
					// serializing.
					uint msField1Length = (uint)msField1.Length;
					pb::ProtocolParser.WriteUInt32(stream, msField1Length);
					// GetBuffer returns the whole backing array, which can be longer than the
					// data, so only the first msField1Length bytes are copied.
					stream.Write(msField1.GetBuffer(), 0, (int)msField1Length);
				}
			}
			if (instance.SoldierToAmountAtacker != null)
			{
				foreach (var srcItem in instance.SoldierToAmountAtacker)
				{
					stream.WriteByte(58);
					msField1.SetLength(0);
					global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.Serialize(msField1, srcItem);
					uint msField1Length = (uint)msField1.Length;
					pb::ProtocolParser.WriteUInt32(stream, msField1Length);
					stream.Write(msField1.GetBuffer(), 0, (int)msField1Length);
				}
			}
			if (instance.UsedToolToAmountDefender != null)
			{
				foreach (var srcItem in instance.UsedToolToAmountDefender)
				{
					stream.WriteByte(66);
					msField1.SetLength(0);
					global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.Serialize(msField1, srcItem);
					uint msField1Length = (uint)msField1.Length;
					pb::ProtocolParser.WriteUInt32(stream, msField1Length);
					stream.Write(msField1.GetBuffer(), 0, (int)msField1Length);
				}
			}
			if (instance.UsedToolToAmountAttacker != null)
			{
				foreach (var srcItem in instance.UsedToolToAmountAttacker)
				{
					stream.WriteByte(74);
					msField1.SetLength(0);
					global::Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.Serialize(msField1, srcItem);
					uint msField1Length = (uint)msField1.Length;
					pb::ProtocolParser.WriteUInt32(stream, msField1Length);
					stream.Write(msField1.GetBuffer(), 0, (int)msField1Length);
				}
			}
			if (instance.SoldiersWithToolDefender != null)
			{
				foreach (var srcItem in instance.SoldiersWithToolDefender)
				{
					// Each int is written unpacked, with its own key byte, matching the single-key
					// cases the readers handle.
					stream.WriteByte(80);
					pb::ProtocolParser.WriteUInt64(stream, (ulong)srcItem);
				}
			}
			if (instance.SoldiersWithToolAttacker != null)
			{
				foreach (var srcItem in instance.SoldiersWithToolAttacker)
				{
					stream.WriteByte(88);
					pb::ProtocolParser.WriteUInt64(stream, (ulong)srcItem);
				}
			}
			if (instance.DefHeroSkins != null)
			{
				foreach (var srcItem in instance.DefHeroSkins)
				{
					stream.WriteByte(96);
					pb::ProtocolParser.WriteUInt64(stream, (ulong)srcItem);
				}
			}
			if (instance.AttHeroSkins != null)
			{
				foreach (var srcItem in instance.AttHeroSkins)
				{
					stream.WriteByte(104);
					pb::ProtocolParser.WriteUInt64(stream, (ulong)srcItem);
				}
			}
			// Returning the scratch stream lets later Serialize calls reuse it and its buffer.
			pb::ProtocolParser.Stack.Push(msField1);
		}

		/// <summary>
		/// Helper to serialize to byte array
		/// </summary>
		/// <param name="instance"></param>
		/// <returns>byte array</returns>
		public static byte[] SerializeToBytes(DataSingleBattleRoundNetwork instance)
		{
			// ToArray copies only the written bytes, so the result is exactly as long as the
			// encoded message.
			using(var stream = new MemoryStream())
			{
				Serialize(stream, instance);
				return stream.ToArray();
			}
		}

		/// <summary>
		/// Serializes to a temporary array first so that the varint byte count can be written ahead
		/// of the body; DeserializeLengthDelimited reads this layout back.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, DataSingleBattleRoundNetwork instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			pb::ProtocolParser.WriteUInt32(stream, (uint) buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
  }

}

#endregion
#pragma warning restore 1591, 0612
