// Stand-in for the game server, the world map's part: each player's neighbourhood on the main
// kingdom's map, made at the player's first look at the map: the home castle, a neighbour's castle
// (an account of its own, so its area and player info are answered), the castle of the alliance's
// second member (made a player of his own then), an NPC camp, an outpost and a treasure around the
// castle, and a second camp further east that only a view of that part of the map shows. It answers the first view (the heroes, their movements and the treasures, then the
// player's castles), the small view (what lies around a position) and the full views of those
// objects, the outpost's full view, the camps' and outposts' battle strength, where a hero's walk
// ends (the military part starts it: he picks up a treasure, occupies the outpost or is home
// again), relocation, and the cheats FINDTREASURE and SETOUTPOSTDURATION. Positions are those of the map's
// terrain definition, whose midpoint is 0: the server's and the client's tiles are the same.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Gen.Com.Elroria.Warlands.Base.Data;
using Gen.Com.Elroria.Warlands.Base.Data.Area;
using Gen.Com.Elroria.Warlands.Base.Entity.Api;
using Gen.Com.Elroria.Warlands.Base.Entity.Api.View;
using Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Hero;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Battle;
using Gen.Com.Elroria.Warlands.Protocol.Request.Movement;
using Gen.Com.Elroria.Warlands.Protocol.Request.Worldmap;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol;
using Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Movement;
using Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Outpost;
using Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap;
using Gen.Com.Elroria.Warlands.Worldmap.Util;
using Gen.Com.Elroria.Warlands.Xml.Object;
using EntityType = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DataEntityTypeType;
using ObjectType = Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DataWorldMapObjectTypeType;
using HeroStatus = Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataWorldMapObjectStatusNetwork.DataWorldMapObjectStatusType;
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;

namespace GameServerStub
{
	public partial class GameServerStandIn
	{
		// Entity ids of the map's objects beside the player's id, as the player's part numbers its own.
		public const int NpcIdOffset = 5000;
		public const int OutpostIdOffset = 6000;
		public const int TreasureIdOffset = 7000;

		/// <summary> How far (in tiles on either axis) a small view reaches around its position. </summary>
		public const int ViewRange = 12;

		/// <summary> The alliance id of what belongs to no alliance (a neutral outpost). </summary>
		public const int NoAlliance = -1;

		/// <summary> The seconds after a relocation within which the castle is not moved again. </summary>
		public const int RelocationCooldown = 3600;

		/// <summary> An NPC camp, outpost or treasure on a player's map. </summary>
		public class MapObject
		{
			public int Id;
			public EntityType Type;
			public ObjectType Kind;
			public int X;
			public int Y;
			public int Level;
			public string Name;
			public int OwnerId;
			public int DefenderHeroId;
			public int OccupationSeconds;
		}

		/// <summary> Where a hero is, and what he does there. </summary>
		public class HeroPlace
		{
			public int X;
			public int Y;
			public HeroStatus Status;
		}

		private partial class Account
		{
			public Account Neighbour;
			/// <summary> The alliance's second member, a player of his own once the map is made (null when he was no member then). </summary>
			public Account Ally;
			public List<MapObject> MapObjects;
			public Dictionary<int, HeroPlace> HeroPlaces = new Dictionary<int, HeroPlace>();
			public int TreasuresFound;
			/// <summary> When the castle may be relocated again. </summary>
			public DateTime RelocationEnd;
		}

		partial void AddWorldMapHandlers()
		{
			handlers[(int)DataMobileCommandType.WorldMapFirstView] = (session, request) =>
			{
				var view = RequestWorldMapFirstViewNetwork.Deserialize(request.Payload);
				lock (stateLock)
				{
					if (session.Account == null || view.MapId != MainKingdomMapId)
					{
						MapReply(session, request, account => null, () => new ResponseWorldMapFirstViewNetwork());
						return;
					}
					EnsureMap(session.Account);
					// With it, in the same packet, the full data of the player's areas (its own castles,
					// which the map keeps whatever part of it is viewed) and of the own heroes (their
					// tool tiers, which the first view's heroes lack).
					Account account = session.Account;
					ReplyTogether(session,
						Frame(DataMobileCommandType.WorldMapFirstView, FirstView(account)),
						Frame(DataMobileCommandType.AreasFullInfo, new ResponseAreasFullInfoNetwork
						{
							StatusCode = Status(DataStatusCodeNetwork.DataStatusCodeType.OK),
							Areas = new List<DataIAreaFullDataViewNetwork>
							{
								new DataIAreaFullDataViewNetwork
								{
									AreaId = account.AreaId,
									PlayerId = account.PlayerId,
									MapId = MainKingdomMapId,
									X = account.AreaX,
									Y = account.AreaY,
									Name = account.Name ?? string.Empty,
									Status = new DataAreaStatusNetwork { Value = DataAreaStatusNetwork.DataAreaStatusType.CASTLE },
									ProtectionType = new DataAttackProtectionTypeNetwork(),
									FactionId = FactionId
								}
							}
						}),
						Frame(DataMobileCommandType.HeroesInfo, new ResponseHeroesInfoNetwork
						{
							StatusCode = Status(DataStatusCodeNetwork.DataStatusCodeType.OK),
							Heroes = account.Heroes.Select(h => HeroFullView(account, h)).ToList()
						}));
				}
			};
			handlers[(int)DataMobileCommandType.WorldMapVisibleSmallView] = (session, request) =>
			{
				var view = RequestWorldMapVisibleSmallViewNetwork.Deserialize(request.Payload);
				MapReply(session, request, account =>
				{
					List<DataIWorldMapVisibleNetwork> visibles = view.MapId != MainKingdomMapId ? new List<DataIWorldMapVisibleNetwork>() : Castles(account).Where(c => Near(c.AreaX, c.AreaY, view.PosX, view.PosY))
						.Select(c => Visible(c.AreaId, EntityType.AREA, ObjectType.CASTLE, c.AreaX, c.AreaY))
						.Concat(account.MapObjects.Where(o => o.Type != EntityType.TREASURE && Near(o.X, o.Y, view.PosX, view.PosY))
						.Select(o => Visible(o.Id, o.Type, o.Kind, o.X, o.Y))).ToList();
					Log("view around " + view.PosX + "," + view.PosY + ": " + string.Join(", ", visibles.Select(v => v.WorldMapObjectType.Value + " " + v.EntityId)));
					return new ResponseWorldMapVisibleSmallViewNetwork { StatusCode = Status(DataStatusCodeNetwork.DataStatusCodeType.OK), MapId = view.MapId, WorldMapObjects = visibles };
				}, () => new ResponseWorldMapVisibleSmallViewNetwork());
			};
			handlers[(int)DataMobileCommandType.WorldMapVisiblesFullView] = (session, request) =>
			{
				var view = RequestWorldMapVisiblesFullViewNetwork.Deserialize(request.Payload);
				MapReply(session, request, account =>
				{
					var wanted = new HashSet<int>(view.WorldMapObjectIds);
					return new ResponseWorldMapVisiblesFullViewNetwork
					{
						StatusCode = Status(DataStatusCodeNetwork.DataStatusCodeType.OK),
						WorldMapCastles = Castles(account).Where(c => wanted.Contains(c.AreaId)).Select(CastleView).ToList(),
						WorldmapNpcs = account.MapObjects.Where(o => o.Type == EntityType.VILLAIN && wanted.Contains(o.Id)).Select(NpcView).ToList(),
						Outposts = account.MapObjects.Where(o => o.Type == EntityType.OUTPOST && wanted.Contains(o.Id)).Select(o => OutpostView(account, o)).ToList()
					};
				}, () => new ResponseWorldMapVisiblesFullViewNetwork());
			};
			handlers[(int)DataMobileCommandType.OutpostFullView] = (session, request) =>
				MapReply(session, request, account => account.MapObjects.Where(o => o.Type == EntityType.OUTPOST).Select(o => new ResponseOutpostFullViewNetwork
				{
					StatusCode = Status(DataStatusCodeNetwork.DataStatusCodeType.OK),
					Outpost = OutpostView(account, o)
				}).FirstOrDefault(), () => new ResponseOutpostFullViewNetwork());
			handlers[(int)DataMobileCommandType.GetBattleStrengthNpc] = (session, request) =>
			{
				var npc = RequestGetBattleStrengthNpcNetwork.Deserialize(request.Payload);
				MapReply(session, request, account => account.MapObjects.Where(o => o.Id == npc.NpcId && o.Type == EntityType.VILLAIN).Select(o => new ResponseGetBattleStrengthNpcNetwork
				{
					StatusCode = Status(DataStatusCodeNetwork.DataStatusCodeType.OK),
					NpcId = o.Id,
					EntityType = new DataEntityTypeNetwork { Value = o.Type },
					BattleStrengthDefense = NpcStrength(o)
				}).FirstOrDefault(), () => new ResponseGetBattleStrengthNpcNetwork { NpcId = npc.NpcId, EntityType = npc.EntityType });
			};
			handlers[(int)DataMobileCommandType.GetBattleStrengthOutpost] = (session, request) =>
			{
				int outpostId = RequestGetBattleStrengthOutpostNetwork.Deserialize(new MemoryStream(request.Payload), new RequestGetBattleStrengthOutpostNetwork()).OutpostId;
				MapReply(session, request, account => account.MapObjects.Where(o => o.Id == outpostId && o.Type == EntityType.OUTPOST).Select(o => new ResponseGetBattleStrengthOutpostNetwork
				{
					StatusCode = Status(DataStatusCodeNetwork.DataStatusCodeType.OK),
					OutpostId = outpostId,
					BattleStrengthDefense = o.DefenderHeroId > 0 ? Strength(account.Heroes.First(h => h.Id == o.DefenderHeroId).Items, false) : 0
				}).FirstOrDefault(), () => new ResponseGetBattleStrengthOutpostNetwork { OutpostId = outpostId });
			};
			handlers[(int)DataMobileCommandType.RelocateArea] = (session, request) =>
			{
				var relocate = RequestRelocateAreaNetwork.Deserialize(request.Payload);
				MapReply(session, request, account => Relocate(session, account, relocate), () => new ResponseRelocateAreaNetwork { AreaId = relocate.AreaId });
			};

			cheats["findtreasure"] = (session, cheat) =>
			{
				Account account = session.Account;
				EnsureMap(account);
				int[] tile = FreeTileNear(account, account.AreaX, account.AreaY);
				var treasure = new MapObject { Id = TreasureIdOffset + 10 * account.PlayerId + ++account.TreasuresFound, Type = EntityType.TREASURE, Kind = ObjectType.TREASURE, X = tile[0], Y = tile[1] };
				account.MapObjects.Add(treasure);
				Reply(session, (int)DataMobileCommandType.WorldMapUpdateTreasure, new ResponseWorldMapUpdateTreasureNetwork
				{
					StatusCode = Status(DataStatusCodeNetwork.DataStatusCodeType.OK),
					Treasure = TreasureView(treasure)
				});
				ReplyCheat(session, cheat, "treasure " + treasure.Id + " at " + treasure.X + "," + treasure.Y, null);
			};
			cheats["setoutpostduration"] = (session, cheat) =>
			{
				EnsureMap(session.Account);
				MapObject outpost = session.Account.MapObjects.FirstOrDefault(o => o.Type == EntityType.OUTPOST && o.Id == ParseInt(cheat.Params, 0));
				if (outpost == null)
				{
					ReplyCheat(session, cheat, "usage: SOPD outpostId seconds (no outpost " + ParseInt(cheat.Params, 0) + ")", null, false);
					return;
				}
				outpost.OccupationSeconds = ParseInt(cheat.Params, 1);
				Reply(session, (int)DataMobileCommandType.OutpostFullView, new ResponseOutpostFullViewNetwork
				{
					StatusCode = Status(DataStatusCodeNetwork.DataStatusCodeType.OK),
					Outpost = OutpostView(session.Account, outpost)
				});
				ReplyCheat(session, cheat, "outpost " + outpost.Id + " occupied for " + outpost.OccupationSeconds + " s", null);
			};
		}

		/// <summary>
		/// Answers a map request of a logged-in player with its reply built from the player's map (made
		/// at the first request), or, for no player or no answer (an unknown object), the reply class
		/// with an error status.
		/// </summary>
		private void MapReply<T>(Session session, Core.Net.BinaryServerCommand request, Func<Account, T> answer, Func<T> refusal) where T : class, SilentOrbit.ProtocolBuffers.IProtoBuf
		{
			lock (stateLock)
			{
				T reply = null;
				if (session.Account != null)
				{
					EnsureMap(session.Account);
					reply = answer(session.Account);
				}
				if (reply == null)
				{
					reply = refusal();
					reply.GetType().GetProperty("StatusCode").SetValue(reply, Status(DataStatusCodeNetwork.DataStatusCodeType.ERROR_UNDEFINED));
				}
				Reply(session, request.CommandID, reply);
			}
		}

		/// <summary>
		/// The player's neighbourhood, made once: the neighbour (a player of its own), a camp, an
		/// outpost and a treasure around the home castle, and a camp further east.
		/// </summary>
		private void EnsureMap(Account account)
		{
			MakeMilitaryState(account);
			if (account.MapObjects != null)
			{
				return;
			}
			var neighbour = new Account { PlayerId = accounts.Count + 1, Name = "Neighbour of " + account.Name };
			CreatePlayerState(neighbour);
			neighbour.AreaX = account.AreaX + 4;
			neighbour.AreaY = account.AreaY;
			accounts.Add(neighbour);
			account.Neighbour = neighbour;
			account.Ally = AllyOnMap(account);

			int x = account.AreaX;
			int y = account.AreaY;
			account.MapObjects = new List<MapObject>
			{
				new MapObject { Id = NpcIdOffset + 10 * account.PlayerId, Type = EntityType.VILLAIN, Kind = ObjectType.VILLAIN, X = x - 3, Y = y + 2, Level = 1, Name = "Bandit camp" },
				new MapObject { Id = OutpostIdOffset + 10 * account.PlayerId, Type = EntityType.OUTPOST, Kind = ObjectType.OUTPOST, X = x + 2, Y = y - 3, Level = 1 },
				new MapObject { Id = TreasureIdOffset + 10 * account.PlayerId, Type = EntityType.TREASURE, Kind = ObjectType.TREASURE, X = x - 1, Y = y - 2 },
				new MapObject { Id = NpcIdOffset + 10 * account.PlayerId + 1, Type = EntityType.VILLAIN, Kind = ObjectType.VILLAIN, X = x + 30, Y = y, Level = 2, Name = "Robber camp" }
			};
			Log("made the map of player " + account.PlayerId + " around " + x + "," + y + " (neighbour " + neighbour.PlayerId
				+ (account.Ally != null ? ", ally " + account.Ally.PlayerId + " at " + account.Ally.AreaX + "," + account.Ally.AreaY : string.Empty) + ")");
		}

		private ResponseWorldMapFirstViewNetwork FirstView(Account account)
		{
			return new ResponseWorldMapFirstViewNetwork
			{
				StatusCode = Status(DataStatusCodeNetwork.DataStatusCodeType.OK),
				Heroes = account.Heroes.Select(h => HeroView(account, h)).ToList(),
				Movements = new List<DataIWorldMapMovementViewNetwork>(),
				Treasures = account.MapObjects.Where(o => o.Type == EntityType.TREASURE).Select(TreasureView).ToList()
			};
		}

		private static IEnumerable<Account> Castles(Account account)
		{
			return new[] { account, account.Neighbour, account.Ally }.Where(castle => castle != null);
		}

		private static bool Near(int x, int y, int centreX, int centreY)
		{
			return Math.Abs(x - centreX) <= ViewRange && Math.Abs(y - centreY) <= ViewRange;
		}

		private static DataHexPointNetwork Point(int x, int y)
		{
			return new DataHexPointNetwork { MapId = MainKingdomMapId, X = x, Y = y };
		}

		private static DataIWorldMapVisibleNetwork Visible(int id, EntityType type, ObjectType kind, int x, int y)
		{
			return new DataIWorldMapVisibleNetwork
			{
				EntityId = id,
				Type = new DataEntityTypeNetwork { Value = type },
				WorldMapObjectType = new DataWorldMapObjectTypeNetwork { Value = kind },
				Position = Point(x, y)
			};
		}

		private static DataWorldMapCastlesFullViewNetwork CastleView(Account account)
		{
			return new DataWorldMapCastlesFullViewNetwork
			{
				EntityId = account.AreaId,
				Type = new DataEntityTypeNetwork { Value = EntityType.AREA },
				WorldMapObjectType = new DataWorldMapObjectTypeNetwork { Value = ObjectType.CASTLE },
				Position = Point(account.AreaX, account.AreaY),
				AreaStatus = new DataAreaStatusNetwork { Value = DataAreaStatusNetwork.DataAreaStatusType.CASTLE },
				ProtectionType = new DataAttackProtectionTypeNetwork { Value = DataAttackProtectionTypeNetwork.DataAttackProtectionTypeType.INVALID },
				FactionId = FactionId,
				OwnerId = account.PlayerId,
				OwnerName = account.Name ?? string.Empty,
				Level = account.Level,
				// A castle's player may have left his alliance (or been kicked from it).
				AllianceId = account.Alliance != null ? account.Alliance.Id : NoAlliance,
				AllianceName = account.Alliance != null ? account.Alliance.Name : string.Empty,
				SightRadius = 4
			};
		}

		private static DataINpcFullViewNetwork NpcView(MapObject npc)
		{
			return new DataINpcFullViewNetwork
			{
				EntityId = npc.Id,
				Type = new DataEntityTypeNetwork { Value = npc.Type },
				WorldMapObjectType = new DataWorldMapObjectTypeNetwork { Value = npc.Kind },
				Position = Point(npc.X, npc.Y),
				OwnerName = npc.Name,
				Level = npc.Level
			};
		}

		private DataIOutpostFullViewNetwork OutpostView(Account account, MapObject outpost)
		{
			Account owner = accounts.FirstOrDefault(a => a.PlayerId == outpost.OwnerId);
			return new DataIOutpostFullViewNetwork
			{
				EntityId = outpost.Id,
				OutpostId = outpost.Id,
				Type = new DataEntityTypeNetwork { Value = EntityType.OUTPOST },
				WorldMapObjectType = new DataWorldMapObjectTypeNetwork { Value = ObjectType.OUTPOST },
				Position = Point(outpost.X, outpost.Y),
				OwnerId = outpost.OwnerId,
				PlayerName = owner != null ? owner.Name ?? string.Empty : string.Empty,
				AllianceId = owner != null ? owner.Alliance.Id : NoAlliance,
				AllianceName = owner != null ? owner.Alliance.Name : string.Empty,
				DefenderHeroId = outpost.DefenderHeroId,
				Tier = outpost.Level,
				ProductionPropertyId = Wood,
				ProductionAmount = 10 * outpost.Level,
				KillRewardAmout = 5 * outpost.Level,
				RemainingOccupationTime = outpost.OccupationSeconds
			};
		}

		private static DataITreasureNetwork TreasureView(MapObject treasure)
		{
			return new DataITreasureNetwork
			{
				EntityId = treasure.Id,
				Type = new DataEntityTypeNetwork { Value = EntityType.TREASURE },
				WorldMapObjectType = new DataWorldMapObjectTypeNetwork { Value = ObjectType.TREASURE },
				Position = Point(treasure.X, treasure.Y)
			};
		}

		/// <summary> A hero's place: at home until he first walks. </summary>
		private static HeroPlace PlaceOf(Account account, Hero hero)
		{
			HeroPlace place;
			if (!account.HeroPlaces.TryGetValue(hero.Id, out place))
			{
				place = new HeroPlace { X = account.AreaX, Y = account.AreaY, Status = HeroStatus.IN_HOME_CASTLE };
				account.HeroPlaces[hero.Id] = place;
			}
			return place;
		}

		/// <summary> A hero on the map: on his tile, or in a battle on the battle's tile. </summary>
		private DataWorldMapHeroNetwork HeroView(Account account, Hero hero)
		{
			HeroPlace place = PlaceOf(account, hero);
			Battle battle = battles.FirstOrDefault(b => Fights(b, hero.Id));
			return new DataWorldMapHeroNetwork
			{
				EntityId = hero.Id,
				Type = new DataEntityTypeNetwork { Value = EntityType.HERO },
				WorldMapObjectType = new DataWorldMapObjectTypeNetwork { Value = ObjectType.HERO },
				WorldMapObjectStatus = new DataWorldMapObjectStatusNetwork { Value = place.Status },
				Position = battle != null ? Point(battle.X, battle.Y) : Point(place.X, place.Y),
				SightRadius = 3,
				OwnerId = account.PlayerId,
				Name = hero.Name,
				SkinId = account.HeroSkins[hero.Id],
				PlayerName = account.Name ?? string.Empty,
				FactionId = FactionId,
				Level = 1,
				PlayerLevel = account.Level,
				AllianceId = account.Alliance.Id,
				AllianceName = account.Alliance.Name
			};
		}

		private static int NpcStrength(MapObject npc)
		{
			return 25 * npc.Level;
		}

		/// <summary> The nearest tile (ring by ring around a position) with nothing on it. </summary>
		private static int[] FreeTileNear(Account account, int x, int y)
		{
			for (int ring = 1; ; ring++)
			{
				for (int dy = -ring; dy <= ring; dy++)
				{
					for (int dx = -ring; dx <= ring; dx++)
					{
						int tx = x + dx;
						int ty = y + dy;
						if ((Math.Abs(dx) == ring || Math.Abs(dy) == ring)
							&& !account.MapObjects.Any(o => o.X == tx && o.Y == ty)
							&& !Castles(account).Any(c => c.AreaX == tx && c.AreaY == ty))
						{
							return new[] { tx, ty };
						}
					}
				}
			}
		}

		/// <summary>
		/// A hero's walk from his place to the target tile, as everyone sees it; an outpost's
		/// defender who walks off leaves it.
		/// </summary>
		private void ShowMovement(Account account, Hero hero, HeroPlace from, int targetX, int targetY, List<int> directions, int seconds)
		{
			EnsureMap(account);
			foreach (MapObject outpost in account.MapObjects.Where(o => o.DefenderHeroId == hero.Id))
			{
				outpost.OwnerId = 0;
				outpost.DefenderHeroId = 0;
				outpost.OccupationSeconds = 0;
				Push(account, DataMobileCommandType.OutpostFullView, new ResponseOutpostFullViewNetwork { StatusCode = Status(DataStatusCodeNetwork.DataStatusCodeType.OK), Outpost = OutpostView(account, outpost) });
			}
			Push(account, DataMobileCommandType.VisibleMovements, new ResponseVisibleMovementsNetwork
			{
				StatusCode = Status(DataStatusCodeNetwork.DataStatusCodeType.OK),
				Movement = new DataIWorldMapMovementViewNetwork
				{
					MovableWorldMapObject = new DataIWorldMapMovableNetwork
					{
						EntityId = hero.Id,
						Type = new DataEntityTypeNetwork { Value = EntityType.HERO },
						WorldMapObjectType = new DataWorldMapObjectTypeNetwork { Value = ObjectType.HERO },
						Position = Point(from.X, from.Y),
						WorldMapObjectStatus = new DataWorldMapObjectStatusNetwork { Value = from.Status }
					},
					StartPosition = Point(from.X, from.Y),
					NextPosition = Point(targetX, targetY),
					Directions = directions,
					ArrivalTimeDelta = seconds
				}
			});
		}

		/// <summary>
		/// What lies on the tile where a hero's walk ends: the context's free outpost is occupied
		/// (true), a treasure picked up.
		/// </summary>
		private bool ArriveOnMap(Account account, Hero hero, int x, int y, int targetId)
		{
			EnsureMap(account);
			MapObject occupied = account.MapObjects.FirstOrDefault(o => o.Type == EntityType.OUTPOST && o.Id == targetId && o.X == x && o.Y == y && o.DefenderHeroId <= 0);
			if (occupied != null)
			{
				occupied.OwnerId = account.PlayerId;
				occupied.DefenderHeroId = hero.Id;
				occupied.OccupationSeconds = 3600;
				PlaceOf(account, hero).Status = HeroStatus.ON_WORLD_MAP_OUTPOST;
				Push(account, DataMobileCommandType.OutpostFullView, new ResponseOutpostFullViewNetwork { StatusCode = Status(DataStatusCodeNetwork.DataStatusCodeType.OK), Outpost = OutpostView(account, occupied) });
			}
			List<MapObject> found = account.MapObjects.Where(o => o.Type == EntityType.TREASURE && o.X == x && o.Y == y).ToList();
			if (found.Count > 0)
			{
				account.MapObjects.RemoveAll(found.Contains);
				Push(account, DataMobileCommandType.WorldMapObjectsRemoved, new ResponseWorldMapObjectsRemovedNetwork
				{
					StatusCode = Status(DataStatusCodeNetwork.DataStatusCodeType.OK),
					MapId = MainKingdomMapId,
					EntityTokens = found.Select(o => Token(o.Id, EntityType.TREASURE)).ToList()
				});
			}
			Log("hero " + hero.Id + " arrived at " + x + "," + y + (occupied != null ? ", occupies outpost " + occupied.Id : string.Empty)
				+ (found.Count > 0 ? ", picks up treasure " + found[0].Id : string.Empty));
			return occupied != null;
		}

		private static byte[] Frame(DataMobileCommandType command, SilentOrbit.ProtocolBuffers.IProtoBuf message)
		{
			return Core.Net.PacketFraming.Encode(new Core.Net.BinaryServerCommand((int)command, message.ToBytes()));
		}

		/// <summary> Messages written at once, so that the client reads them in the same frame. </summary>
		private static void ReplyTogether(Session session, params byte[][] frames)
		{
			byte[] all = frames.SelectMany(frame => frame).ToArray();
			lock (session)
			{
				session.Stream.Write(all, 0, all.Length);
			}
		}

		/// <summary>
		/// Moves the home castle, with the heroes at home, onto a free tile: the castle's and the
		/// heroes' new places, then the reply with the relocation's cooldown. Within the cooldown it
		/// is refused (RELOCATION_FAILURE) with the seconds left.
		/// </summary>
		private ResponseRelocateAreaNetwork Relocate(Session session, Account account, RequestRelocateAreaNetwork relocate)
		{
			DataHexPointNetwork target = relocate.NewAreaLocation;
			if (relocate.AreaId != account.AreaId || target == null || target.MapId != MainKingdomMapId
				|| account.MapObjects.Any(o => o.Type != EntityType.TREASURE && o.X == target.X && o.Y == target.Y)
				|| Castles(account).Any(c => c.AreaX == target.X && c.AreaY == target.Y)
				|| account.HeroPlaces.Values.Any(p => p.X != account.AreaX || p.Y != account.AreaY))
			{
				return null;
			}
			if (DateTime.UtcNow < account.RelocationEnd)
			{
				Log("relocation of player " + account.PlayerId + " refused: cooldown, " + Seconds(account.RelocationEnd) + " s left");
				return new ResponseRelocateAreaNetwork
				{
					StatusCode = Status(DataStatusCodeNetwork.DataStatusCodeType.RELOCATION_FAILURE),
					AreaId = account.AreaId,
					Location = Point(account.AreaX, account.AreaY),
					CooldownDuration = Seconds(account.RelocationEnd)
				};
			}
			account.RelocationEnd = DateTime.UtcNow.AddSeconds(RelocationCooldown);
			account.AreaX = target.X;
			account.AreaY = target.Y;
			foreach (HeroPlace place in account.HeroPlaces.Values)
			{
				place.X = target.X;
				place.Y = target.Y;
			}
			Reply(session, (int)DataMobileCommandType.WorldMapCastlesFullView, new ResponseWorldMapCastlesFullViewNetwork
			{
				StatusCode = Status(DataStatusCodeNetwork.DataStatusCodeType.OK),
				WorldMapObjects = new List<DataWorldMapCastlesFullViewNetwork> { CastleView(account) }
			});
			foreach (Hero hero in account.Heroes)
			{
				Reply(session, (int)DataMobileCommandType.WorldMapUpdateHero, new ResponseWorldMapUpdateHeroNetwork
				{
					StatusCode = Status(DataStatusCodeNetwork.DataStatusCodeType.OK),
					Hero = HeroView(account, hero)
				});
			}
			Log("castle of player " + account.PlayerId + " relocated to " + target.X + "," + target.Y);
			return new ResponseRelocateAreaNetwork
			{
				StatusCode = Status(DataStatusCodeNetwork.DataStatusCodeType.OK),
				AreaId = account.AreaId,
				Location = Point(target.X, target.Y),
				CooldownDuration = RelocationCooldown
			};
		}
	}
}
