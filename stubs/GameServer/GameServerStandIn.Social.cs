// Stand-in for the game server, its social part: the alliances (info, members, management, kick,
// leave, invites, donations to the stock, researches, help requests, chat), the trades between
// castles, the player info of every player (the accounts, the alliances' members and the owners of
// the foreign heroes on the map) and the rankings of the players and alliances, the mailbox (mails
// with their bodies, sending to a player or an alliance, deleting) and the player's rename, and the
// storage room of a member's area that a trade may fill. Besides the accounts' own alliances there
// is one other alliance of players that no client plays (its members, like an alliance's second
// member until the map puts his castle beside the player's, live only in this state).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Gen.Com.Elroria.Warlands.Base.Constant;
using Gen.Com.Elroria.Warlands.Base.Data;
using Gen.Com.Elroria.Warlands.Base.Data.Chat;
using Gen.Com.Elroria.Warlands.Base.Data.Constant;
using Gen.Com.Elroria.Warlands.Base.Data.Player.Mail;
using Gen.Com.Elroria.Warlands.Base.Entity.Api;
using Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance;
using Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Player;
using Gen.Com.Elroria.Warlands.Base.Entity.Impl;
using Gen.Com.Elroria.Warlands.Base.Handler.Impl.Alliance;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Area;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Cheats;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Mail;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Player;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Research;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data.Area;
using Gen.Com.Elroria.Warlands.Protocol.Data.Player;
using Gen.Com.Elroria.Warlands.Protocol.Data.Ranking;
using Gen.Com.Elroria.Warlands.Protocol.Request.Alliance;
using Gen.Com.Elroria.Warlands.Protocol.Request.Mail;
using Gen.Com.Elroria.Warlands.Protocol.Request.Player;
using Gen.Com.Elroria.Warlands.Protocol.Request.Ranking;
using Gen.Com.Elroria.Warlands.Protocol.Response.Ranking;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api;
using EntityType = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DataEntityTypeType;
using StatusType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DataStatusCodeType;
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;
using DonateRequest = Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestDonateToAllianceNetwork;

namespace GameServerStub
{
    public partial class GameServerStandIn
    {
        /// <summary> The other alliance's id (the accounts' alliances have AllianceIdOffset + player id). </summary>
        public const int OtherAllianceId = AllianceIdOffset;

        /// <summary> The other alliance's players: this offset plus a number. </summary>
        public const int OtherPlayerIdOffset = 7000;

        /// <summary> Helpers a help request takes at most. </summary>
        public const int HelpCapacity = 5;

        /// <summary> Seconds that a trade is under way, a research runs, a rename costs in gems (ItemsXml's 112100008). </summary>
        public const int TradingSeconds = 600;
        public const int ResearchSeconds = 3600;
        public const int AllianceRenameGems = 100;

        /// <summary> The alliance researches' levels and what they cost from the alliance's stock (ItemsXml's research levels). </summary>
        private static readonly Dictionary<int, KeyValuePair<int, int>> ResearchCosts = new Dictionary<int, KeyValuePair<int, int>>
        {
            { 138100001, new KeyValuePair<int, int>(Wood, 100) },
            { 138100002, new KeyValuePair<int, int>(Wood, 200) },
            { 138100011, new KeyValuePair<int, int>(Stone, 100) }
        };

        /// <summary> The storage capacities of an area (ItemsXml's properties) by the resource they hold. </summary>
        private static readonly Dictionary<int, int> StorageCapacities = new Dictionary<int, int>
        {
            { 101100040, Wood }, { 101100021, Stone }, { 101100041, Food }, { 101100152, Iron }, { 101100153, Sulfur }
        };

        /// <summary> The wood in the second member's castle: his storage has room for little more. </summary>
        public const int AllyWood = 4700;

        /// <summary> Rows of a ranking page. </summary>
        public const int RankingPageSize = 10;

        private static readonly Regex NameForm = new Regex(@"^[\p{L}\p{N} _\-]+$");

        public partial class AllianceMember
        {
            public int Level = 1;
            public int Honor;
            public int Fear;
            public bool IsOnline;
            public int ResourceDonation;
            public int GemsDonation;
            public int X;
            public int Y;
        }

        /// <remarks> The first member leads the alliance. </remarks>
        public partial class Alliance
        {
            public string Description = string.Empty;
            public bool IsOpen = true;
            public Dictionary<int, double> Stock = new Dictionary<int, double>();
            public int ActiveResearchLevel;
            public DateTime ResearchEnd;
            public List<int> FinishedResearchLevels = new List<int>();
            public List<DataAllianceChatMessageNetwork> Chat = new List<DataAllianceChatMessageNetwork>();
            public List<DataAllianceHelpViewNetwork> Helps = new List<DataAllianceHelpViewNetwork>();
            public int NextHelpId = 1;
        }

        private class Trade
        {
            public int StartAreaId;
            public int TargetAreaId;
            public List<DataIntegerTupleNetwork> Resources;
        }

        private partial class Account
        {
            public Dictionary<int, string> MailBodies = new Dictionary<int, string>();
            public List<Trade> Trades = new List<Trade>();
        }

        private partial class Session
        {
            /// <summary> The chat history and the help requests went out with the first member list. </summary>
            public bool SocialSent;
        }

        /// <summary> A player as the social answers show it: an account, or a member that no client plays. </summary>
        private class PlayerView
        {
            public int Id;
            public string Name;
            public Alliance Alliance;
            public int Honor;
            public int Fear;
            public int Level;
            public int AreaId;
            public int X;
            public int Y;
            public Account Account;
        }

        private Alliance otherAlliance;

        /// <summary> The alliances that their accounts have left, while they have members. </summary>
        private readonly List<Alliance> leftAlliances = new List<Alliance>();

        /// <summary>
        /// The social part of a new account's state: the welcome mail's body, the second member's
        /// values and his request for help.
        /// </summary>
        private static void CreateSocialState(Account account)
        {
            account.MailBodies[account.Mails[0].MailId] = "Glad to have you with us. Ask in the chat when you need help with a building.";
            AllianceMember ally = account.Alliance.Members[1];
            ally.Level = 2;
            ally.Honor = 40;
            ally.Fear = 5;
            ally.X = account.AreaX - 4;
            ally.Y = account.AreaY - 3;
            account.Alliance.Helps.Add(new DataAllianceHelpViewNetwork
            {
                HelpId = account.Alliance.NextHelpId++,
                MemberId = ally.PlayerId,
                AllianceId = account.Alliance.Id,
                AreaId = AreaIdOffset + ally.PlayerId,
                XmlId = 102200040,
                HelpingMembers = new List<int>(),
                MaxCapacity = HelpCapacity
            });
        }

        /// <summary>
        /// The alliance's second member as a player of his own, with the values that the member list
        /// shows and his castle where he lives; null when he is no member of the player's alliance.
        /// </summary>
        private Account AllyOnMap(Account account)
        {
            AllianceMember member = account.Alliance != null ? account.Alliance.Members.FirstOrDefault(m => m.PlayerId == AllyIdOffset + account.PlayerId) : null;
            if (member == null)
            {
                return null;
            }
            var ally = new Account { PlayerId = member.PlayerId, Name = member.Name };
            CreatePlayerState(ally);
            ally.Alliance = account.Alliance;
            ally.AreaX = member.X;
            ally.AreaY = member.Y;
            ally.PlayerItems[Honor] = member.Honor;
            ally.PlayerItems[Fear] = member.Fear;
            ally.PlayerItems[Xp] = LevelXp[member.Level - 1];
            ally.AreaItems[Wood] = AllyWood;
            accounts.Add(ally);
            return ally;
        }

        /// <summary> The room left in the area's storage: per capacity, its value in ItemsXml less what the area holds. </summary>
        private static List<DataIntegerTupleNetwork> StorageRoom(Account account)
        {
            return StorageCapacities.Select(capacity =>
            {
                double held;
                account.AreaItems.TryGetValue(capacity.Value, out held);
                return new DataIntegerTupleNetwork { Value1 = capacity.Key, Value2 = (int)Math.Max(0, BalancingValue(capacity.Key) - held) };
            }).ToList();
        }

        private Alliance OtherAlliance
        {
            get
            {
                if (otherAlliance == null)
                {
                    otherAlliance = new Alliance { Id = OtherAllianceId, Name = "Iron Wolves", Tag = "IW", Description = "We guard the northern pass", IsOpen = false };
                    otherAlliance.Members.Add(new AllianceMember { PlayerId = OtherPlayerIdOffset + 1, Name = "Ragna", Level = 2, Honor = 90, Fear = 30, X = 56, Y = 47 });
                    otherAlliance.Members.Add(new AllianceMember { PlayerId = OtherPlayerIdOffset + 2, Name = "Osric", Level = 1, Honor = 15, Fear = 60, X = 44, Y = 55 });
                }
                return otherAlliance;
            }
        }

        private IEnumerable<Alliance> Alliances()
        {
            return accounts.Where(a => a.Alliance != null).Select(a => a.Alliance).Concat(leftAlliances.Where(a => a.Members.Count > 0)).Concat(new[] { OtherAlliance }).Distinct();
        }

        private IEnumerable<PlayerView> Players()
        {
            foreach (Account account in accounts)
            {
                yield return new PlayerView
                {
                    Id = account.PlayerId, Name = account.Name ?? string.Empty, Alliance = account.Alliance, Honor = (int)account.PlayerItems[Honor],
                    Fear = (int)account.PlayerItems[Fear], Level = account.Level, AreaId = account.AreaId, X = account.AreaX, Y = account.AreaY, Account = account
                };
            }
            foreach (Alliance alliance in Alliances())
            {
                foreach (AllianceMember member in alliance.Members.Where(m => !accounts.Any(a => a.PlayerId == m.PlayerId)))
                {
                    yield return new PlayerView
                    {
                        Id = member.PlayerId, Name = member.Name, Alliance = alliance, Honor = member.Honor, Fear = member.Fear,
                        Level = member.Level, AreaId = AreaIdOffset + member.PlayerId, X = member.X, Y = member.Y
                    };
                }
            }
            // The owners of the foreign heroes on the map (a raid's attacker) that are neither an
            // account nor an alliance member: known by what their hero tells, without a castle.
            foreach (DataWorldMapHeroNetwork hero in battles.Select(b => b.Attacker).GroupBy(h => h.OwnerId).Select(owned => owned.First()))
            {
                if (!accounts.Any(a => a.PlayerId == hero.OwnerId) && !Alliances().Any(alliance => alliance.Members.Any(m => m.PlayerId == hero.OwnerId)))
                {
                    yield return new PlayerView { Id = hero.OwnerId, Name = hero.PlayerName ?? string.Empty, Level = hero.PlayerLevel };
                }
            }
        }

        private PlayerView FindPlayer(int playerId)
        {
            return Players().FirstOrDefault(p => p.Id == playerId);
        }

        private int AllianceHonor(Alliance alliance)
        {
            return Players().Where(p => p.Alliance == alliance).Sum(p => p.Honor);
        }

        /// <summary> The honour and fear that the levels after the first need (ItemsXml's honour and fear levels). </summary>
        private static readonly int[] ReputationLevels = { 0, 100 };

        partial void AddSocialHandlers()
        {
            handlers[(int)DataMobileCommandType.PlayerInfo] = (session, request) =>
                Answer(session, request, () => PlayerInfoOf(session, RequestPlayerInfoNetwork.Deserialize(request.Payload).PlayerIdToRequest));
            // The reputation cheats keep the player's honour and fear levels in step with the values:
            // a changed level reaches the client (player info) before the value that changed it.
            cheats["addhonor"] = (session, cheat) => ChangeReputation(session, cheat, Honor, ParseInt(cheat.Params, 0), true);
            cheats["addfear"] = (session, cheat) => ChangeReputation(session, cheat, Fear, ParseInt(cheat.Params, 0), true);
            cheats["removefear"] = (session, cheat) => ChangeReputation(session, cheat, Fear, -ParseInt(cheat.Params, 0), true);
            cheats["resetfear"] = (session, cheat) => ChangeReputation(session, cheat, Fear, 0, false);
            cheats["createmail"] = CreateMail;
            AddAllianceHandlers();
            AddAllianceActionHandlers();
            AddRankingHandlers();
            AddMailHandlers();
        }

        private void AddAllianceHandlers()
        {
            handlers[(int)DataMobileCommandType.AllianceInfo] = (session, request) => Answer(session, request, () =>
            {
                Alliance alliance = Alliances().FirstOrDefault(a => a.Id == RequestAllianceInfoNetwork.Deserialize(request.Payload).AllianceId);
                return alliance == null ? new ResponseAllianceInfoNetwork { StatusCode = Status(StatusType.INVALID_ALLIANCE) }
                    : new ResponseAllianceInfoNetwork { StatusCode = Status(StatusType.OK), Alliance = AllianceView(alliance) };
            });
            handlers[(int)DataMobileCommandType.AllianceMembersInfo] = (session, request) =>
            {
                int allianceId = RequestAllianceMembersInfoNetwork.Deserialize(request.Payload).AllianceId;
                lock (stateLock)
                {
                    Alliance alliance = Alliances().FirstOrDefault(a => a.Id == allianceId);
                    Reply(session, request.CommandID, alliance == null || session.Account == null
                        ? new ResponseAllianceMembersInfoNetwork { StatusCode = Status(StatusType.INVALID_ALLIANCE) }
                        : new ResponseAllianceMembersInfoNetwork { StatusCode = Status(StatusType.OK), Members = alliance.Members.Select(m => MemberView(alliance, m)).ToList() });
                    if (alliance != null && alliance == OwnAlliance(session) && !session.SocialSent)
                    {
                        // The chat's first member list (the chat's start) brings its history and the help requests.
                        session.SocialSent = true;
                        Reply(session, (int)DataMobileCommandType.AllianceChatInfo, new ResponseAllianceChatInfoNetwork { StatusCode = Status(StatusType.OK), Chat = alliance.Chat });
                        Reply(session, (int)DataMobileCommandType.UpdateAllianceHelps, new ResponseUpdateAllianceHelpsNetwork { StatusCode = Status(StatusType.OK), AllianceHelps = alliance.Helps });
                    }
                }
            };
            handlers[(int)DataMobileCommandType.PostInAllianceChat] = (session, request) =>
            {
                string text = RequestPostInAllianceChatNetwork.Deserialize(request.Payload).Text ?? string.Empty;
                lock (stateLock)
                {
                    Alliance alliance = OwnAlliance(session);
                    if (alliance == null || text.Trim().Length == 0)
                    {
                        Reply(session, request.CommandID, new ResponsePostInAllianceChatNetwork { StatusCode = Status(alliance == null ? StatusType.PLAYER_NOT_IN_ALLIANCE : StatusType.EMPTY_TEXT) });
                        return;
                    }
                    var message = new DataAllianceChatMessageNetwork { SenderId = session.Account.PlayerId, SenderName = session.Account.Name ?? string.Empty, SendingTime = UnixNow(), Text = text };
                    alliance.Chat.Add(message);
                    Log("chat of " + alliance.Name + ": " + message.SenderName + ": " + text);
                    // The post goes to every member online, the poster among them.
                    ToMembers(alliance, null, request.CommandID, new ResponsePostInAllianceChatNetwork { StatusCode = Status(StatusType.OK), ChatMessage = message });
                }
            };
            handlers[(int)DataMobileCommandType.ChangeAllianceName] = (session, request) => Answer(session, request, () =>
            {
                var change = RequestChangeAllianceNameNetwork.Deserialize(request.Payload);
                string name = (change.NewName ?? string.Empty).Trim();
                Alliance alliance = OwnAlliance(session);
                StatusType status = Manage(session, alliance)
                    ?? (name.Length == 0 || !NameForm.IsMatch(name) ? StatusType.INVALID_ALLIANCE_NAME
                    : Alliances().Any(a => a != alliance && string.Equals(a.Name, name, StringComparison.OrdinalIgnoreCase)) ? StatusType.ALLIANCE_NAME_ALREADY_USED
                    : session.Account.PlayerItems[Gems] < AllianceRenameGems ? StatusType.NOT_ENOUGH_GEMS : StatusType.OK);
                var reply = new ResponseChangeAllianceNameNetwork { StatusCode = Status(status), AllianceId = change.AllianceId, NewName = name };
                if (status == StatusType.OK)
                {
                    alliance.Name = name;
                    session.Account.PlayerItems[Gems] -= AllianceRenameGems;
                    reply.EntityUpdates = new List<DataEntityUpdateNetwork> { PlayerEntity(session.Account, true) };
                }
                Log("alliance rename to '" + name + "': " + status);
                return reply;
            });
            handlers[(int)DataMobileCommandType.ChangeAlliancePublicDescription] = (session, request) => Answer(session, request, () =>
            {
                string text = RequestChangeAlliancePublicDescriptionNetwork.Deserialize(request.Payload).NewPublicDescription ?? string.Empty;
                Alliance alliance = OwnAlliance(session);
                StatusType status = Manage(session, alliance) ?? StatusType.OK;
                if (status == StatusType.OK)
                {
                    alliance.Description = text;
                }
                return new ResponseChangeAlliancePublicDescriptionNetwork { StatusCode = Status(status), Description = status == StatusType.OK ? text : string.Empty };
            });
            handlers[(int)DataMobileCommandType.ChangeAllianceState] = (session, request) => Answer(session, request, () =>
            {
                Alliance alliance = OwnAlliance(session);
                StatusType status = Manage(session, alliance) ?? StatusType.OK;
                if (status == StatusType.OK)
                {
                    alliance.IsOpen = !alliance.IsOpen;
                }
                return new ResponseChangeAllianceStateNetwork { StatusCode = Status(status), AllianceIsOpen = alliance != null && alliance.IsOpen };
            });
            handlers[(int)DataMobileCommandType.KickPlayerFromAlliance] = (session, request) => Answer(session, request, () =>
            {
                int kicked = RequestKickPlayerFromAllianceNetwork.Deserialize(request.Payload).AllianceMemberIdToKick;
                Alliance alliance = OwnAlliance(session);
                AllianceMember member = alliance != null ? alliance.Members.FirstOrDefault(m => m.PlayerId == kicked) : null;
                StatusType status = Manage(session, alliance) ?? (member == null ? StatusType.INVALID_ALLIANCE_MEMBER
                    : kicked == session.Account.PlayerId ? StatusType.MAY_NOT_MANAGE_TARGET : StatusType.OK);
                var reply = new ResponseKickPlayerFromAllianceNetwork { StatusCode = Status(status) };
                if (status == StatusType.OK)
                {
                    reply.EntityUpdates = new List<DataEntityUpdateNetwork> { Leave(alliance, member) };
                }
                Log("kick of " + kicked + ": " + status);
                return reply;
            });
            handlers[(int)DataMobileCommandType.LeaveAlliance] = (session, request) => Answer(session, request, () =>
            {
                Alliance alliance = OwnAlliance(session);
                if (alliance == null)
                {
                    return new ResponseLeaveAllianceNetwork { StatusCode = Status(StatusType.PLAYER_NOT_IN_ALLIANCE) };
                }
                DataEntityUpdateNetwork update = Leave(alliance, alliance.Members.First(m => m.PlayerId == session.Account.PlayerId));
                return new ResponseLeaveAllianceNetwork { StatusCode = Status(StatusType.OK), LeavingMembershipId = session.Account.PlayerId, EntityUpdates = new List<DataEntityUpdateNetwork> { update } };
            });
            handlers[(int)DataMobileCommandType.InviteToAlliance] = (session, request) => Answer(session, request, () =>
            {
                int invited = RequestInviteToAllianceNetwork.Deserialize(request.Payload).InvitedPlayerId;
                Alliance alliance = OwnAlliance(session);
                PlayerView player = FindPlayer(invited);
                StatusType status = alliance == null ? StatusType.PLAYER_NOT_IN_ALLIANCE
                    : player == null ? StatusType.INVALID_PLAYER
                    : player.Alliance == alliance ? StatusType.ALREADY_IN_ALLIANCE
                    : player.Account != null && player.Account.Mails.Any(m => m.Type.Value == DataMailTypeNetwork.DataMailTypeType.ALLIANCE_INVITE && m.SenderId == alliance.Id) ? StatusType.ALREADY_INVITED_TO_ALLIANCE
                    : StatusType.OK;
                if (status == StatusType.OK && player.Account != null)
                {
                    // The invite is a mail from the alliance; a player that no client plays does not answer it.
                    SendMail(player.Account, alliance.Id, alliance.Name, DataMailTypeNetwork.DataMailTypeType.ALLIANCE_INVITE, "Invitation to " + alliance.Name,
                        (session.Account.Name ?? string.Empty) + " invites you to join " + alliance.Name + ".");
                }
                Log("invite of " + invited + " to " + (alliance != null ? alliance.Name : "no alliance") + ": " + status);
                return new ResponseInviteToAllianceNetwork { StatusCode = Status(status) };
            });
            handlers[(int)DataMobileCommandType.AcceptAllianceInvite] = (session, request) => Answer(session, request, () =>
            {
                int allianceId = RequestAcceptAllianceInviteNetwork.Deserialize(request.Payload).AllianceToJoinId;
                Account account = session.Account;
                Alliance alliance = Alliances().FirstOrDefault(a => a.Id == allianceId);
                DataMailNetwork invite = account.Mails.FirstOrDefault(m => m.Type.Value == DataMailTypeNetwork.DataMailTypeType.ALLIANCE_INVITE && m.SenderId == allianceId);
                StatusType status = alliance == null ? StatusType.INVALID_ALLIANCE : invite == null ? StatusType.PLAYER_HAS_NO_INVITE
                    : account.Alliance != null ? StatusType.ALREADY_IN_ALLIANCE : StatusType.OK;
                var reply = new ResponseAcceptAllianceInviteNetwork { StatusCode = Status(status) };
                if (status == StatusType.OK)
                {
                    account.Mails.Remove(invite);
                    alliance.Members.Add(new AllianceMember { PlayerId = account.PlayerId, Name = account.Name });
                    account.Alliance = alliance;
                    reply.EntityUpdates = new List<DataEntityUpdateNetwork>
                    {
                        new DataEntityUpdateNetwork { EntityToken = Token(alliance.Id, EntityType.ALLIANCE), ParentEntityToken = Token(FactionId, EntityType.FACTION), IsOwnEntity = true },
                        PlayerEntity(account, true)
                    };
                }
                Log("player " + account.PlayerId + " joins alliance " + allianceId + ": " + status);
                return reply;
            });
        }

        private void AddAllianceActionHandlers()
        {
            handlers[(int)DataMobileCommandType.DonateToAlliance] = (session, request) => Answer(session, request, () =>
            {
                var donate = DonateRequest.Deserialize(request.Payload);
                Account account = session.Account;
                Alliance alliance = OwnAlliance(session);
                List<DataIntegerTupleNetwork> resources = donate.DonatedResources.Where(r => r.Value2 > 0).ToList();
                StatusType status = alliance == null ? StatusType.PLAYER_NOT_IN_ALLIANCE
                    : donate.StartAreaId != account.AreaId ? StatusType.INVALID_AREA
                    : resources.Count == 0 ? StatusType.INVALID_AMOUNT
                    : resources.Any(r => !account.AreaItems.ContainsKey(r.Value1) || account.AreaItems[r.Value1] < r.Value2) ? StatusType.INSUFFICIENT_AMOUNT : StatusType.OK;
                var reply = new ResponseDonateToAllianceNetwork { StatusCode = Status(status), AllianceId = alliance != null ? alliance.Id : -1 };
                if (status == StatusType.OK)
                {
                    AllianceMember member = alliance.Members.First(m => m.PlayerId == account.PlayerId);
                    foreach (DataIntegerTupleNetwork resource in resources)
                    {
                        Add(account.AreaItems, resource.Value1, -resource.Value2);
                        Add(alliance.Stock, resource.Value1, resource.Value2);
                        member.ResourceDonation += resource.Value2;
                    }
                    reply.EntityUpdates = new List<DataEntityUpdateNetwork> { AreaEntity(account, true), AllianceEntity(alliance) };
                }
                Log("donation of " + string.Join(", ", resources.Select(r => r.Value2 + " of " + r.Value1)) + ": " + status);
                return reply;
            });
            handlers[(int)DataMobileCommandType.StartTrading] = (session, request) => Answer(session, request, () =>
            {
                var start = RequestStartTradingNetwork.Deserialize(request.Payload);
                Account account = session.Account;
                PlayerView target = Players().FirstOrDefault(p => p.AreaId == start.TargetAreaId);
                List<DataIntegerTupleNetwork> resources = start.SendedResources.Where(r => r.Value2 > 0).ToList();
                StatusType status = start.StartAreaId != account.AreaId ? StatusType.INVALID_AREA
                    : target == null || target.Alliance == null || target.Alliance != account.Alliance || target.Account == account ? StatusType.PLAYERS_NOT_IN_SAME_ALLIANCE
                    : account.Trades.Any(t => t.StartAreaId == start.StartAreaId) ? StatusType.INVALID_TRADING
                    : resources.Count == 0 ? StatusType.INVALID_AMOUNT
                    : resources.Any(r => !account.AreaItems.ContainsKey(r.Value1) || account.AreaItems[r.Value1] < r.Value2) ? StatusType.INSUFFICIENT_AMOUNT : StatusType.OK;
                var reply = new ResponseStartTradingNetwork { StatusCode = Status(status), MapId = MainKingdomMapId };
                if (status == StatusType.OK)
                {
                    resources.ForEach(r => Add(account.AreaItems, r.Value1, -r.Value2));
                    account.Trades.Add(new Trade { StartAreaId = start.StartAreaId, TargetAreaId = start.TargetAreaId, Resources = resources });
                    reply.TradingTime = TradingSeconds;
                    reply.EntityUpdates = new List<DataEntityUpdateNetwork> { AreaEntity(account, true) };
                }
                Log("trade from area " + start.StartAreaId + " to " + start.TargetAreaId + " of " + string.Join(", ", resources.Select(r => r.Value2 + " of " + r.Value1)) + ": " + status);
                return reply;
            });
            handlers[(int)DataMobileCommandType.GetAllianceAreaInfo] = (session, request) => Answer(session, request, () =>
            {
                int playerId = RequestGetAllianceAreaInfoNetwork.Deserialize(request.Payload).TargetPlayerId;
                PlayerView target = FindPlayer(playerId);
                StatusType status = target == null ? StatusType.INVALID_PLAYER
                    : target.Alliance == null || target.Alliance != session.Account.Alliance || target.Account == session.Account ? StatusType.PLAYERS_NOT_IN_SAME_ALLIANCE
                    : target.Account == null ? StatusType.INVALID_AREA : StatusType.OK;
                var reply = new ResponseGetAllianceAreaInfoNetwork { StatusCode = Status(status), TargetPlayerId = playerId };
                if (status == StatusType.OK)
                {
                    reply.StorageCapacityMainKingdom = StorageRoom(target.Account);
                }
                Log("storage room of player " + playerId + ": " + (status == StatusType.OK ? string.Join(", ", reply.StorageCapacityMainKingdom.Select(r => r.Value2 + " of " + r.Value1)) : status.ToString()));
                return reply;
            });
            handlers[(int)DataMobileCommandType.SkipTrading] = (session, request) => Answer(session, request, () =>
            {
                int startAreaId = RequestSkipTradingNetwork.Deserialize(request.Payload).StartAreaId;
                Trade trade = session.Account.Trades.FirstOrDefault(t => t.StartAreaId == startAreaId);
                if (trade == null)
                {
                    return new ResponseSkipTradingNetwork { StatusCode = Status(StatusType.No_TRADING_EXISTING) };
                }
                // The trade arrives now: the target castle gets the resources.
                session.Account.Trades.Remove(trade);
                Account receiver = accounts.FirstOrDefault(a => a.AreaId == trade.TargetAreaId);
                if (receiver != null)
                {
                    trade.Resources.ForEach(r => Add(receiver.AreaItems, r.Value1, r.Value2));
                    ToAccount(receiver, (int)DataMobileCommandType.EntityUpdate, EntityUpdate(new List<DataEntityUpdateNetwork> { AreaEntity(receiver, true) }));
                }
                Log("trade from area " + startAreaId + " arrived at area " + trade.TargetAreaId);
                return new ResponseSkipTradingNetwork { StatusCode = Status(StatusType.OK), XmlKingdomId = MainKingdomMapId };
            });
            handlers[(int)DataMobileCommandType.ResearchStart] = (session, request) => Answer(session, request, () =>
            {
                int level = RequestResearchStartNetwork.Deserialize(request.Payload).ResearchLevelId;
                Alliance alliance = OwnAlliance(session);
                KeyValuePair<int, int> cost = default(KeyValuePair<int, int>);
                double stock = 0;
                StatusType status = alliance == null ? StatusType.PLAYER_NOT_IN_ALLIANCE
                    : !ResearchCosts.TryGetValue(level, out cost) ? StatusType.CFG_RESEARCHLEVEL_NOT_EXISTING
                    : alliance.ActiveResearchLevel != 0 ? StatusType.RESEARCH_ALREADY_IN_PROGRESS
                    : alliance.FinishedResearchLevels.Contains(level) ? StatusType.ALREADY_RESEARCHED
                    : !alliance.Stock.TryGetValue(cost.Key, out stock) || stock < cost.Value ? StatusType.INSUFFICIENT_AMOUNT : StatusType.OK;
                var reply = new ResponseResearchStartNetwork { StatusCode = Status(status), ResearchLevelXmlId = level };
                if (status == StatusType.OK)
                {
                    Add(alliance.Stock, cost.Key, -cost.Value);
                    alliance.ActiveResearchLevel = level;
                    alliance.ResearchEnd = DateTime.UtcNow.AddSeconds(ResearchSeconds);
                    reply.ActiveResearchEndTimeInSeconds = ResearchSeconds;
                    reply.EntityUpdates = new List<DataEntityUpdateNetwork> { AllianceEntity(alliance) };
                }
                Log("research " + level + " started: " + status);
                return reply;
            });
            handlers[(int)DataMobileCommandType.ResearchSkip] = (session, request) => Answer(session, request, () =>
            {
                int level = RequestResearchSkipNetwork.Deserialize(request.Payload).ResearchXmlId;
                Alliance alliance = OwnAlliance(session);
                StatusType status = alliance == null ? StatusType.PLAYER_NOT_IN_ALLIANCE
                    : alliance.ActiveResearchLevel != level ? StatusType.NO_ACTIVE_RESEARCH : StatusType.OK;
                if (status == StatusType.OK)
                {
                    FinishResearch(alliance, level);
                }
                Log("research " + level + " skipped: " + status);
                return new ResponseResearchSkipNetwork { StatusCode = Status(status), ResearchLevelXmlId = level };
            });
            handlers[(int)DataMobileCommandType.ResearchInstantSkip] = (session, request) => Answer(session, request, () =>
            {
                int level = RequestResearchInstantSkipNetwork.Deserialize(request.Payload).ResearchLevelXmlId;
                Alliance alliance = OwnAlliance(session);
                StatusType status = alliance == null ? StatusType.PLAYER_NOT_IN_ALLIANCE
                    : alliance.FinishedResearchLevels.Contains(level) ? StatusType.ALREADY_RESEARCHED
                    : alliance.ActiveResearchLevel != 0 && alliance.ActiveResearchLevel != level ? StatusType.RESEARCH_ALREADY_IN_PROGRESS : StatusType.OK;
                if (status == StatusType.OK)
                {
                    FinishResearch(alliance, level);
                }
                Log("research " + level + " finished at once: " + status);
                return new ResponseResearchInstantSkipNetwork { StatusCode = Status(status), ResearchLevelXmlId = level };
            });
            handlers[(int)DataMobileCommandType.AskForAllianceHelp] = (session, request) =>
            {
                var ask = RequestAskForAllianceHelpNetwork.Deserialize(request.Payload);
                lock (stateLock)
                {
                    Alliance alliance = OwnAlliance(session);
                    StatusType status = alliance == null ? StatusType.PLAYER_NOT_IN_ALLIANCE
                        : ask.AreaId != session.Account.AreaId ? StatusType.INVALID_AREA
                        : alliance.Helps.Any(h => h.MemberId == session.Account.PlayerId && h.AreaId == ask.AreaId && h.XmlId == ask.XmlId) ? StatusType.INVALID_ALLIANCE_HELP : StatusType.OK;
                    Log("help asked for " + ask.XmlId + " in area " + ask.AreaId + ": " + status);
                    if (status != StatusType.OK)
                    {
                        Reply(session, request.CommandID, new ResponseAskForAllianceHelpNetwork { StatusCode = Status(status) });
                        return;
                    }
                    var help = new DataAllianceHelpViewNetwork
                    {
                        HelpId = alliance.NextHelpId++, MemberId = session.Account.PlayerId, AllianceId = alliance.Id, AreaId = ask.AreaId,
                        XmlId = ask.XmlId, HelpingMembers = new List<int>(), MaxCapacity = HelpCapacity
                    };
                    alliance.Helps.Add(help);
                    ToMembers(alliance, null, request.CommandID, new ResponseAskForAllianceHelpNetwork { StatusCode = Status(StatusType.OK), AllianceHelp = help });
                }
            };
            handlers[(int)DataMobileCommandType.AcceptAllianceHelp] = (session, request) =>
            {
                int helpId = RequestAcceptAllianceHelpNetwork.Deserialize(request.Payload).HelpId;
                lock (stateLock)
                {
                    Alliance alliance = OwnAlliance(session);
                    DataAllianceHelpViewNetwork help = alliance != null ? alliance.Helps.FirstOrDefault(h => h.HelpId == helpId) : null;
                    int playerId = session.Account.PlayerId;
                    StatusType status = help == null || help.MemberId == playerId ? StatusType.INVALID_ALLIANCE_HELP
                        : help.HelpingMembers.Contains(playerId) ? StatusType.MEMBER_HAS_ALREADY_HELPED
                        : help.HelpingMembers.Count >= help.MaxCapacity ? StatusType.TOO_MANY_HELPING_PLAYERS : StatusType.OK;
                    Log("help " + helpId + " given by " + playerId + ": " + status);
                    if (status != StatusType.OK)
                    {
                        Reply(session, request.CommandID, new ResponseAcceptAllianceHelpNetwork { StatusCode = Status(status) });
                        return;
                    }
                    help.HelpingMembers.Add(playerId);
                    // The helper and the one who asked (when online) learn the new helpers.
                    var reply = new ResponseAcceptAllianceHelpNetwork { StatusCode = Status(StatusType.OK), AllianceHelpView = help };
                    Reply(session, request.CommandID, reply);
                    Account asker = accounts.FirstOrDefault(a => a.PlayerId == help.MemberId);
                    if (asker != null)
                    {
                        ToAccount(asker, request.CommandID, reply);
                    }
                }
            };
        }

        private void AddRankingHandlers()
        {
            handlers[(int)DataMobileCommandType.GetPlayerRanking] = (session, request) => Answer(session, request, () =>
            {
                var ask = RequestGetPlayerRankingNetwork.Deserialize(request.Payload);
                List<DataPlayerRankingRowNetwork> rows = PlayerRanking(ask.PointType);
                int index = RankingIndex(ask.Index, ask.TargetName, rows.Select(r => r.PlayerName).ToList());
                return new ResponseGetPlayerRankingNetwork
                {
                    StatusCode = Status(index > 0 ? StatusType.OK : StatusType.RANKING_ENTRY_NOT_FOUND), Index = Math.Max(index, 1), TargetName = ask.TargetName ?? string.Empty,
                    PointType = ask.PointType, Filter = ask.Filter, FilterParam = ask.FilterParam, EventId = ask.EventId, XmlKingdomId = ask.XmlKingdomId,
                    Result = rows.Skip(Math.Max(index, 1) - 1).Take(RankingPageSize).ToList()
                };
            });
            handlers[(int)DataMobileCommandType.GetAllianceRanking] = (session, request) => Answer(session, request, () =>
            {
                var ask = RequestGetAllianceRankingNetwork.Deserialize(request.Payload);
                List<DataAllianceRankingRowNetwork> rows = AllianceRanking();
                int index = RankingIndex(ask.Index, ask.TargetName, rows.Select(r => r.AllianceName).ToList());
                return new ResponseGetAllianceRankingNetwork
                {
                    StatusCode = Status(index > 0 ? StatusType.OK : StatusType.RANKING_ENTRY_NOT_FOUND), Index = Math.Max(index, 1), TargetName = ask.TargetName ?? string.Empty,
                    PointType = ask.PointType, Filter = ask.Filter, FilterParam = ask.FilterParam, EventId = ask.EventId,
                    Result = rows.Skip(Math.Max(index, 1) - 1).Take(RankingPageSize).ToList()
                };
            });
            handlers[(int)DataMobileCommandType.GetSinglePlayerRank] = (session, request) => Answer(session, request, () =>
            {
                var ask = RequestGetSinglePlayerRankNetwork.Deserialize(request.Payload);
                DataPlayerRankingRowNetwork row = PlayerRanking(ask.PointType).FirstOrDefault(r => r.PlayerId == ask.TargetId);
                return new ResponseGetSinglePlayerRankNetwork
                {
                    StatusCode = Status(row != null ? StatusType.OK : StatusType.RANKING_ENTRY_NOT_FOUND), Result = row, TargetId = ask.TargetId,
                    PointType = ask.PointType, Filter = ask.Filter, FilterParam = ask.FilterParam, EventId = ask.EventId
                };
            });
            handlers[(int)DataMobileCommandType.GetSingleAllianceRank] = (session, request) => Answer(session, request, () =>
            {
                var ask = RequestGetSingleAllianceRankNetwork.Deserialize(request.Payload);
                DataAllianceRankingRowNetwork row = AllianceRanking().FirstOrDefault(r => r.AllianceId == ask.TargetId);
                return new ResponseGetSingleAllianceRankNetwork
                {
                    StatusCode = Status(row != null ? StatusType.OK : StatusType.RANKING_ENTRY_NOT_FOUND), Result = row, TargetId = ask.TargetId,
                    PointType = ask.PointType, Filter = ask.Filter, FilterParam = ask.FilterParam, EventId = ask.EventId
                };
            });
        }

        private void AddMailHandlers()
        {
            handlers[(int)DataMobileCommandType.MailBox] = (session, request) => Answer(session, request, () =>
                new ResponseMailBoxNetwork { StatusCode = Status(StatusType.OK), Mails = session.Account.Mails, ServerTime = UnixNow() });
            handlers[(int)DataMobileCommandType.MailBody] = (session, request) => Answer(session, request, () =>
            {
                int mailId = RequestMailBodyNetwork.Deserialize(request.Payload).MailId;
                DataMailNetwork mail = session.Account.Mails.FirstOrDefault(m => m.MailId == mailId);
                if (mail == null)
                {
                    return new ResponseMailBodyNetwork { StatusCode = Status(StatusType.INVALID_MAIL) };
                }
                mail.IsRead = true;
                string body;
                session.Account.MailBodies.TryGetValue(mailId, out body);
                return new ResponseMailBodyNetwork { StatusCode = Status(StatusType.OK), Mail = new DataMailBodyNetwork { MailId = mailId, Body = body ?? string.Empty } };
            });
            handlers[(int)DataMobileCommandType.MailFromPlayer] = (session, request) => Answer(session, request, () =>
            {
                var mail = RequestMailFromPlayerNetwork.Deserialize(request.Payload);
                PlayerView recipient = Players().FirstOrDefault(p => string.Equals(p.Name, (mail.RecipientName ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase));
                StatusType status = recipient == null ? StatusType.INVALID_PLAYER : string.IsNullOrWhiteSpace(mail.Body) ? StatusType.EMPTY_TEXT : StatusType.OK;
                if (status == StatusType.OK && recipient.Account != null)
                {
                    SendMail(recipient.Account, session.Account.PlayerId, session.Account.Name, DataMailTypeNetwork.DataMailTypeType.PLAYER, mail.Header, mail.Body);
                }
                Log("mail from " + session.Account.PlayerId + " to '" + mail.RecipientName + "': " + status);
                return new ResponseMailFromPlayerNetwork { StatusCode = Status(status) };
            });
            handlers[(int)DataMobileCommandType.MailFromAlliance] = (session, request) => Answer(session, request, () =>
            {
                var mail = RequestMailFromAllianceNetwork.Deserialize(request.Payload);
                Alliance alliance = OwnAlliance(session);
                StatusType status = alliance == null || !string.Equals(alliance.Name, mail.RecipientName, StringComparison.OrdinalIgnoreCase) ? StatusType.PLAYER_NOT_IN_ALLIANCE
                    : string.IsNullOrWhiteSpace(mail.Body) ? StatusType.EMPTY_TEXT : StatusType.OK;
                if (status == StatusType.OK)
                {
                    foreach (Account member in accounts.Where(a => a.Alliance == alliance))
                    {
                        SendMail(member, session.Account.PlayerId, session.Account.Name, DataMailTypeNetwork.DataMailTypeType.ALLIANCE, mail.Header, mail.Body);
                    }
                }
                Log("alliance mail from " + session.Account.PlayerId + " to '" + mail.RecipientName + "': " + status);
                return new ResponseMailFromAllianceNetwork { StatusCode = Status(status) };
            });
            handlers[(int)DataMobileCommandType.DeleteMails] = (session, request) => Answer(session, request, () =>
            {
                var delete = RequestDeleteMailsNetwork.Deserialize(request.Payload);
                session.Account.Mails.RemoveAll(mail => delete.DeletedMailIds.Contains(mail.MailId));
                delete.DeletedMailIds.ForEach(id => session.Account.MailBodies.Remove(id));
                return new ResponseDeleteMailNetwork { StatusCode = Status(StatusType.OK), DeletedMailIds = delete.DeletedMailIds };
            });
            handlers[(int)DataMobileCommandType.DeleteMail] = (session, request) => Answer(session, request, () =>
            {
                int mailId = RequestDeleteMailNetwork.Deserialize(request.Payload).MailId;
                bool deleted = session.Account.Mails.RemoveAll(mail => mail.MailId == mailId) > 0;
                session.Account.MailBodies.Remove(mailId);
                return new ResponseDeleteMailNetwork { StatusCode = Status(deleted ? StatusType.OK : StatusType.INVALID_MAIL), DeletedMailIds = new List<int> { mailId } };
            });
            handlers[(int)DataMobileCommandType.PlayerNameChange] = (session, request) => Answer(session, request, () =>
            {
                string name = (RequestPlayerNameChangeNetwork.Deserialize(request.Payload).NewName ?? string.Empty).Trim();
                Account account = session.Account;
                StatusType status = name.Length == 0 ? StatusType.TEXT_TO_SHORT : name.Length > 20 ? StatusType.TEXT_TO_LONG
                    : !NameForm.IsMatch(name) ? StatusType.INVALID_CHARACTER_TEXT
                    : Players().Any(p => p.Id != account.PlayerId && string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)) ? StatusType.INVALID_PLAYER_NAME : StatusType.OK;
                var reply = new ResponsePlayerNameChangeNetwork { StatusCode = Status(status), OldName = account.Name ?? string.Empty, NewName = name };
                if (status == StatusType.OK)
                {
                    account.Name = name;
                    if (account.Alliance != null)
                    {
                        account.Alliance.Members.First(m => m.PlayerId == account.PlayerId).Name = name;
                    }
                }
                Log("rename of player " + account.PlayerId + " to '" + name + "': " + status);
                return reply;
            });
        }

        /// <summary>
        /// The CreateMail cheat (sender id and name, receiver id and name, header, body, type and box
        /// type): a mail of any type, a battle report among them, in the receiver's mailbox.
        /// </summary>
        private void CreateMail(Session session, RequestCheatNetwork cheat)
        {
            List<string> p = cheat.Params;
            Account receiver = p.Count < 8 ? null : accounts.FirstOrDefault(a => a.PlayerId == ParseInt(p, 2)) ?? FindAccount(p[3]);
            if (receiver == null)
            {
                ReplyCheat(session, cheat, "usage: CreateMail senderId senderName receiverId receiverName header body type boxType (receiver: a player of an account)", null, false);
                return;
            }
            DataMailNetwork mail = SendMail(receiver, ParseInt(p, 0), p[1], (DataMailTypeNetwork.DataMailTypeType)ParseInt(p, 6), p[4], p[5], (DataMailBoxTypeNetwork.DataMailBoxTypeType)ParseInt(p, 7));
            ReplyCheat(session, cheat, "mail " + mail.MailId + " to player " + receiver.PlayerId, null);
        }

        private void ChangeReputation(Session session, RequestCheatNetwork cheat, int itemId, int amount, bool add)
        {
            Account account = session.Account;
            int value = (int)(add ? account.PlayerItems[itemId] + amount : amount);
            int level = ReputationLevels.Count(required => value >= required) - 1;
            int levelId = (itemId == Honor ? HonorLevel0 : FearLevel0) + Math.Max(level, 0);
            if (levelId != (itemId == Honor ? account.HonorLevelId : account.FearLevelId))
            {
                if (itemId == Honor)
                {
                    account.HonorLevelId = levelId;
                }
                else
                {
                    account.FearLevelId = levelId;
                }
                Reply(session, (int)DataMobileCommandType.PlayerInfo, PlayerInfo(account));
            }
            ChangePlayerItem(session, cheat, itemId, amount, add);
        }

        /// <summary> Answers a request of a logged-in player under the state's lock. </summary>
        private void Answer(Session session, Core.Net.BinaryServerCommand request, Func<SilentOrbit.ProtocolBuffers.IProtoBuf> answer)
        {
            if (session.Account == null)
            {
                AnswerUnhandled(session, request);
                return;
            }
            lock (stateLock)
            {
                Reply(session, request.CommandID, answer());
            }
        }

        private Alliance OwnAlliance(Session session)
        {
            return session.Account != null ? session.Account.Alliance : null;
        }

        /// <summary> Null when the session's player leads the alliance, else why not. </summary>
        private static StatusType? Manage(Session session, Alliance alliance)
        {
            return alliance == null ? StatusType.PLAYER_NOT_IN_ALLIANCE
                : alliance.Members[0].PlayerId != session.Account.PlayerId ? StatusType.INSUFFICIENT_ALLIANCE_RANK : (StatusType?)null;
        }

        /// <summary> The member leaves the alliance: its player is of the faction only (the update says so). </summary>
        private DataEntityUpdateNetwork Leave(Alliance alliance, AllianceMember member)
        {
            alliance.Members.Remove(member);
            alliance.Helps.RemoveAll(h => h.MemberId == member.PlayerId);
            Account account = accounts.FirstOrDefault(a => a.PlayerId == member.PlayerId);
            if (account != null)
            {
                account.Alliance = null;
                if (!leftAlliances.Contains(alliance))
                {
                    leftAlliances.Add(alliance);
                }
            }
            return new DataEntityUpdateNetwork
            {
                EntityToken = Token(member.PlayerId, EntityType.PLAYER),
                ParentEntityToken = Token(FactionId, EntityType.FACTION),
                IsOwnEntity = account != null && sessions.Any(s => s.Account == account)
            };
        }

        private static void FinishResearch(Alliance alliance, int level)
        {
            alliance.FinishedResearchLevels.Add(level);
            if (alliance.ActiveResearchLevel == level)
            {
                alliance.ActiveResearchLevel = 0;
            }
        }

        private DataIAllianceNetwork AllianceView(Alliance alliance)
        {
            return new DataIAllianceNetwork
            {
                AllianceId = alliance.Id,
                Name = alliance.Name,
                MemberCount = alliance.Members.Count,
                FactionId = FactionId,
                PublicDescription = alliance.Description,
                InternDescription = string.Empty,
                WarDescription = string.Empty,
                IsOpen = alliance.IsOpen,
                MemberIds = alliance.Members.Select(m => m.PlayerId).ToList(),
                KickedMemberIds = new List<int>(),
                AllianceHonor = AllianceHonor(alliance),
                ActiveResearchLevelXmlId = alliance.ActiveResearchLevel,
                ActiveResearchEndTimeInSeconds = alliance.ActiveResearchLevel != 0 ? Math.Max(0, (int)(alliance.ResearchEnd - DateTime.UtcNow).TotalSeconds) : 0,
                FinishedResearchLevelIds = alliance.FinishedResearchLevels
            };
        }

        private DataIAllianceMemberNetwork MemberView(Alliance alliance, AllianceMember member)
        {
            PlayerView player = FindPlayer(member.PlayerId);
            bool online = player.Account != null ? sessions.Any(s => s.Account == player.Account) : member.IsOnline;
            var view = new DataIAllianceMemberNetwork
            {
                MembershipId = member.PlayerId,
                AllianceId = alliance.Id,
                MemberName = player.Name,
                MemberLevel = player.Level,
                MemberHonor = player.Honor,
                IsOnline = online,
                LastOnlineTime = online ? UnixNow() : UnixNow() - 3 * 3600,
                TotalResourceDonation = member.ResourceDonation,
                WeeklyResourceDonation = member.ResourceDonation,
                TotalGemsDonation = member.GemsDonation,
                WeeklyGemsDonation = member.GemsDonation
            };
            if (alliance.Members[0] == member)
            {
                view.Rank = new DataAllianceRankNetwork { Value = DataAllianceRankNetwork.DataAllianceRankType.LEADER };
            }
            return view;
        }

        private static DataEntityUpdateNetwork AllianceEntity(Alliance alliance)
        {
            return new DataEntityUpdateNetwork
            {
                EntityToken = Token(alliance.Id, EntityType.ALLIANCE),
                ParentEntityToken = Token(FactionId, EntityType.FACTION),
                IsOwnEntity = true,
                InventoryChanges = Inventory(alliance.Stock)
            };
        }

        /// <summary> The player info: an account's as login sends it, another player's with the entities that make it known. </summary>
        private ResponsePlayerInfoNetwork PlayerInfoOf(Session session, int playerId)
        {
            PlayerView player = FindPlayer(playerId);
            if (player == null)
            {
                return new ResponsePlayerInfoNetwork { StatusCode = Status(StatusType.INVALID_PLAYER) };
            }
            ResponsePlayerInfoNetwork info;
            if (player.Account != null)
            {
                info = PlayerInfo(player.Account);
            }
            else
            {
                info = new ResponsePlayerInfoNetwork
                {
                    StatusCode = Status(StatusType.OK),
                    CommonPlayerData = new DataIPlayerCommonViewNetwork
                    {
                        PlayerId = player.Id, Name = player.Name, Level = player.Level, FactionId = FactionId,
                        AllianceId = player.Alliance != null ? player.Alliance.Id : -1, HonorLevelId = HonorLevel0, FearLevelId = FearLevel0
                    },
                    UnitPlayerData = new DataIPlayerUnitLevelViewNetwork { SoldierLevels = new List<int> { SwordsmanLevel1 }, ToolLevels = new List<int> { LadderLevel1 } },
                    Areas = player.AreaId == 0 ? new List<DataIAreaBasicInfoViewNetwork>() : new List<DataIAreaBasicInfoViewNetwork>
                    {
                        new DataIAreaBasicInfoViewNetwork
                        {
                            AreaId = player.AreaId, PlayerId = player.Id, MapId = MainKingdomMapId, X = player.X, Y = player.Y, Name = player.Name, PlayerName = player.Name,
                            FactionId = FactionId, Status = new DataAreaStatusNetwork { Value = DataAreaStatusNetwork.DataAreaStatusType.CASTLE }
                        }
                    }
                };
            }
            if (player.Account != session.Account)
            {
                info.EntityUpdates = new List<DataEntityUpdateNetwork>();
                DataEntityTokenNetwork parent = Token(FactionId, EntityType.FACTION);
                if (player.Alliance != null)
                {
                    info.EntityUpdates.Add(new DataEntityUpdateNetwork { EntityToken = Token(player.Alliance.Id, EntityType.ALLIANCE), ParentEntityToken = parent, IsOwnEntity = player.Alliance == OwnAlliance(session) });
                    parent = Token(player.Alliance.Id, EntityType.ALLIANCE);
                }
                info.EntityUpdates.Add(new DataEntityUpdateNetwork { EntityToken = Token(player.Id, EntityType.PLAYER), ParentEntityToken = parent });
            }
            return info;
        }

        /// <summary> The players by honour or fear points (event points: none), best first. </summary>
        private List<DataPlayerRankingRowNetwork> PlayerRanking(DataRankingPointTypeNetwork pointType)
        {
            bool fear = pointType != null && pointType.Value == DataRankingPointTypeNetwork.DataRankingPointTypeType.FEAR;
            bool points = pointType != null && pointType.Value == DataRankingPointTypeNetwork.DataRankingPointTypeType.POINTS_EVENT_POINTS;
            List<PlayerView> players = Players().OrderByDescending(p => points ? 0 : fear ? p.Fear : p.Honor).ThenBy(p => p.Id).ToList();
            return players.Select((p, i) => new DataPlayerRankingRowNetwork
            {
                Rank = i + 1, PlayerId = p.Id, PlayerName = p.Name, Level = p.Level, FactionId = FactionId, SortValue = points ? 0 : fear ? p.Fear : p.Honor,
                AllianceId = p.Alliance != null ? p.Alliance.Id : -1, AllianceName = p.Alliance != null ? p.Alliance.Name : string.Empty, XPosition = p.X, YPosition = p.Y
            }).ToList();
        }

        /// <summary> The alliances by their members' honour, best first. </summary>
        private List<DataAllianceRankingRowNetwork> AllianceRanking()
        {
            return Alliances().OrderByDescending(AllianceHonor).ThenBy(a => a.Id).Select((a, i) => new DataAllianceRankingRowNetwork
            {
                Rank = i + 1, AllianceId = a.Id, AllianceName = a.Name, FactionId = FactionId, SortValue = AllianceHonor(a)
            }).ToList();
        }

        /// <summary> The first rank of the page: the named entry's rank (0 when there is none), else the asked one. </summary>
        private static int RankingIndex(int index, string targetName, List<string> names)
        {
            if (string.IsNullOrEmpty(targetName))
            {
                return Math.Max(index, 1);
            }
            return names.FindIndex(n => string.Equals(n, targetName, StringComparison.OrdinalIgnoreCase)) + 1;
        }

        /// <summary> A new mail in the account's IN box, with its body; the account's client (when online) gets it at once. </summary>
        private DataMailNetwork SendMail(Account account, int senderId, string senderName, DataMailTypeNetwork.DataMailTypeType type, string header, string body,
            DataMailBoxTypeNetwork.DataMailBoxTypeType box = DataMailBoxTypeNetwork.DataMailBoxTypeType.BOX_TYPE_IN)
        {
            var mail = new DataMailNetwork
            {
                MailId = account.Mails.Select(m => m.MailId).Concat(account.MailBodies.Keys).DefaultIfEmpty(0).Max() + 1,
                SenderId = senderId,
                SenderName = senderName ?? string.Empty,
                ReceiverId = account.PlayerId,
                ReceiverName = account.Name ?? string.Empty,
                Header = header ?? string.Empty,
                SendTimeStamp = UnixNow(),
                Type = new DataMailTypeNetwork { Value = type },
                BoxType = new DataMailBoxTypeNetwork { Value = box }
            };
            account.Mails.Add(mail);
            account.MailBodies[mail.MailId] = body ?? string.Empty;
            ToAccount(account, (int)DataMobileCommandType.MailBox, new ResponseMailBoxNetwork
            {
                StatusCode = Status(StatusType.OK),
                Mails = new List<DataMailNetwork> { mail },
                ServerTime = UnixNow()
            });
            return mail;
        }

        /// <summary> Pushes a message to the account's connection, when it is online. </summary>
        private void ToAccount(Account account, int commandId, SilentOrbit.ProtocolBuffers.IProtoBuf message)
        {
            foreach (Session other in sessions.Where(s => s.Account == account).ToList())
            {
                try
                {
                    Reply(other, commandId, message);
                }
                catch (Exception e) when (e is System.IO.IOException || e is ObjectDisposedException)
                {
                    // That connection is gone already.
                }
            }
        }

        /// <summary> Pushes a message to the connections of the alliance's members but one. </summary>
        private void ToMembers(Alliance alliance, Account except, int commandId, SilentOrbit.ProtocolBuffers.IProtoBuf message)
        {
            foreach (Account member in accounts.Where(a => a.Alliance == alliance && a != except))
            {
                ToAccount(member, commandId, message);
            }
        }
    }
}
