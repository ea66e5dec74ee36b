/*
 * Represents one settings change tracking record as a Thrift struct with five required fields and
 * three optional ones: ZoneId, InstanceId and NetworkId. The optional fields record their presence
 * in the public __isset struct through their setters. Write and ToString include an optional field
 * only when its flag is set, and Read sets that flag by assigning through the same setters. Read
 * throws if any required field is missing, while absent optional fields are simply left unset.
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
    ///  tracks a UI option change
    /// </summary>
    [Serializable]	
    public class TrackSettingsGVO : TAbstractBase, TBase
    {
        /// <summary>
        /// Presence flags exist for the optional fields only; required fields need none because
        /// Write always emits them.
        /// </summary>
        [Serializable]
        public struct Isset {
            public bool zoneId;
            public bool instanceId;
            public bool networkId;
        }

        public TrackSettingsGVO()
        {
            // Default event id. The five-argument constructor chains here and replaces it with its
            // eventId argument.
            this.EventId = 915;

        }

		/// <summary>
		/// Sets only the required fields, so ZoneId, InstanceId and NetworkId stay unset and are
		/// left out of Write until they are assigned.
		/// </summary>
		public TrackSettingsGVO(int eventId, int gameId, int playerId, string setting_type_name, string setting_value_new) : this()
        {
            this.EventId = eventId;
            this.GameId = gameId;
            this.PlayerId = playerId;
            this.Setting_type_name = setting_type_name;
            this.Setting_value_new = setting_value_new;
        }

        public int EventId { get; set; }

        public int GameId { get; set; }

        public int PlayerId { get; set; }

        private int _zoneId;
        public int ZoneId
        {
            get { return _zoneId; }
            // Any assignment marks the field present, even zero. For example, ZoneId = 0 makes
            // Write emit field 4 with value 0, whereas never assigning it omits field 4.
            set {
                __isset.zoneId = true;
                this._zoneId = value;
            }
        }

        private int _instanceId;
        public int InstanceId
        {
            get { return _instanceId; }
            // Same rule as ZoneId: assignment sets the instanceId flag, and nothing in this class
            // clears it again.
            set {
                __isset.instanceId = true;
                this._instanceId = value;
            }
        }

        private int _networkId;
        public int NetworkId
        {
            get { return _networkId; }
            // Assigning marks networkId present for Write and ToString. This class never resets
            // the flags, so a reused instance keeps earlier presence even if a later Read lacks
            // field 6.
            set {
                __isset.networkId = true;
                this._networkId = value;
            }
        }

        public string Setting_type_name { get; set; }

        public string Setting_value_new { get; set; }

        /// <summary>
        /// Public and mutable, so callers can also clear or set flags directly to control which
        /// optional fields Write emits.
        /// </summary>
        public Isset __isset;

        /// <summary>
        /// Decodes fields in any order. Required ids 1, 2, 3, 7 and 8 are tracked by local flags
        /// and checked after the loop, while ids 4 to 6 are optional.
        /// </summary>
        public void Read (TProtocol iprot)
        {
            bool isset_eventId = false;
            bool isset_gameId = false;
            bool isset_playerId = false;
            bool isset_setting_type_name = false;
            bool isset_setting_value_new = false;
            TField field;
            iprot.ReadStructBegin();
            while (true)
            {
                field = iprot.ReadFieldBegin();
                if (field.Type == TType.Stop) { 
                    break;
                }
                switch (field.ID)
                {
                    case 1:
                        // A wrong wire type for a known id is skipped, so that required field
                        // counts as missing.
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
                            PlayerId = iprot.ReadI32();
                            isset_playerId = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 4:
                        if (field.Type == TType.I32) {
                            // Assigning through the property sets __isset.zoneId, so a value read
                            // here is written back out by Write.
                            ZoneId = iprot.ReadI32();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 5:
                        if (field.Type == TType.I32) {
                            InstanceId = iprot.ReadI32();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 6:
                        if (field.Type == TType.I32) {
                            NetworkId = iprot.ReadI32();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 7:
                        if (field.Type == TType.String) {
                            Setting_type_name = iprot.ReadString();
                            isset_setting_type_name = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 8:
                        if (field.Type == TType.String) {
                            Setting_value_new = iprot.ReadString();
                            isset_setting_value_new = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    // Unknown ids are skipped, which keeps the stream aligned for the next header.
                    default: 
						TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
            // Checked only after the stop marker. For example, a stream with every field except
            // setting_value_new throws INVALID_DATA even though the other fields are already
            // assigned.
            if (!isset_eventId)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_gameId)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_playerId)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_setting_type_name)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_setting_value_new)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
        }

        /// <summary>
        /// Writes required fields 1 to 3, then each optional field 4 to 6 only if it is flagged,
        /// then required fields 7 and 8 and a stop marker; ids stay ascending either way.
        /// </summary>
        public void Write (TProtocol oprot) {
            TStruct struc = new TStruct("TrackSettingsGVO");
            oprot.WriteStructBegin(struc);
            // The single TField is reused, so each header reassigns Name, Type and ID before
            // WriteFieldBegin.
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
            field.Name = "playerId";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(PlayerId);
            oprot.WriteFieldEnd();
            // A skipped field leaves no header at all, so a reader sees it as absent rather than
            // as zero.
            if (__isset.zoneId) {
                field.Name = "zoneId";
                field.Type = TType.I32;
                field.ID = 4;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(ZoneId);
                oprot.WriteFieldEnd();
            }
            if (__isset.instanceId) {
                field.Name = "instanceId";
                field.Type = TType.I32;
                field.ID = 5;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(InstanceId);
                oprot.WriteFieldEnd();
            }
            if (__isset.networkId) {
                field.Name = "networkId";
                field.Type = TType.I32;
                field.ID = 6;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(NetworkId);
                oprot.WriteFieldEnd();
            }
            field.Name = "setting_type_name";
            field.Type = TType.String;
            field.ID = 7;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Setting_type_name);
            oprot.WriteFieldEnd();
            field.Name = "setting_value_new";
            field.Type = TType.String;
            field.ID = 8;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Setting_value_new);
            oprot.WriteFieldEnd();
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// Mirrors Write: optional fields appear in the text only when their flags are set. For
        /// example, with only networkId flagged, ZoneId and InstanceId are left out.
        /// </summary>
        public override string ToString() {
            StringBuilder __sb = new StringBuilder("TrackSettingsGVO(");
            __sb.Append(", EventId: ");
            __sb.Append(this.EventId);
            __sb.Append(", GameId: ");
            __sb.Append(this.GameId);
            __sb.Append(", PlayerId: ");
            __sb.Append(this.PlayerId);
            if (__isset.zoneId) {
              __sb.Append(", ZoneId: ");
              __sb.Append(this.ZoneId);
            }
            if (__isset.instanceId) {
              __sb.Append(", InstanceId: ");
              __sb.Append(this.InstanceId);
            }
            if (__isset.networkId) {
              __sb.Append(", NetworkId: ");
              __sb.Append(this.NetworkId);
            }
            __sb.Append(", Setting_type_name: ");
            __sb.Append(this.Setting_type_name);
            __sb.Append(", Setting_value_new: ");
            __sb.Append(this.Setting_value_new);
            __sb.Append(")");
            return __sb.ToString();
        }

    }

}
