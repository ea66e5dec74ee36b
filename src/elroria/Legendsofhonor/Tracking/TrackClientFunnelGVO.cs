/*
 * Holds one client funnel tracking event and converts it to and from the Thrift wire format, with
 * sixteen required fields (IDs 1 to 15 and 24) and eight optional ones (IDs 16 to 23). Required
 * values are plain auto-properties, while each optional value sits in a private field behind a
 * setter that also raises the matching flag in the public __isset struct. Read assigns through
 * those same setters, so optional fields found in the stream end up marked as set, and then throws
 * unless every required field arrived. Write and ToString always emit the required values but
 * include an optional one only when its flag is set and, for strings, the value is non-null.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Elroria.Legendsofhonor.Tracking
{
  [Serializable]
  public class TrackClientFunnelGVO : TAbstractBase, TBase
  {
    /// <summary>
    /// Backing stores for the eight optional fields; in this class they are assigned only inside
    /// their property setters, which keeps each value in step with its __isset flag.
    /// </summary>
    private string _mobile_marketing_id;
    private string _install_source_name;
    private string _connection_type_name;
    private int _media_partner_id;
    private int _website_id;
    private string _referrer_name;
    private int _networkId;
    private int _instanceId;

    /// <summary>
    /// One flag per optional field, raised by the property setter and never lowered by any code in
    /// this class; a new instance has all flags false, so nothing optional is written until a
    /// setter runs.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool mobile_marketing_id;
      public bool install_source_name;
      public bool connection_type_name;
      public bool media_partner_id;
      public bool website_id;
      public bool referrer_name;
      public bool networkId;
      public bool instanceId;
    }

    /// <summary>
    /// Sets EventId to 909; every other property keeps its type default and every __isset flag
    /// stays false.
    /// </summary>
    public TrackClientFunnelGVO() {
            this.EventId = 909;
    }

    /// <summary>
    /// Takes only the sixteen required values, so optional fields must be assigned through their
    /// properties afterwards if they should be sent. Calling this() first means the 909 default is
    /// replaced by eventId.
    /// </summary>
    public TrackClientFunnelGVO(int eventId, int gameId, int zoneId, int playerId, string account_hash, DeviceType device_id, string device_language_code, PlatformType platform_id, string session_type_name, int session_count, int gamestate_count_session, string gamestate_name, int session_length_ms, string client_version, string client_language_code, int timestamp) : this() {
      this.EventId = eventId;
      this.GameId = gameId;
      this.ZoneId = zoneId;
      this.PlayerId = playerId;
      this.Account_hash = account_hash;
      this.Device_id = device_id;
      this.Device_language_code = device_language_code;
      this.Platform_id = platform_id;
      this.Session_type_name = session_type_name;
      this.Session_count = session_count;
      this.Gamestate_count_session = gamestate_count_session;
      this.Gamestate_name = gamestate_name;
      this.Session_length_ms = session_length_ms;
      this.Client_version = client_version;
      this.Client_language_code = client_language_code;
      this.Timestamp = timestamp;
    }

    public int EventId { get; set; }

    public int GameId { get; set; }

    public int ZoneId { get; set; }

    /// <summary>
    /// PlayerId here is an int sent as field 4 of type I32, whereas PrimedaySeen carries its
    /// PlayerId as a string.
    /// </summary>
    public int PlayerId { get; set; }

    /// <summary>
    /// "owner_id of the account (in GIS during registration): legacy_id.isForumConnected.isMobileConnected.isAppConnected.md5(md5(createdat/password/salt))
    /// </summary>
    public string Account_hash { get; set; }

    /// <summary>
    /// "Possible values for Cappuccino so far: 
    /// 0=PC_BROWSER, 
    /// 1=MAC_OS_BROWSER, 
    /// 2=ANDROID_IOS_SMARTPHONE, 
    /// 3=ANDROID_TABLET, 
    /// 4=IOS_TABLET"
    /// </summary>
    public DeviceType Device_id { get; set; }

    public string Device_language_code { get; set; }

    /// <summary>
    /// "Possible values for Cappuccino so far: 
    /// 0=native C browser, 
    /// 1=native C android, 
    /// 2=native C iOs, 
    /// 3=native C MacOS, 
    /// 4=native C Windows, 
    /// 10=Android native activity, 
    /// 11=BlackBerry native activity, 
    /// 20=Flash Source activity, 
    /// 21=Flash SWF-stub activity (deprecated), 
    /// 30= HTML5 "
    /// </summary>
    public PlatformType Platform_id { get; set; }

    /// <summary>
    /// session type e.g. cp, ps, web, landingpage Notes: new available soon
    /// </summary>
    public string Session_type_name { get; set; }

    /// <summary>
    /// session count (unique session)
    /// </summary>
    public int Session_count { get; set; }

    /// <summary>
    /// gamestate count in session (unique install)
    /// </summary>
    public int Gamestate_count_session { get; set; }

    public string Gamestate_name { get; set; }

    /// <summary>
    /// As a 32-bit int this holds at most 2,147,483,647 ms, about 24.8 days.
    /// </summary>
    public int Session_length_ms { get; set; }

    /// <summary>
    /// version number
    /// </summary>
    public string Client_version { get; set; }

    public string Client_language_code { get; set; }

    /// <summary>
    /// Any assignment raises the flag, even null: the flag is then true, but Write and ToString
    /// still leave the value out because of their null checks.
    /// </summary>
    public string Mobile_marketing_id
    {
      get {
        return _mobile_marketing_id;
      }
      set {
        __isset.mobile_marketing_id = true;
        this._mobile_marketing_id = value;
      }
    }

    /// <summary>
    /// install source such as google play
    /// </summary>
    public string Install_source_name
    {
      get {
        return _install_source_name;
      }
      set {
        __isset.install_source_name = true;
        this._install_source_name = value;
      }
    }

    /// <summary>
    /// connection type such as wifi, 3G, GPRS
    /// </summary>
    public string Connection_type_name
    {
      get {
        return _connection_type_name;
      }
      set {
        __isset.connection_type_name = true;
        this._connection_type_name = value;
      }
    }

    /// <summary>
    /// media partner relates to websites like Kongregate
    /// </summary>
    public int Media_partner_id
    {
      get {
        return _media_partner_id;
      }
      // An int has no null to fall back on, so assigning 0 still marks the field as set and Write
      // sends 0 as field 19.
      set {
        __isset.media_partner_id = true;
        this._media_partner_id = value;
      }
    }

    public int Website_id
    {
      get {
        return _website_id;
      }
      set {
        __isset.website_id = true;
        this._website_id = value;
      }
    }

    public string Referrer_name
    {
      get {
        return _referrer_name;
      }
      set {
        __isset.referrer_name = true;
        this._referrer_name = value;
      }
    }

    public int NetworkId
    {
      get {
        return _networkId;
      }
      set {
        __isset.networkId = true;
        this._networkId = value;
      }
    }

    public int InstanceId
    {
      get {
        return _instanceId;
      }
      set {
        __isset.instanceId = true;
        this._instanceId = value;
      }
    }

    /// <summary>
    /// timestamp of the event
    /// </summary>
    public int Timestamp { get; set; }

    /// <summary>
    /// Public, so callers can read or lower these flags; lowering one keeps the stored value but
    /// stops Write and ToString from including it.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Reads fields in any order until Stop, dispatching on the numeric ID, and skips a mismatched
    /// wire type or an unknown ID so the stream stays aligned. Required fields are tracked in local
    /// flags and checked after ReadStructEnd, and the first missing one throws TProtocolException
    /// with INVALID_DATA. Optional fields have no local flag: their setters raise __isset, and
    /// their absence is allowed. Flags raised by an earlier read or by a setter are not lowered
    /// here, so they stay set even if the new stream omits those fields.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // These sixteen locals cover only the required fields and start false on each call.
      bool isset_eventId = false;
      bool isset_gameId = false;
      bool isset_zoneId = false;
      bool isset_playerId = false;
      bool isset_account_hash = false;
      bool isset_device_id = false;
      bool isset_device_language_code = false;
      bool isset_platform_id = false;
      bool isset_session_type_name = false;
      bool isset_session_count = false;
      bool isset_gamestate_count_session = false;
      bool isset_gamestate_name = false;
      bool isset_session_length_ms = false;
      bool isset_client_version = false;
      bool isset_client_language_code = false;
      bool isset_timestamp = false;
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
            if (field.Type == TType.String) {
              Account_hash = iprot.ReadString();
              isset_account_hash = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              // The int is cast straight to the enum, so any 32-bit value is accepted, including
              // numbers with no named DeviceType member.
              Device_id = (DeviceType)iprot.ReadI32();
              isset_device_id = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.String) {
              Device_language_code = iprot.ReadString();
              isset_device_language_code = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.I32) {
              // Same direct cast as for Device_id: an unnamed PlatformType value passes through
              // unchanged.
              Platform_id = (PlatformType)iprot.ReadI32();
              isset_platform_id = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.String) {
              Session_type_name = iprot.ReadString();
              isset_session_type_name = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I32) {
              Session_count = iprot.ReadI32();
              isset_session_count = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.I32) {
              Gamestate_count_session = iprot.ReadI32();
              isset_gamestate_count_session = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.String) {
              Gamestate_name = iprot.ReadString();
              isset_gamestate_name = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I32) {
              Session_length_ms = iprot.ReadI32();
              isset_session_length_ms = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.String) {
              Client_version = iprot.ReadString();
              isset_client_version = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.String) {
              Client_language_code = iprot.ReadString();
              isset_client_language_code = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs 16 to 23 are optional: assigning through the property raises the __isset flag, and
          // no local flag is kept because they may be absent.
          case 16:
            if (field.Type == TType.String) {
              Mobile_marketing_id = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == TType.String) {
              Install_source_name = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == TType.String) {
              Connection_type_name = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 19:
            if (field.Type == TType.I32) {
              Media_partner_id = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.I32) {
              Website_id = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.String) {
              Referrer_name = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            if (field.Type == TType.I32) {
              NetworkId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 23:
            if (field.Type == TType.I32) {
              InstanceId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Timestamp is required even though its ID follows the optional block, so it has a local
          // flag like IDs 1 to 15.
          case 24:
            if (field.Type == TType.I32) {
              Timestamp = iprot.ReadI32();
              isset_timestamp = true;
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
      // Example: a stream with IDs 1 to 23 but no 24 passes every check until Timestamp and then
      // throws, while a stream missing only ID 18 passes all checks.
      if (!isset_eventId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_gameId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_zoneId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_playerId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_account_hash)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_device_id)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_device_language_code)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_platform_id)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_session_type_name)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_session_count)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_gamestate_count_session)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_gamestate_name)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_session_length_ms)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_client_version)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_client_language_code)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_timestamp)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes fields in ascending ID order, reusing one TField whose Name, Type and ID are replaced
    /// before each WriteFieldBegin. Required fields go out on every call, whatever their values.
    /// Each optional field goes out only if its __isset flag is true and, for strings, the value is
    /// not null. The closing WriteFieldStop is what ends a reader's field loop, such as the one in
    /// Read.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("TrackClientFunnelGVO");
      oprot.WriteStructBegin(struc);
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
      field.Name = "account_hash";
      field.Type = TType.String;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Account_hash);
      oprot.WriteFieldEnd();
      field.Name = "device_id";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      // The enum is written as its underlying int, which mirrors the cast in Read.
      oprot.WriteI32((int)Device_id);
      oprot.WriteFieldEnd();
      field.Name = "device_language_code";
      field.Type = TType.String;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Device_language_code);
      oprot.WriteFieldEnd();
      field.Name = "platform_id";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Platform_id);
      oprot.WriteFieldEnd();
      field.Name = "session_type_name";
      field.Type = TType.String;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Session_type_name);
      oprot.WriteFieldEnd();
      field.Name = "session_count";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Session_count);
      oprot.WriteFieldEnd();
      field.Name = "gamestate_count_session";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Gamestate_count_session);
      oprot.WriteFieldEnd();
      field.Name = "gamestate_name";
      field.Type = TType.String;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Gamestate_name);
      oprot.WriteFieldEnd();
      field.Name = "session_length_ms";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Session_length_ms);
      oprot.WriteFieldEnd();
      field.Name = "client_version";
      field.Type = TType.String;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Client_version);
      oprot.WriteFieldEnd();
      field.Name = "client_language_code";
      field.Type = TType.String;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Client_language_code);
      oprot.WriteFieldEnd();
      // Both checks are needed: the flag records that the property was assigned, and the null test
      // leaves out a string that was assigned null.
      if (Mobile_marketing_id != null && __isset.mobile_marketing_id) {
        field.Name = "mobile_marketing_id";
        field.Type = TType.String;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Mobile_marketing_id);
        oprot.WriteFieldEnd();
      }
      if (Install_source_name != null && __isset.install_source_name) {
        field.Name = "install_source_name";
        field.Type = TType.String;
        field.ID = 17;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Install_source_name);
        oprot.WriteFieldEnd();
      }
      if (Connection_type_name != null && __isset.connection_type_name) {
        field.Name = "connection_type_name";
        field.Type = TType.String;
        field.ID = 18;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Connection_type_name);
        oprot.WriteFieldEnd();
      }
      // Int optionals have only the flag check, so Media_partner_id set to 0 is still written as
      // 0.
      if (__isset.media_partner_id) {
        field.Name = "media_partner_id";
        field.Type = TType.I32;
        field.ID = 19;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Media_partner_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.website_id) {
        field.Name = "website_id";
        field.Type = TType.I32;
        field.ID = 20;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Website_id);
        oprot.WriteFieldEnd();
      }
      if (Referrer_name != null && __isset.referrer_name) {
        field.Name = "referrer_name";
        field.Type = TType.String;
        field.ID = 21;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Referrer_name);
        oprot.WriteFieldEnd();
      }
      if (__isset.networkId) {
        field.Name = "networkId";
        field.Type = TType.I32;
        field.ID = 22;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(NetworkId);
        oprot.WriteFieldEnd();
      }
      if (__isset.instanceId) {
        field.Name = "instanceId";
        field.Type = TType.I32;
        field.ID = 23;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(InstanceId);
        oprot.WriteFieldEnd();
      }
      // Timestamp goes out last, after the optional block, because fields are written in ascending
      // ID order and its ID is 24.
      field.Name = "timestamp";
      field.Type = TType.I32;
      field.ID = 24;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Timestamp);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Uses the same inclusion rules as Write, so optional values appear exactly when Write would
    /// send them; a null required string appends nothing after its label.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("TrackClientFunnelGVO(");
      __sb.Append(", EventId: ");
      __sb.Append(this.EventId);
      __sb.Append(", GameId: ");
      __sb.Append(this.GameId);
      __sb.Append(", ZoneId: ");
      __sb.Append(this.ZoneId);
      __sb.Append(", PlayerId: ");
      __sb.Append(this.PlayerId);
      __sb.Append(", Account_hash: ");
      __sb.Append(this.Account_hash);
      __sb.Append(", Device_id: ");
      __sb.Append(this.Device_id);
      __sb.Append(", Device_language_code: ");
      __sb.Append(this.Device_language_code);
      __sb.Append(", Platform_id: ");
      __sb.Append(this.Platform_id);
      __sb.Append(", Session_type_name: ");
      __sb.Append(this.Session_type_name);
      __sb.Append(", Session_count: ");
      __sb.Append(this.Session_count);
      __sb.Append(", Gamestate_count_session: ");
      __sb.Append(this.Gamestate_count_session);
      __sb.Append(", Gamestate_name: ");
      __sb.Append(this.Gamestate_name);
      __sb.Append(", Session_length_ms: ");
      __sb.Append(this.Session_length_ms);
      __sb.Append(", Client_version: ");
      __sb.Append(this.Client_version);
      __sb.Append(", Client_language_code: ");
      __sb.Append(this.Client_language_code);
      if (Mobile_marketing_id != null && __isset.mobile_marketing_id) {
        __sb.Append(", Mobile_marketing_id: ");
        __sb.Append(this.Mobile_marketing_id);
      }
      if (Install_source_name != null && __isset.install_source_name) {
        __sb.Append(", Install_source_name: ");
        __sb.Append(this.Install_source_name);
      }
      if (Connection_type_name != null && __isset.connection_type_name) {
        __sb.Append(", Connection_type_name: ");
        __sb.Append(this.Connection_type_name);
      }
      if (__isset.media_partner_id) {
        __sb.Append(", Media_partner_id: ");
        __sb.Append(this.Media_partner_id);
      }
      if (__isset.website_id) {
        __sb.Append(", Website_id: ");
        __sb.Append(this.Website_id);
      }
      if (Referrer_name != null && __isset.referrer_name) {
        __sb.Append(", Referrer_name: ");
        __sb.Append(this.Referrer_name);
      }
      if (__isset.networkId) {
        __sb.Append(", NetworkId: ");
        __sb.Append(this.NetworkId);
      }
      // A default InstanceId of 0 is not shown unless a setter or Read has raised its flag.
      if (__isset.instanceId) {
        __sb.Append(", InstanceId: ");
        __sb.Append(this.InstanceId);
      }
      __sb.Append(", Timestamp: ");
      __sb.Append(this.Timestamp);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
