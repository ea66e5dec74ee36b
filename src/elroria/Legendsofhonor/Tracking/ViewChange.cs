/*
 * Represents one view change tracking record as a Thrift struct with eight required fields,
 * numbered 1 to 8. They hold ids for event, game, zone and player, a timestamp, map and view
 * names, and a loading time. Read accepts fields in any order, skips unknown ids and wrong wire
 * types, and throws after the loop if any required field never arrived. Write always emits all
 * eight fields in id order and ends with a stop marker that ends Read's loop. ToString renders
 * every field.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Elroria.Legendsofhonor.Tracking
{
    /// <summary>
    ///  tracks a view change
    /// </summary>
    [Serializable]	
    public class ViewChange : TAbstractBase, TBase
    {

        /// <summary>
        /// This default event id is kept only when this constructor is used alone; the
        /// eight-argument constructor overwrites it.
        /// </summary>
        public ViewChange()
        {
            this.EventId = 114;

        }

		/// <summary>
		/// Arguments map one to one onto the properties in field id order, after this() has set the
		/// default event id.
		/// </summary>
		public ViewChange(int eventId, int gameId, int zoneId, int playerId, int timestamp, string game_map_name, string game_view_name, int loadingtime) : this()
        {
            this.EventId = eventId;
            this.GameId = gameId;
            this.ZoneId = zoneId;
            this.PlayerId = playerId;
            this.Timestamp = timestamp;
            this.Game_map_name = game_map_name;
            this.Game_view_name = game_view_name;
            this.Loadingtime = loadingtime;
        }

        public int EventId { get; set; }

        public int GameId { get; set; }

        public int ZoneId { get; set; }

        public int PlayerId { get; set; }

        public int Timestamp { get; set; }

        public string Game_map_name { get; set; }

        public string Game_view_name { get; set; }

        public int Loadingtime { get; set; }

        /// <summary>
        /// Fills the object from iprot. The local flags, not the object's previous values, decide
        /// whether the struct is complete.
        /// </summary>
        public void Read (TProtocol iprot)
        {
            bool isset_eventId = false;
            bool isset_gameId = false;
            bool isset_zoneId = false;
            bool isset_playerId = false;
            bool isset_timestamp = false;
            bool isset_game_map_name = false;
            bool isset_game_view_name = false;
            bool isset_loadingtime = false;
            TField field;
            iprot.ReadStructBegin();
            while (true)
            {
                field = iprot.ReadFieldBegin();
                if (field.Type == TType.Stop) { 
                    break;
                }
                // Fields may come in any order and ids may repeat; a repeated id overwrites the
                // earlier value, so two field 5 headers leave the second Timestamp.
                switch (field.ID)
                {
                    case 1:
                        // Only an I32 header is read as EventId. Any other type is skipped and
                        // leaves isset_eventId false, so Read throws later.
                        if (field.Type == TType.I32) {
                            EventId = iprot.ReadI32();
                            isset_eventId = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 2:
                        if (field.Type == TType.I32) {
                            GameId = iprot.ReadI32();
                            isset_gameId = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 3:
                        if (field.Type == TType.I32) {
                            ZoneId = iprot.ReadI32();
                            isset_zoneId = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 4:
                        if (field.Type == TType.I32) {
                            PlayerId = iprot.ReadI32();
                            isset_playerId = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 5:
                        if (field.Type == TType.I32) {
                            Timestamp = iprot.ReadI32();
                            isset_timestamp = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 6:
                        // Names arrive as Thrift strings; a non-string header for id 6 is skipped
                        // and counts as missing.
                        if (field.Type == TType.String) {
                            Game_map_name = iprot.ReadString();
                            isset_game_map_name = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 7:
                        if (field.Type == TType.String) {
                            Game_view_name = iprot.ReadString();
                            isset_game_view_name = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 8:
                        if (field.Type == TType.I32) {
                            Loadingtime = iprot.ReadI32();
                            isset_loadingtime = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    // Unknown ids are skipped, so extra fields in the stream do not break
                    // decoding.
                    default: 
						TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                iprot.ReadFieldEnd();
            }
            // The struct end is read before validation, so a failing check still leaves the
            // protocol positioned after this struct.
            iprot.ReadStructEnd();
            // For example, a stream holding fields 1 to 7 but no loadingtime passes every check up
            // to the last and then throws INVALID_DATA.
            if (!isset_eventId)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_gameId)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_zoneId)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_playerId)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_timestamp)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_game_map_name)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_game_view_name)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_loadingtime)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
        }

        /// <summary>
        /// Writes all eight fields unconditionally, using the same ids and wire types that Read
        /// checks. Changing an id or type here requires the same change in Read.
        /// </summary>
        public void Write (TProtocol oprot) {
            TStruct struc = new TStruct("ViewChange");
            oprot.WriteStructBegin(struc);
            // One TField is reused for every header, so each field reassigns Name, Type and ID
            // before WriteFieldBegin.
            TField field = new TField();
            field.Name = "eventId";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(EventId);
            oprot.WriteFieldEnd();
            field.Name = "gameId";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(GameId);
            oprot.WriteFieldEnd();
            field.Name = "zoneId";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ZoneId);
            oprot.WriteFieldEnd();
            field.Name = "playerId";
            field.Type = TType.I32;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(PlayerId);
            oprot.WriteFieldEnd();
            field.Name = "timestamp";
            field.Type = TType.I32;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Timestamp);
            oprot.WriteFieldEnd();
            // Map and view names are written as strings under ids 6 and 7, matching the String
            // checks in Read.
            field.Name = "game_map_name";
            field.Type = TType.String;
            field.ID = 6;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Game_map_name);
            oprot.WriteFieldEnd();
            field.Name = "game_view_name";
            field.Type = TType.String;
            field.ID = 7;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Game_view_name);
            oprot.WriteFieldEnd();
            field.Name = "loadingtime";
            field.Type = TType.I32;
            field.ID = 8;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Loadingtime);
            oprot.WriteFieldEnd();
            // The stop marker ends the receiving reader's field loop.
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// Appends every field in declaration order, including both names; a null name appends
        /// nothing, so its label is followed directly by the next label.
        /// </summary>
        public override string ToString() {
            StringBuilder __sb = new StringBuilder("ViewChange(");
            __sb.Append(", EventId: ");
            __sb.Append(this.EventId);
            __sb.Append(", GameId: ");
            __sb.Append(this.GameId);
            __sb.Append(", ZoneId: ");
            __sb.Append(this.ZoneId);
            __sb.Append(", PlayerId: ");
            __sb.Append(this.PlayerId);
            __sb.Append(", Timestamp: ");
            __sb.Append(this.Timestamp);
            __sb.Append(", Game_map_name: ");
            __sb.Append(this.Game_map_name);
            __sb.Append(", Game_view_name: ");
            __sb.Append(this.Game_view_name);
            __sb.Append(", Loadingtime: ");
            __sb.Append(this.Loadingtime);
            __sb.Append(")");
            return __sb.ToString();
        }

    }

}
