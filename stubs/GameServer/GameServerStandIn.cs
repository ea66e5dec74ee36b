// Stand-in for the game server: listens on 127.0.0.1, reads the client's packets (Core.Net's
// PacketFraming), parses each request with the client's own protocol classes and answers from a
// small in-memory state: zone select, version check, accounts (register, login; a second login of
// an account logs its first connection out), the player's state at login (GameServerStandIn.Player.cs)
// with login finished, the player prefs and the cheats (by name, from the parts' cheat table). Any
// other request is answered with its reply class and an error status, so the client's error path
// runs instead of waiting.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using Com.Quabeto.Core.Protocol;
using Com.Quabeto.Core.Protocol.Player;
using Core.Net;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Cheats;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Basic;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Cheats;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Player;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Quest;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data.Quest;
using Gen.Com.Elroria.Warlands.Protocol.Request.Player;
using Gen.Protocol;
using SilentOrbit.ProtocolBuffers;
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;

namespace GameServerStub
{
    /// <remarks>
    /// Partial: each part of the game answers its requests in its own file
    /// (GameServerStandIn.&lt;Part&gt;.cs), which fills <see cref="handlers"/> and <see cref="cheats"/>
    /// in its Add...Handlers method and keeps its own state in <see cref="Account"/>.
    /// </remarks>
    public partial class GameServerStandIn
    {
        public const int ZoneSelectCommand = 999;

        // Version check results, as the client reads them.
        public const int VersionOk = 0;
        public const int VersionTooLow = 1;
        public const int VersionTooHigh = 2;
        public const int WrongStore = 3;

        // Account error codes: 10005 is success for the client; the others are this stand-in's.
        public const int Success = 10005;
        public const int WrongPassword = 10011;
        public const int UnknownAccount = 10018;
        public const int AccountExists = 10012;

        /// <summary> The stand-in's result code of a core request that it does not handle. </summary>
        public const int NotHandled = 10099;

        /// <summary> The main kingdom's map id. </summary>
        public const int MainKingdomMapId = 1;

        /// <summary> The faction every player of the stand-in belongs to (the client's FactionEnum.Lion). </summary>
        public const int FactionId = 119100000;

        /// <summary> A player's home area id: this offset plus the player id. </summary>
        public const int AreaIdOffset = 1000;

        private partial class Account
        {
            public int PlayerId;
            public string Name;
            public string Email;
            public string Password;
            public string Prefs = string.Empty;
        }

        private partial class Session
        {
            public Stream Stream;
            public string Zone;
            public Account Account;
        }

        private readonly object stateLock = new object();
        private readonly List<Account> accounts = new List<Account>();
        private readonly List<Session> sessions = new List<Session>();
        private readonly List<TcpClient> clients = new List<TcpClient>();
        private TcpListener listener;
        private Thread acceptThread;
        private static Dictionary<string, Type> responseTypes;

        /// <summary> Answers by command id, filled by the parts' Add...Handlers methods. </summary>
        private readonly Dictionary<int, Action<Session, BinaryServerCommand>> handlers = new Dictionary<int, Action<Session, BinaryServerCommand>>();

        /// <summary> Cheats by their name in lower case, with the request's parameters. </summary>
        private readonly Dictionary<string, Action<Session, RequestCheatNetwork>> cheats = new Dictionary<string, Action<Session, RequestCheatNetwork>>();

        public GameServerStandIn()
        {
            MinClientVersion = 1027000;
            MaxClientVersion = 1027999;
            Log = message => { };
            handlers[(int)DataMobileCommandType.Cheat] = HandleCheat;
            AddPlayerHandlers();
            AddCastleHandlers();
            AddMilitaryHandlers();
            AddWorldMapHandlers();
            AddSocialHandlers();
            AddProgressHandlers();
            AddSystemHandlers();
        }

        partial void AddPlayerHandlers();

        partial void AddCastleHandlers();

        partial void AddMilitaryHandlers();

        partial void AddWorldMapHandlers();

        partial void AddSocialHandlers();

        partial void AddProgressHandlers();

        partial void AddSystemHandlers();

        /// <summary> Client versions below this get "too low", with StoreUpdateUrl. </summary>
        public int MinClientVersion { get; set; }

        public int MaxClientVersion { get; set; }

        public string StoreUpdateUrl { get; set; }

        public Action<string> Log { get; set; }

        public int Port { get; private set; }

        /// <summary> Starts listening on 127.0.0.1; port 0 picks a free port (see Port). </summary>
        public void Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            acceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "GameServerStandIn" };
            acceptThread.Start();
        }

        public void Stop()
        {
            listener.Stop();
            lock (stateLock)
            {
                foreach (TcpClient client in clients)
                {
                    client.Close();
                }
                clients.Clear();
            }
            acceptThread.Join();
        }

        /// <summary> Closes every client connection, as a server restart would. </summary>
        public void DropConnections()
        {
            lock (stateLock)
            {
                foreach (TcpClient client in clients)
                {
                    client.Close();
                }
                clients.Clear();
            }
        }

        private void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                lock (stateLock)
                {
                    clients.Add(client);
                }
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            Session session;
            try
            {
                Log("client connected from " + client.Client?.RemoteEndPoint);
                session = new Session { Stream = client.GetStream() };
            }
            catch (Exception e) when (e is InvalidOperationException || e is ObjectDisposedException)
            {
                // The stand-in stopped, and closed this client, before its thread ran.
                return;
            }
            lock (stateLock)
            {
                sessions.Add(session);
            }
            var pending = new MemoryStream();
            var buffer = new byte[65536];
            try
            {
                int read;
                while ((read = session.Stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    foreach (BinaryServerCommand request in PacketFraming.Decode(pending, buffer, read))
                    {
                        try
                        {
                            Handle(session, request);
                        }
                        catch (Exception e) when (!(e is IOException || e is ObjectDisposedException))
                        {
                            // A fault of the stand-in's own answer: logged, and the request gets its error reply.
                            Log("request " + request.CommandID + " failed in the stand-in: " + e);
                            AnswerUnhandled(session, request);
                        }
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidDataException)
            {
            }
            client.Close();
            lock (stateLock)
            {
                clients.Remove(client);
                sessions.Remove(session);
            }
            Log("client disconnected");
        }

        private void Reply(Session session, int commandId, IProtoBuf message)
        {
            Reply(session, commandId, message.ToBytes());
        }

        private void Reply(Session session, int commandId, byte[] payload)
        {
            byte[] frame = PacketFraming.Encode(new BinaryServerCommand(commandId, payload));
            lock (session)
            {
                session.Stream.Write(frame, 0, frame.Length);
            }
        }

        private void Handle(Session session, BinaryServerCommand request)
        {
            int id = request.CommandID;
            if (id == ZoneSelectCommand)
            {
                session.Zone = Encoding.UTF8.GetString(request.Payload);
                Log("zone selected: " + session.Zone);
                Reply(session, id, request.Payload);
            }
            else if (id == (int)WLMobileCoreCommand.VersionCheck)
            {
                Reply(session, id, CheckVersion(VersionCheckRequestMsg.Deserialize(request.Payload)));
            }
            else if (id == (int)WLMobileCoreCommand.Register)
            {
                Reply(session, id, Register(RegisterRequestMsg.Deserialize(request.Payload)));
            }
            else if (id == (int)WLMobileCoreCommand.Login)
            {
                LoginResponseMsg response = Login(session, LoginRequestMsg.Deserialize(request.Payload));
                Reply(session, id, response);
                if (response.ErrorCode == Success)
                {
                    SendEntities(session);
                }
            }
            else if (id == (int)WLMobileCoreCommand.Ping)
            {
                Reply(session, id, new PingResponseMsg());
            }
            else if (id == (int)DataMobileCommandType.LoadPlayerPrefs)
            {
                RequestLoadPlayerPrefsNetwork.Deserialize(request.Payload);
                var response = new ResponseLoadPlayerPrefsNetwork { StatusCode = StatusForSession(session) };
                if (session.Account != null)
                {
                    lock (stateLock)
                    {
                        response.Prefs = session.Account.Prefs;
                    }
                }
                Reply(session, id, response);
            }
            else if (id == (int)DataMobileCommandType.SavePlayerPrefs)
            {
                var save = RequestSavePlayerPrefsNetwork.Deserialize(request.Payload);
                if (session.Account != null)
                {
                    lock (stateLock)
                    {
                        session.Account.Prefs = save.Prefs ?? string.Empty;
                    }
                }
                Reply(session, id, new ResponseSavePlayerPrefsNetwork { StatusCode = StatusForSession(session) });
            }
            else if (id == (int)DataMobileCommandType.FinishedQuestsInfo)
            {
                // The player's quests whose reward is collected.
                var response = new ResponseFinishedQuestsInfoNetwork { StatusCode = StatusForSession(session) };
                if (session.Account != null)
                {
                    lock (stateLock)
                    {
                        response.FinishedQuestIds = session.Account.Quests
                            .Where(q => q.State.Value == DataQuestStateNetwork.DataQuestStateType.COLLECTED)
                            .Select(q => q.QuestId).ToList();
                    }
                }
                Reply(session, id, response);
            }
            else if (handlers.ContainsKey(id))
            {
                handlers[id](session, request);
            }
            else
            {
                AnswerUnhandled(session, request);
            }
        }

        private VersionCheckResponseMsg CheckVersion(VersionCheckRequestMsg request)
        {
            var response = new VersionCheckResponseMsg { ServerVersion = "stand-in", ServerCoreVersion = "stand-in" };
            int version;
            if (request.StoreName != "itunes" && request.StoreName != "googleplay")
            {
                response.Result = WrongStore;
            }
            else if (!int.TryParse(request.ClientVersion, out version) || version < MinClientVersion)
            {
                response.Result = VersionTooLow;
                response.StoreUpdateUrl = StoreUpdateUrl ?? string.Empty;
            }
            else
            {
                response.Result = version > MaxClientVersion ? VersionTooHigh : VersionOk;
            }
            Log("version check: client " + request.ClientVersion + " (" + request.StoreName + ") -> result " + response.Result);
            return response;
        }

        private RegisterResponseMsg Register(RegisterRequestMsg request)
        {
            lock (stateLock)
            {
                if (string.IsNullOrEmpty(request.Email) || string.IsNullOrEmpty(request.Password) || FindAccount(request.Email) != null)
                {
                    Log("register refused: " + request.Email);
                    return new RegisterResponseMsg { ErrorCode = AccountExists, RegResult = string.Empty };
                }
                var account = new Account
                {
                    PlayerId = accounts.Count + 1,
                    Name = request.PlayerName,
                    Email = request.Email,
                    Password = request.Password,
                };
                CreatePlayerState(account);
                CreateProgressState(account);
                accounts.Add(account);
                Log("registered player " + account.PlayerId + " " + account.Email);
                return new RegisterResponseMsg
                {
                    ErrorCode = Success,
                    RegResult = "{\"PID\":" + account.PlayerId + ",\"NAME\":\"" + JsonText(account.Name) + "\",\"EMAIL\":\"" + JsonText(account.Email) + "\"}",
                };
            }
        }

        private LoginResponseMsg Login(Session session, LoginRequestMsg request)
        {
            lock (stateLock)
            {
                Account account = FindAccount(request.NameOrMail);
                if (account == null)
                {
                    Log("login refused, unknown account: " + request.NameOrMail);
                    return new LoginResponseMsg { ErrorCode = UnknownAccount, LoginResult = "unknown account" };
                }
                if (account.Password != request.Password)
                {
                    Log("login refused, wrong password: " + request.NameOrMail);
                    return new LoginResponseMsg { ErrorCode = WrongPassword, LoginResult = "wrong password" };
                }
                foreach (Session other in sessions.Where(s => s.Account == account && s != session).ToList())
                {
                    other.Account = null;
                    try
                    {
                        Reply(other, (int)DataMobileCommandType.Logout, new ResponseLogoutNetwork
                        {
                            StatusCode = Status(DataStatusCodeNetwork.DataStatusCodeType.OK),
                            Reason = new DataLogoutReasonNetwork { Value = DataLogoutReasonNetwork.DataLogoutReasonType.OTHER_DEVICE }
                        });
                        Log("logged out the first connection of player " + account.PlayerId);
                    }
                    catch (Exception e) when (e is IOException || e is ObjectDisposedException)
                    {
                        // That connection is gone already.
                    }
                }
                session.Account = account;
                Log("logged in player " + account.PlayerId + " " + account.Email);
                return new LoginResponseMsg { ErrorCode = Success, LoginResult = "{\"PID\":" + account.PlayerId + "}" };
            }
        }

        /// <summary>
        /// The player's state (SendLoginState: its entities, among them the home area on the main
        /// kingdom's map), then login finished, which carries the area again: the client then takes
        /// it as its own active area.
        /// </summary>
        private void SendEntities(Session session)
        {
            int playerId = session.Account.PlayerId;
            DataEntityTokenNetwork player = Token(playerId, DataEntityTypeNetwork.DataEntityTypeType.PLAYER);
            DataEntityTokenNetwork area = Token(AreaIdOffset + playerId, DataEntityTypeNetwork.DataEntityTypeType.AREA);
            SendLoginState(session);
            Reply(session, (int)DataMobileCommandType.LoginFinished, new ResponseLoginFinishedNetwork
            {
                StatusCode = Status(DataStatusCodeNetwork.DataStatusCodeType.OK),
                EntityUpdates = new List<DataEntityUpdateNetwork> { OwnEntity(area, player) }
            });
            SendMilitaryLoginState(session);
            Log("sent the entities of player " + playerId + " (home area " + area.EntityId + ")");
        }

        private static DataEntityTokenNetwork Token(int id, DataEntityTypeNetwork.DataEntityTypeType type)
        {
            return new DataEntityTokenNetwork { EntityId = id, EntityType = new DataEntityTypeNetwork { Value = type } };
        }

        private static DataEntityUpdateNetwork OwnEntity(DataEntityTokenNetwork token, DataEntityTokenNetwork parent)
        {
            return new DataEntityUpdateNetwork { EntityToken = token, ParentEntityToken = parent, IsOwnEntity = true };
        }

        /// <summary> By email; by player name only when one account has that name. </summary>
        private Account FindAccount(string nameOrMail)
        {
            Account byMail = accounts.FirstOrDefault(a => string.Equals(a.Email, nameOrMail, StringComparison.OrdinalIgnoreCase));
            if (byMail != null)
            {
                return byMail;
            }
            List<Account> byName = accounts.Where(a => a.Name != null && a.Name == nameOrMail).ToList();
            return byName.Count == 1 ? byName[0] : null;
        }

        /// <summary>
        /// The Cheat request: the cheat of that name (in lower case) in the parts' table, for a
        /// logged-in player; any other cheat is answered OK and changes nothing.
        /// </summary>
        private void HandleCheat(Session session, BinaryServerCommand request)
        {
            RequestCheatNetwork cheat = RequestCheatNetwork.Deserialize(request.Payload);
            string name = (cheat.CheatName ?? string.Empty).Trim().ToLowerInvariant();
            Action<Session, RequestCheatNetwork> run;
            Log("cheat " + name + " " + string.Join(" ", cheat.Params));
            if (session.Account == null)
            {
                ReplyCheat(session, cheat, "not logged in", null, false);
            }
            else if (cheats.TryGetValue(name, out run))
            {
                lock (stateLock)
                {
                    run(session, cheat);
                }
            }
            else
            {
                ReplyCheat(session, cheat, "no change", null);
            }
        }

        /// <summary> The Cheat reply; an entity update, when given, carries what the cheat changed. </summary>
        private void ReplyCheat(Session session, RequestCheatNetwork cheat, string message, DataEntityUpdateNetwork update, bool ok = true)
        {
            Reply(session, (int)DataMobileCommandType.Cheat, new ResponseCheatNetwork
            {
                StatusCode = Status(ok ? DataStatusCodeNetwork.DataStatusCodeType.OK : DataStatusCodeNetwork.DataStatusCodeType.ERROR_UNDEFINED),
                CheatCommand = cheat.CheatName ?? string.Empty,
                Message = message,
                EntityUpdates = update != null ? new List<DataEntityUpdateNetwork> { update } : new List<DataEntityUpdateNetwork>()
            });
        }

        /// <summary>
        /// A request with no answer of its own gets its reply class with an error status (a core
        /// reply: the stand-in's NotHandled result code); a request with no reply class gets an empty
        /// reply, which still gives the client's lock back.
        /// </summary>
        private void AnswerUnhandled(Session session, BinaryServerCommand request)
        {
            string name = request.CommandID < ZoneSelectCommand ? ((DataMobileCommandType)request.CommandID).ToString() : ((WLMobileCoreCommand)request.CommandID).ToString();
            Log("request " + request.CommandID + " (" + name + ") is not handled by the stand-in");
            if (request.CommandID > ZoneSelectCommand)
            {
                Type coreType = typeof(LoginResponseMsg).Assembly.GetTypes().FirstOrDefault(t => t.Name == name.Replace("Logic", string.Empty) + "ResponseMsg");
                PropertyInfo code = coreType != null ? coreType.GetProperty("ResponseCode") : null;
                var coreReply = coreType != null ? (IProtoBuf)Activator.CreateInstance(coreType) : null;
                if (code != null)
                {
                    code.SetValue(coreReply, Convert.ChangeType(NotHandled, code.PropertyType));
                }
                Reply(session, request.CommandID, coreReply != null ? coreReply.ToBytes() : new byte[0]);
                return;
            }
            Type responseType = FindResponseType(name);
            PropertyInfo statusProperty = responseType != null ? responseType.GetProperty("StatusCode", typeof(DataStatusCodeNetwork)) : null;
            if (statusProperty == null)
            {
                Reply(session, request.CommandID, new byte[0]);
                return;
            }
            var response = (IProtoBuf)Activator.CreateInstance(responseType);
            statusProperty.SetValue(response, Status(DataStatusCodeNetwork.DataStatusCodeType.ERROR_UNDEFINED));
            Reply(session, request.CommandID, response);
        }

        private static Type FindResponseType(string commandName)
        {
            if (responseTypes == null)
            {
                responseTypes = typeof(DataStatusCodeNetwork).Assembly.GetTypes()
                    .Where(t => t.Name.StartsWith("Response") && t.Name.EndsWith("Network") && typeof(IProtoBuf).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null)
                    .GroupBy(t => t.Name).ToDictionary(g => g.Key, g => g.First());
            }
            Type type;
            responseTypes.TryGetValue("Response" + commandName + "Network", out type);
            return type;
        }

        private static DataStatusCodeNetwork StatusForSession(Session session)
        {
            return Status(session.Account != null ? DataStatusCodeNetwork.DataStatusCodeType.OK : DataStatusCodeNetwork.DataStatusCodeType.ERROR_ACCESS_DENIED);
        }

        private static DataStatusCodeNetwork Status(DataStatusCodeNetwork.DataStatusCodeType value)
        {
            return new DataStatusCodeNetwork { Value = value };
        }

        private static string JsonText(string text)
        {
            return (text ?? string.Empty).Replace("\\", "\\\\").Replace("\"", "\\\"");
        }
    }
}
