/*
 * Holds one tracking event of eight values and converts it to and from the Thrift wire format. The
 * parameterless constructor sets EventId to 937, and the full constructor chains to it before
 * overwriting every property. Read fills the properties from a TProtocol and rejects the struct
 * unless all eight fields arrive with the expected wire type. Write always sends all eight as
 * fields 1 to 8 in order, and ToString gives a readable dump of the same values.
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
  /// All eight values are required Thrift fields, and the object does not track which ones were
  /// assigned, so Write sends defaults such as 0 or a null PlayerId for anything never set.
  /// </summary>
  [Serializable]
  public class PrimedaySeen : TAbstractBase, TBase
  {

    /// <summary>
    /// Read overwrites this value and throws if field 1 is absent, so a successfully read object
    /// never keeps the 937 default.
    /// </summary>
    public PrimedaySeen() {
            this.EventId = 937;
    }

    /// <summary>
    /// Calls this() first, so the 937 default is set and then replaced by eventId; each argument
    /// maps one to one onto its property.
    /// </summary>
    public PrimedaySeen(int eventId, int date, string playerId, int instanceId, int networkId, int gameId, int zoneId, int primedayId) : this() {
      this.EventId = eventId;
      this.Date = date;
      this.PlayerId = playerId;
      this.InstanceId = instanceId;
      this.NetworkId = networkId;
      this.GameId = gameId;
      this.ZoneId = zoneId;
      this.PrimedayId = primedayId;
    }

    public int EventId { get; set; }

    public int Date { get; set; }

    public string PlayerId { get; set; }

    public int InstanceId { get; set; }

    public int NetworkId { get; set; }

    public int GameId { get; set; }

    public int ZoneId { get; set; }

    public int PrimedayId { get; set; }

    /// <summary>
    /// Reads fields in whatever order they arrive and matches them by numeric ID, not by name. A
    /// known ID with an unexpected wire type, and any unknown ID, is skipped with
    /// TProtocolUtil.Skip so the stream stays aligned. For a known ID, that skip leaves its local
    /// flag false. After ReadStructEnd the flags are checked in ID order, and the first missing one
    /// throws; properties assigned before that point keep their new values.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // The flags are locals that start false on each call, so values left on the object by the
      // constructor or an earlier read never count as received.
      bool isset_eventId = false;
      bool isset_date = false;
      bool isset_playerId = false;
      bool isset_instanceId = false;
      bool isset_networkId = false;
      bool isset_gameId = false;
      bool isset_zoneId = false;
      bool isset_primedayId = false;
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
            if (field.Type == TType.I32) {
              EventId = iprot.ReadI32();
              isset_eventId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Date = iprot.ReadI32();
              isset_date = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // PlayerId is the only string field, so an I32 sent under ID 3 is skipped and the read
            // fails at the PlayerId check below.
            if (field.Type == TType.String) {
              PlayerId = iprot.ReadString();
              isset_playerId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              InstanceId = iprot.ReadI32();
              isset_instanceId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              NetworkId = iprot.ReadI32();
              isset_networkId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              GameId = iprot.ReadI32();
              isset_gameId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.I32) {
              ZoneId = iprot.ReadI32();
              isset_zoneId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.I32) {
              PrimedayId = iprot.ReadI32();
              isset_primedayId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // Example: a stream carrying IDs 1 to 7 but not 8 reads without error up to here and then
      // throws at the PrimedayId check.
      if (!isset_eventId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_date)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_playerId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_instanceId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_networkId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_gameId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_zoneId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_primedayId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes every field unconditionally, in ID order 1 to 8, reusing one TField whose Name, Type
    /// and ID are replaced before each WriteFieldBegin. The closing WriteFieldStop is what ends a
    /// reader's loop, like the one in Read.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("PrimedaySeen");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "eventId";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(EventId);
      oprot.WriteFieldEnd();
      field.Name = "date";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Date);
      oprot.WriteFieldEnd();
      field.Name = "playerId";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(PlayerId);
      oprot.WriteFieldEnd();
      field.Name = "instanceId";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(InstanceId);
      oprot.WriteFieldEnd();
      field.Name = "networkId";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NetworkId);
      oprot.WriteFieldEnd();
      field.Name = "gameId";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(GameId);
      oprot.WriteFieldEnd();
      field.Name = "zoneId";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(ZoneId);
      oprot.WriteFieldEnd();
      field.Name = "primedayId";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(PrimedayId);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Lists all eight values in declaration order; a null PlayerId appends nothing, because
    /// StringBuilder.Append ignores a null string.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("PrimedaySeen(");
      __sb.Append(", EventId: ");
      __sb.Append(this.EventId);
      __sb.Append(", Date: ");
      __sb.Append(this.Date);
      __sb.Append(", PlayerId: ");
      __sb.Append(this.PlayerId);
      __sb.Append(", InstanceId: ");
      __sb.Append(this.InstanceId);
      __sb.Append(", NetworkId: ");
      __sb.Append(this.NetworkId);
      __sb.Append(", GameId: ");
      __sb.Append(this.GameId);
      __sb.Append(", ZoneId: ");
      __sb.Append(this.ZoneId);
      __sb.Append(", PrimedayId: ");
      __sb.Append(this.PrimedayId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
