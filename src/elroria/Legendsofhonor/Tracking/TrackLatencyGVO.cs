/*
 * Represents one latency tracking record as a Thrift struct with seven required fields, numbered 1
 * to 7. Read decodes fields from a TProtocol in any order and skips unknown ids and fields of the
 * wrong wire type. It then throws if any required field was not seen. Write always emits all seven
 * fields in id order, followed by a stop marker. ToString lists every field for display.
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
    ///  tracks the latency for a specific event
    /// </summary>
    [Serializable]	
    public class TrackLatencyGVO : TAbstractBase, TBase
    {

        /// <summary>
        /// Sets the default event id. The parameterized constructor chains here and then overwrites
        /// it, so the default survives only when this constructor is used on its own.
        /// </summary>
        public TrackLatencyGVO()
        {
            this.EventId = 140;

        }

		/// <summary>
		/// Assigns every field from the arguments with no checks; eventId replaces the default that
		/// this() set.
		/// </summary>
		public TrackLatencyGVO(int eventId, string playerId, int zoneId, int gameId, int timestamp, string eventType, int responseTime) : this()
        {
            this.EventId = eventId;
            this.PlayerId = playerId;
            this.ZoneId = zoneId;
            this.GameId = gameId;
            this.Timestamp = timestamp;
            this.EventType = eventType;
            this.ResponseTime = responseTime;
        }

        public int EventId { get; set; }

        public string PlayerId { get; set; }

        public int ZoneId { get; set; }

        public int GameId { get; set; }

        public int Timestamp { get; set; }

        public string EventType { get; set; }

        public int ResponseTime { get; set; }

        /// <summary>
        /// Fills this object from iprot and validates it. Earlier values are overwritten only by
        /// fields present in the stream, but a missing required field throws regardless of what the
        /// object held before.
        /// </summary>
        public void Read (TProtocol iprot)
        {
            // These local flags record which required fields arrived in this stream, independent
            // of any values the object already held.
            bool isset_eventId = false;
            bool isset_playerId = false;
            bool isset_zoneId = false;
            bool isset_gameId = false;
            bool isset_timestamp = false;
            bool isset_eventType = false;
            bool isset_responseTime = false;
            TField field;
            iprot.ReadStructBegin();
            // Reads field headers until the stop marker. For example, a stream with ids 2, 1 and 9
            // fills PlayerId, then EventId, and skips id 9.
            while (true)
            {
                field = iprot.ReadFieldBegin();
                if (field.Type == TType.Stop) { 
                    break;
                }
                // Dispatches on field id; a repeated id overwrites the earlier value and sets the
                // same flag again.
                switch (field.ID)
                {
                    case 1:
                        // A type mismatch is skipped rather than read, which leaves its flag
                        // false, so the check after the loop rejects the struct.
                        if (field.Type == TType.I32) {
                            EventId = iprot.ReadI32();
                            isset_eventId = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 2:
                        if (field.Type == TType.String) {
                            PlayerId = iprot.ReadString();
                            isset_playerId = true;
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
                            GameId = iprot.ReadI32();
                            isset_gameId = true;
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
                        if (field.Type == TType.String) {
                            EventType = iprot.ReadString();
                            isset_eventType = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 7:
                        if (field.Type == TType.I32) {
                            ResponseTime = iprot.ReadI32();
                            isset_responseTime = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    // Unknown field ids are consumed and ignored, so the reader stays aligned with
                    // the next field header.
                    default: 
						TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
            // Validation runs only after the whole struct is consumed. For example, a stream
            // missing responseTime throws TProtocolException with INVALID_DATA after all the other
            // fields were already assigned.
            if (!isset_eventId)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_playerId)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_zoneId)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_gameId)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_timestamp)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_eventType)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_responseTime)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
        }

        /// <summary>
        /// Emits all seven fields unconditionally in id order, each with the same wire type that
        /// Read expects for that id, then a stop marker and the struct end.
        /// </summary>
        public void Write (TProtocol oprot) {
            TStruct struc = new TStruct("TrackLatencyGVO");
            oprot.WriteStructBegin(struc);
            // One TField is reused for every header, so Name, Type and ID must all be reassigned
            // before each WriteFieldBegin.
            TField field = new TField();
            field.Name = "eventId";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(EventId);
            oprot.WriteFieldEnd();
            field.Name = "playerId";
            field.Type = TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(PlayerId);
            oprot.WriteFieldEnd();
            field.Name = "zoneId";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ZoneId);
            oprot.WriteFieldEnd();
            field.Name = "gameId";
            field.Type = TType.I32;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(GameId);
            oprot.WriteFieldEnd();
            field.Name = "timestamp";
            field.Type = TType.I32;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Timestamp);
            oprot.WriteFieldEnd();
            field.Name = "eventType";
            field.Type = TType.String;
            field.ID = 6;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(EventType);
            oprot.WriteFieldEnd();
            field.Name = "responseTime";
            field.Type = TType.I32;
            field.ID = 7;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ResponseTime);
            oprot.WriteFieldEnd();
            // The stop marker is what ends Read's loop on the receiving side.
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// Builds a single line with every field in declaration order; null strings append nothing.
        /// </summary>
        public override string ToString() {
            StringBuilder __sb = new StringBuilder("TrackLatencyGVO(");
            __sb.Append(", EventId: ");
            __sb.Append(this.EventId);
            __sb.Append(", PlayerId: ");
            __sb.Append(this.PlayerId);
            __sb.Append(", ZoneId: ");
            __sb.Append(this.ZoneId);
            __sb.Append(", GameId: ");
            __sb.Append(this.GameId);
            __sb.Append(", Timestamp: ");
            __sb.Append(this.Timestamp);
            __sb.Append(", EventType: ");
            __sb.Append(this.EventType);
            __sb.Append(", ResponseTime: ");
            __sb.Append(this.ResponseTime);
            __sb.Append(")");
            return __sb.ToString();
        }

    }

}
