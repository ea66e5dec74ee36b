/*
 * Turns battle-report mail JSON into BattleReportVO objects for display. ParseHeader runs first,
 * on the header string: it creates the report and resolves the sender, the winner flag, the
 * kingdom and NPC names through BattleReportParsingHelper. ParseBody then takes that same object
 * and fills in teams, players, heroes, loot, terrain and map position from the body string. Team,
 * player and hero parsing nest inside each other and share the currentFactionID field, which
 * ParseTeams sets before each team's heroes and castle are read. WorldmapCoordinateParser converts
 * the info block's position into a game position through the terrain model.
 */
namespace com.elroria.warlands.messages.battleReports
{
	using com.elroria.warlands.messages.battleReports.parsing;
	using com.elroria.warlands.messages.battleReports.vo;
	using com.elroria.warlands.messages.vo;
	using com.elroria.warlands.utils.json;
	using Newtonsoft.Json.Linq;
	using System;
	using System.Collections.Generic;
	using com.elroria.warlands.messages.battleReports.enums;
	using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
	using com.elroria.warlands.gameplay.balancing.model;
	using com.elroria.warlands.gameplay.balancing.vos.itemsXml.tileTypes;
	using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
	using Gen.Com.Elroria.Warlands.Xml.Object;
	using com.elroria.warlands.gameplay.gameEntity.model;
	using com.elroria.warlands.gameplay.worldmap;

	/// <summary>
	/// Reads items 1 and 2 of the "pos" array as x and y and converts them with
	/// ConvertToGamePosition. Any exception along the way, such as a missing array, too few items,
	/// non-numeric text or a failing conversion, yields (0,0) instead.
	/// </summary>
	public static class WorldmapCoordinateParser 
	{
		private const String Position = "pos"; // world map coordinates

		public static com.elroria.warlands.utils.helpers.IntVector2 Parse(JToken info, ITerrainDataModelReader TerrainDataModel)
		{
			try {
				JArray positionJSONArray = info[Position] as JArray;
				
				int sX = int.Parse(positionJSONArray[1].ToString());
				int sY = int.Parse(positionJSONArray[2].ToString());
				return TerrainDataModel.ConvertToGamePosition(new com.elroria.warlands.utils.helpers.IntVector2(sX, sY));
			} catch (Exception ex) {
				return new com.elroria.warlands.utils.helpers.IntVector2(0,0);
			}
		}
	}
	
	/// <summary>
	/// The injected models must be set before parsing: BalancingXmlModel resolves kingdoms, names,
	/// units and terrain buffs, TerrainDataModel converts coordinates, and GameEntityModel supplies
	/// the own player.
	/// </summary>
	public class StandardBattleReportParser : IBattleReportParser
	{
		protected const string Winner = "winner";
		protected const string IsAttacker = "isAttacker";
		protected const string IsSupporter = "isSupporter";
		protected const string AttackerName = "attackerName";
		protected const string DefenderName = "defenderName";
		protected const string MainAttackerName = "mainAttName";
		protected const string MainDefenderName = "mainDefName";
		protected const string IsDestruction = "isDestruction";
		protected const string MapId = "MapId";
		
		protected const string Attacker = "att";
		protected const string Defender = "def";
		protected const string Players = "p";
		protected const string Heroes = "heroes";
		
		protected const string FactionID = "fac_id";
		protected const string AllianceName = "alli";
		
		// player and hero info
		protected const string XP = "xp";
		protected const string Reputation = "rep";
		protected const string Fear = "fear";
		protected const string Name = "name";
		protected const string Skin = "skin";
		protected const string Level = "lvl";
		protected const string Main = "main";
		protected const string HeroAttack = "h_att";
		protected const string HeroDefense = "h_def";
		private const string Villain = "VILLAIN";
		
		// boss monster
		private const string BossMonster = "BossMonster";
		
		protected const string Loot = "loot";
		protected const string Info = "info";
		protected const string BattleType = "battle_type";
		protected const string TileType = "tile_type";
		
		protected const string WorldmapObjectType = "wmo_type";
		
		protected const string MainDefenderWorldmapObjectType = "mainDefWmoType"; // only exists in Protocol-Message

        [Inject]
        public BalancingXmlModel BalancingXmlModel
        {
            private get;
            set;
        }
        
        [Inject]
        public ITerrainDataModelReader TerrainDataModel
        {
            private get;
            set;
        }

		[Inject]
		public IGameEntityModelReader GameEntityModel
		{
			private get;
			set;
		}

		/// <summary>
		/// Builds a new report from header fields only; ParseBody later completes this same object
		/// from the body.
		/// </summary>
		public BattleReportVO ParseHeader(MessageVO message)
		{
			JToken json = JObject.Parse(message.Header);
			if (json == null)
				return null;

			int winner = JsonTools.GetInteger(json, StandardBattleReportParser.Winner);
			bool isAttacker = JsonTools.GetBoolean(json, StandardBattleReportParser.IsAttacker);
			bool isSupporter = JsonTools.GetBoolean(json, StandardBattleReportParser.IsSupporter);
			bool isDestruction = JsonTools.GetBoolean(json, StandardBattleReportParser.IsDestruction);
			string attackerName = JsonTools.GetString(json, StandardBattleReportParser.AttackerName);
			string defenderName = JsonTools.GetString(json, StandardBattleReportParser.DefenderName);
			string mainAttackerName = JsonTools.GetString(json, StandardBattleReportParser.MainAttackerName);
			string mainDefenderName = JsonTools.GetString(json, StandardBattleReportParser.MainDefenderName);

			// The sender is the other side of the battle. The defender name is used when exactly
			// one of isAttacker and isSupporter is true: (true, false) and (false, true) give
			// defenderName, while (true, true) and (false, false) keep attackerName.
			string senderName = attackerName;
			if ((!isSupporter && isAttacker) || (isSupporter && !isAttacker))
			{
				senderName = defenderName;
			}

			int mapId = JsonTools.GetInteger(json, StandardBattleReportParser.MapId);
			int kingdomID = BattleReportParsingHelper.GetKingdomForServerMapId(BalancingXmlModel, mapId);

			// One NPC name is resolved per header from the defender name. A defender named
			// "BossMonster" gets the boss-monster name for its mainDefWmoType. Every other
			// defender name, "VILLAIN" included, gets the kingdom's villain name.
			string npcName = string.Empty;
			switch(defenderName)
			{
				case BossMonster:
					string bossMonsterType = JsonTools.GetString(json, MainDefenderWorldmapObjectType);
					npcName = BattleReportParsingHelper.GetBossMonsterName(kingdomID, bossMonsterType);
					break;
				case Villain:
				default:
					npcName = BattleReportParsingHelper.GetVillainName(kingdomID);
					break;
			}
			
		// Any of the three names that IsNpc flags is replaced by that single resolved NPC name.
		if (BattleReportParsingHelper.IsNpc(senderName))
		{
			senderName = npcName;
		}
		
		if (BattleReportParsingHelper.IsNpc(mainAttackerName))
		{
			mainAttackerName = npcName;
		}
		
		if (BattleReportParsingHelper.IsNpc(mainDefenderName))
		{
			mainDefenderName = npcName;
		}
		

			// BattleType here depends only on isDestruction; ParseInfo overwrites it with the
			// body's battle_type when an info block is present.
			BattleReportVO report = new BattleReportVO(message.MailId, message.Header, message.IsRead) 
			{ 
				KingdomID = kingdomID,
				IsAttacker = isAttacker, 
				IsSupporter = isSupporter,
				BattleType =  (!isDestruction) ? BattleReportBattleType.AssaultBattle : BattleReportBattleType.DestructionBattle,
				MainAttackerName = mainAttackerName,
				MainDefenderName = mainDefenderName
			};

			report.SetSenderInfo(0, senderName);

			
			// As read here, winner 1 means the attacker side won and 0 the defender side. An
			// attacker wins on 1, and a report with isAttacker false wins on 0.
			report.IsWinner = (isAttacker) ? winner == 1 : winner == 0;

			// The map ID is cast straight to KingdomType only when the own player has
			// HasMoreKingdoms set; otherwise the report gets Limbo.
			if (GameEntityModel.OwnPlayer.HasMoreKingdoms)
			{
				report.KingdomType = (KingdomType)mapId;
			}
			else
			{
				report.KingdomType = KingdomType.Limbo;
			}
			

			return report;
		}

		/// <summary>
		/// Works only on a message that ParseHeader has already turned into a BattleReportVO; any
		/// other MessageVO returns null. ParseTeams relies on report.KingdomID, which was set from
		/// the header.
		/// </summary>
		public BattleReportVO ParseBody(MessageVO message)
		{
			BattleReportVO report = message as BattleReportVO;
			if (report == null)
				return null;
			
			JObject obj = JObject.Parse(message.Body);
			if (obj == null)
				return null;
			
			ParseTeams(obj, report);
			report.Loot = JsonTools.GetIntToIntDictionary(obj, Loot);
			ParseInfo(obj, report);
			
			return report;
		}

		/// <summary>
		/// Faction of the team currently being parsed. ParseTeams sets it, and ParseHero's tool and
		/// soldier parsers read it, so ParseHero depends on running inside the team loop.
		/// </summary>
		protected int currentFactionID;

		protected void ParseTeams(JObject body, BattleReportVO report)
		{
			// Index 0 is always the attacker team and index 1 the defender. A missing key leaves a
			// null slot in report.Teams; the array does not shrink.
			JToken[] teams = new JToken[] { body[Attacker], body[Defender] };
			report.Teams = new BattleReportTeamVO[ teams.Length ];
			
			for(int i=0; i<teams.Length; i++)
			{
				JToken teamContainer = teams[i];
				if (teamContainer == null)
					continue;
				
				BattleReportTeamVO team = new BattleReportTeamVO {
					AllianceName = JsonTools.GetOptionalString(teamContainer, AllianceName),
					FactionID = JsonTools.GetOptionalInteger(teamContainer, FactionID)
				};
				
				report.Teams[i] = team;

				currentFactionID = team.FactionID;
				
				ParsePlayers(report, teamContainer, team);
				// The castle is parsed after the players, using the same currentFactionID.
				team.Castle = BattleReportCastleParser.Parse(teamContainer, BalancingXmlModel, currentFactionID);


				// in case the team contains no player with heroes a player must be found that has the main attribute set. 
				// this data is normlaly not sent by the server. therefore a workaround implementes here
				if( team.MainPlayer == null )
				{
					// The loop does not stop at a match, so the last hero-less player in the
					// already sorted list becomes MainPlayer. A team whose players all have heroes
					// keeps a null MainPlayer.
					foreach( BattleReportPlayerVO player in team.Players )
					{
						if( player.Heroes.Count == 0 )
						{
							team.MainPlayer = player;
						}
					}
				}

			}
		}

		/// <summary>
		/// Each player entry is handed to ParseID for its ID, and its fields are read from the
		/// entry's first child.
		/// </summary>
		protected void ParsePlayers(BattleReportVO report, JToken teamToken, BattleReportTeamVO team)
		{
			JToken playersContainer = teamToken[Players];

			if (playersContainer == null)
				return;

			foreach (JToken playerContainer in playersContainer)
			{
				BattleReportPlayerVO player = new BattleReportPlayerVO {
					ID = BattleReportParsingHelper.ParseID(playerContainer)
				};

				// An ID of -1 marks an NPC player and flags the whole report as involving an NPC.
				if (player.ID == -1)
				{
					report.IsNpcInvolved = true;
				}
				
				JToken token = playerContainer.First;

				player.Level = JsonTools.GetInteger(token, Level);

				string name = JsonTools.GetString(token, StandardBattleReportParser.Name);

				// NPC names are replaced only when the report's kingdom ID resolves to a balancing
				// item. Otherwise the raw JSON name is kept and the player is typed as HERO, the
				// same as a human player.
				if (player.ID == -1 && BalancingXmlModel.GetItemVOById(report.KingdomID) != null)
				{
					int kingdomId = report.KingdomID;
					string npcName = string.Empty;
					switch(name)
					{
						// A boss monster's type comes from its first hero's wmo_type, and that
						// type also selects its display name.
						case BossMonster:
							JToken heroesToken = token[Heroes];
							string worldmapObjectType = GetWorldmapObjectTypeJSONStringFromHeroesToken(heroesToken);
							player.BossMonsterType = BattleReportParsingHelper.GetWorldmapObjectTypeFromBattleReportString(worldmapObjectType);
							npcName = BattleReportParsingHelper.GetBossMonsterName(kingdomId, worldmapObjectType);
							player.IsBossMonster = true;
							break;
						case Villain:
						default:
							npcName = BattleReportParsingHelper.GetVillainName(kingdomId);
							break;
					}					
					
					player.Name = npcName;
				}
				else
				{
					player.Name = name;
					player.BossMonsterType = DataWorldMapObjectTypeNetwork.DataWorldMapObjectTypeType.HERO;
				}
				
				player.Honor = JsonTools.GetOptionalInteger(token, Reputation);
				player.Fear = JsonTools.GetOptionalInteger(token, Fear);
				
				ParseHeroes(token, player, team, report.KingdomID);
				
				player.NumberOfSoldiers = BattleReportParsingHelper.GetTotalSoldierCount(player.Heroes);
				team.Players.Add(player);
			}
			
			// Sort order is the own player first, then the team's main player, then descending
			// soldier count. MainPlayer is already set at this point if any hero was flagged main,
			// because ParseHeroes ran for every player above.
			team.Players.Sort(delegate (BattleReportPlayerVO p1, BattleReportPlayerVO p2) {
				int id = GameEntityModel.OwnPlayer.GameEntityToken.EntityId;
				if (p1.ID == id)
					return -1;
				if (p2.ID == id)
					return 1;
				
				if (p1 == team.MainPlayer)
					return -1;
				if (p2 == team.MainPlayer)
					return 1;
				
				return p2.NumberOfSoldiers.CompareTo(p1.NumberOfSoldiers);
			});
		}
		
		/// <summary>
		/// Follows heroes, then the first hero, then that hero's first child, and reads wmo_type
		/// there. Returns an empty string if any step is missing.
		/// </summary>
		public static string GetWorldmapObjectTypeJSONStringFromHeroesToken(JToken heroes)
		{
			if (heroes != null)
			{
				JToken hero = heroes.First;
				if (hero != null)
				{
					JToken heroContainer = hero.First;
					if (heroContainer != null)
					{
						return JsonTools.GetString(heroContainer, WorldmapObjectType);
					}
				}
			}
			
			return string.Empty;
		}

		/// <summary>
		/// Each hero starts with its player's name and boss flag. ParseHero keeps that name for
		/// NPCs and overwrites it for real players. IsBossMonster has to be set before ParseHero
		/// runs, because ParseHero uses it to skip tools.
		/// </summary>
		protected void ParseHeroes(JToken playerToken, BattleReportPlayerVO player, BattleReportTeamVO team, int kingdomId)
		{
			JToken heroesContainer = playerToken[Heroes];

			if (heroesContainer != null)
			{
				foreach (JToken heroContainer in heroesContainer)
				{
					BattleReportHeroVO hero = new BattleReportHeroVO
					{
						Name = player.Name,
						IsBossMonster = player.IsBossMonster
					};

					player.Heroes.Add (hero);

					ParseHero (heroContainer, hero, player.ID == -1);

					// Any main hero makes its owner the team's MainPlayer, and a later main hero
					// on another player takes over.
					if (hero.IsMain) {
						team.MainPlayer = player;
					}
				}

				// Main hero first, then by soldier count descending, then by level descending. For
				// example, non-main heroes with 50 and 80 soldiers place the 80 first, and on
				// equal soldier counts the higher level goes first.
				player.Heroes.Sort(delegate (BattleReportHeroVO h1, BattleReportHeroVO h2) {
					if (h1.IsMain) { return -1; }
					if (h2.IsMain) { return 1; }
					
					if (h1.NumberOfSoldiers != h2.NumberOfSoldiers)
					{
						return h2.NumberOfSoldiers.CompareTo(h1.NumberOfSoldiers);
					}
					
					return h2.Level.CompareTo(h1.Level);
				});
			}
		}

		/// <summary>
		/// Fields are read from the container's first child. Tools and soldiers depend on the
		/// currentFactionID set by ParseTeams.
		/// </summary>
		protected void ParseHero(JToken heroContainerToken, BattleReportHeroVO hero, bool isNpc)
		{
			hero.ID = BattleReportParsingHelper.ParseID(heroContainerToken);
			JToken token = heroContainerToken.First;
			
			hero.Level = JsonTools.GetInteger(token, Level);
			hero.XP = JsonTools.GetOptionalInteger(token, XP);

			if (!isNpc)
			{
				hero.Name = JsonTools.GetString(token, StandardBattleReportParser.Name);
			}
			hero.Skin = JsonTools.GetInteger(token, Skin);
			hero.IsMain = JsonTools.GetBoolean(token, Main);
			hero.Attack = JsonTools.GetInteger(token, HeroAttack);
			hero.Defense = JsonTools.GetInteger(token, HeroDefense);
			// Boss monsters get an empty tool list instead of parsed tools.
			if (hero.IsBossMonster)
			{
				hero.Tools = new List<BattleReportUnitVO>();
			}
			else
			{
				hero.Tools = BattleReportToolParser.Parse(token, BalancingXmlModel, currentFactionID);
			}
			    
			hero.Soldiers = BattleReportSoldierParser.Parse(token, BalancingXmlModel, currentFactionID);
			hero.NumberOfSoldiers = BattleReportParsingHelper.GetTotalSoldierCount(hero.Soldiers);
		}

		/// <summary>
		/// Without an info block the report keeps the header's battle type and leaves coordinate,
		/// terrain and battle time unset.
		/// </summary>
		protected void ParseInfo(JObject body, BattleReportVO report)
		{
			JToken info = body[Info];
			if(info == null)
				return;
				
			// parse more terrain type info -> set icons for attack & defense effects.
			ParseTerrainType(info, report);
			
			report.WorldmapCoordinate = WorldmapCoordinateParser.Parse(info, TerrainDataModel);
			// Replaces the header's assault/destruction type with the body's number, cast to the
			// enum.
			report.BattleType = (BattleReportBattleType)JsonTools.GetInteger(info, BattleType);
			report.BattleTime = BattleReportParsingHelper.ParseBattleTime(info);
		}

        protected void ParseTerrainType(JToken info, BattleReportVO report)
        {
            report.TerrainTypeXmlID = JsonTools.GetInteger(info, TileType);
           
            int terrainTypeAsNumber;
            
            // TerrainType comes from the digits after the first four of the tile XML ID; for
            // example, 12340007 gives "0007", which gives 7. If those characters are not a number,
            // TerrainType keeps its earlier value.
            if (int.TryParse(report.TerrainTypeXmlID.ToString().Substring(4), out terrainTypeAsNumber))
            {
                report.TerrainType = (TerrainType)terrainTypeAsNumber;
            }
            else
            {
                // couldn't determine terrain type!
            }

            // Cleared so that only effects derived from this tile's buffs remain.
            report.AttackTerrainEffectInfo = null;
            report.DefenseTerrainEffectInfo = null;

            // finally, we need this info for the icon to be displayed in battle-report view>TerrainBox
            var terrainItem = BalancingXmlModel.GetItemVO<TileTypesXmlNodeVO>(report.TerrainTypeXmlID);

            for (int b = 0; b < terrainItem.Buffs.Count; b++)
            {
                BuffXmlNodeVO buff = terrainItem.Buffs[b];
                BattleReportTerrainEffectVO tevo;

                string propertyName = BalancingXmlModel.GetPropertyItemVOById(buff.PropertyID).Name;
                // Buff values are scaled to whole percent and truncated; for example, 0.25 gives
                // 25 and 0.257 also gives 25.
                int terrainBonus = (int)(buff.Value * 100);

                // A scoped buff on property 101100043 becomes a defense-damage effect. The
                // attack/defense block below only runs for the same buff when the property
                // name contains "attack".
                if (buff.ScopeIDs != null && buff.ScopeIDs.Count > 0 && buff.ScopeIDs[0] != 0)
                {
                    switch (buff.PropertyID)
                    {
                        case 101100043:
                            BattleReportTerrainEffectVO vo = new BattleReportTerrainEffectVO();

                            report.DefenseTerrainEffectInfo = vo;
                            tevo = vo;

                            tevo.EffectType = TerrainTypeEffectType.DefenseDamage;
                            tevo.EffectModifierValue = terrainBonus;
                            tevo.UnitTypeIconXmlId = 115100012;
                            tevo.CombatTypeIconXmlId = buff.PropertyID;

                            tevo.HideLastPart = true;

                            // This continue belongs to the for loop, not the switch, so it moves
                            // on to the next buff.
                            if (!propertyName.Contains("attack"))
                                continue;
                            break;
                        default:
                            break;
                    }
                }

                // Each buff that reaches this point replaces the attack or the defense info
                // outright, so among several buffs of one kind only the last one survives. A later
                // non-attack buff also replaces the defense-damage info set above.
                var isAttackBonus = propertyName.Contains("attack");

                if (isAttackBonus)
                {
                    BattleReportTerrainEffectVO vo = new BattleReportTerrainEffectVO();

                    report.AttackTerrainEffectInfo = vo;
                    tevo = vo;
                }
                else
                {
                    BattleReportTerrainEffectVO vo = new BattleReportTerrainEffectVO();

                    report.DefenseTerrainEffectInfo = vo;
                    tevo = vo;
                }

                // A buff without scopes still installs a fresh effect info left at its defaults.
                // Scopes are then checked in order: infantry, cavalry, ranged, then 115100012. The
                // first match fills the info, and a buff that matches none leaves it at its
                // defaults.
                if (buff.ScopeIDs == null)
                    continue;

                //inf
                if (buff.ScopeIDs.Contains(115100000))
                {
                    tevo.EffectType = isAttackBonus
                                        ? TerrainTypeEffectType.InfantryAttack
                                        : TerrainTypeEffectType.InfantryDefense;
                    tevo.EffectModifierValue = terrainBonus;
                    tevo.UnitTypeIconXmlId = 115100000;
                    tevo.CombatTypeIconXmlId = buff.PropertyID;
                }
                else
                //cav
                    if (buff.ScopeIDs.Contains(115100002))
                    {
                        tevo.EffectType = isAttackBonus
                                            ? TerrainTypeEffectType.CavalryAttack
                                            : TerrainTypeEffectType.CavalryDefense;
                        tevo.EffectModifierValue = terrainBonus;
                        tevo.UnitTypeIconXmlId = 115100002;
                        tevo.CombatTypeIconXmlId = buff.PropertyID;
                    }
                    else
                //arch
                        if (buff.ScopeIDs.Contains(115100001))
                        {
                            tevo.EffectType = isAttackBonus
                                                ? TerrainTypeEffectType.RangedAttack
                                                : TerrainTypeEffectType.RangedDefense;
                            tevo.EffectModifierValue = terrainBonus;
                            tevo.UnitTypeIconXmlId = 115100001;
                            tevo.CombatTypeIconXmlId = buff.PropertyID;
                        }
                        else
                        if (buff.ScopeIDs.Contains(115100012))
                        {
                            // This scope yields a health effect with unit icon 30 and HideLastPart
                            // set, like the scoped defense-damage case.
                            tevo.EffectType = TerrainTypeEffectType.Health;
                            tevo.EffectModifierValue = terrainBonus;
                            tevo.UnitTypeIconXmlId = 30;
                            tevo.CombatTypeIconXmlId = buff.PropertyID;

                            tevo.HideLastPart = true;
                        }
            }
        }
	}
}
