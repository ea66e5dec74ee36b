/*
 * Applies a server update for one hero to the client models. An unknown hero is created only when
 * it is on the shown map and is either own or on the world map. A known hero is updated in place;
 * an own hero also gets its sight radius recomputed and enemy battles now in fog removed. Every
 * kept hero then loses its movement and is marked in view. On the shown map, a foreign hero off
 * the world map is removed from all models; any other hero gets sight and battle-strength
 * handling, a position index update and view signals.
 */
using com.elroria.warlands.battle;
using com.elroria.warlands.gameplay.battles;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.serverData;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.utils.helpers;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Battle;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api;
using Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap;
using System.Collections.Generic;

namespace com.elroria.warlands.gameplay.heroes
{
	public class WorldMapUpdateHeroNetworkResponseCommand : AGameServerMessageCommand<ResponseWorldMapUpdateHeroNetwork>
	{

		[Inject]
		public HeroModel HeroModel { private get; set; }

		[Inject]
		public ITerrainDataModelReader TerrainDataModel { private get; set; }

		[Inject]
		public WorldMapObjectModel WorldMapObjectModel { private get; set; }

		[Inject]
		public UpdateHeroNetworkSignal UpdateHeroNetworkSignal { private get; set; }

		[Inject]
		public HeroFactory HeroFactory { private get; set; }

		[Inject]
		public FogOfWarCalculation FogOfWarCalculation { private get; set; }

		[Inject]
		public IWorldMapCameraStatusModelReader WorldMapCameraStatusModel { private get; set; }

		[Inject]
		public ForceUpdateRingMenuButtonsSignal ForceUpdateRingMenuButtonsSignal { private get; set; }

		[Inject]
		public BalancingXmlModel BalancingXmlModel { private get; set; }

		[Inject]
		public SendServerMessageSignal SendServerMessageSignal { private get; set; }

		[Inject]
		public RemoveHeroSignal RemoveHeroSignal { private get; set; }

		[Inject]
		public BattleModel BattleModel { private get; set; }

		[Inject]
		public BattleRemoveSignal BattleRemoveSignal { get; set; }

		public WorldMapUpdateHeroNetworkResponseCommand()
		{
		}

		public override void HandleResponse()
		{
			// Decides whether any view-side work below happens.
			bool onShownMap = this.MessageObject.Hero.Position.MapId == GameEntityModel.CurrentMapId;
			int entityId = this.MessageObject.Hero.EntityId;
			// The map ID doubles as the kingdom key for the hero lookup.
			HeroVO worldObject = this.HeroModel.GetWorldObject((KingdomType)this.MessageObject.Hero.Position.MapId, entityId);
			if (worldObject == null)
			{
				// Unknown heroes on other maps are ignored entirely.
				if (!onShownMap)
				{
					return;
				}
				worldObject = this.HeroFactory.CreateHeroVO(this.MessageObject.Hero);
				// A new foreign hero that is not on the world map is never added to the model.
				if (!worldObject.IsOwn && !worldObject.Status.IsOnWorldmap())
				{
					return;
				}
				this.HeroModel.AddWorldObject(worldObject);
			}
			else
			{
				// The name is localized before the message reaches UpdateHeroVO.
				this.MessageObject.Hero.Name = this.HeroFactory.LocalizeHeroName(this.MessageObject.Hero.Name);
				HeroVO heroVO = worldObject;
				DataWorldMapHeroNetwork hero = this.MessageObject.Hero;
				// The server position is converted to a game coordinate, and only its Position is
				// passed on.
				Coordinate coordinate = this.TerrainDataModel.ConvertToGameCoordinate(this.MessageObject.Hero.Position);
				heroVO.UpdateHeroVO(hero, coordinate.Position);
				if (worldObject.IsOwn)
				{
					AGameEntity gameEntity = base.GameEntityModel.GetGameEntity(new GameEntityToken(entityId, DataEntityTypeClient.DataEntityTypeType.HERO));
					int intValue = gameEntity.GetIntValue(101100014);
					TerrainType terrainType = this.TerrainDataModel.GetTerrainType(worldObject.Position);
					// The sight radius is the entity's property value plus the terrain modifier,
					// e.g. 3 + 1 = 4.
					worldObject.SightRadius = intValue + this.BalancingXmlModel.GetSightRadiusModifier(terrainType);
					// The sight radius may have shrunk, so enemy battles that are now hidden are
					// removed.
					this.RemoveBattlesInFogOfWar(worldObject.PlayerId);
				}
			}
			// With Movement null, HeroArrivalController no longer schedules an arrival refresh for
			// this hero.
			worldObject.Movement = null;
			worldObject.InFieldOfView = true;
			if (onShownMap)
			{
				// A foreign hero that left the world map is removed from the views, the hero model
				// and the position index, and nothing below runs.
				if (!worldObject.IsOwn && !worldObject.Status.IsOnWorldmap())
				{
					this.RemoveHeroSignal.Dispatch(worldObject);
					this.HeroModel.RemoveWorldObject(base.GameEntityModel.CurrentKingdomType, worldObject.ID);
					this.WorldMapObjectModel.Remove(worldObject.Identifier, worldObject.Position);
					this.ForceUpdateRingMenuButtonsSignal.Dispatch();
					return;
				}
				GameEntityToken gameEntityToken = base.GameEntityModel.OwnActiveArea.SelectedHero().GameEntityToken;
				int entityId2 = gameEntityToken.EntityId;
				if (worldObject.IsOwn)
				{
					if (worldObject.IsInBattle)
					{
						// An own hero in battle takes the property's default sight value,
						// replacing the radius computed above.
						PropertyItemXmlNodeVO propertyItemVOById = this.BalancingXmlModel.GetPropertyItemVOById(101100073);
						worldObject.SightRadius = (int)propertyItemVOById.DefaultValue;
					}
					else if (worldObject.ID == entityId2)
					{
						// Only the selected own hero outside battle triggers a battle-strength
						// request, and it is sent while ignoring the lock.
						this.SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.GetBattleStrengthHero, new RequestGetBattleStrengthHeroNetwork
						{
							HeroId = entityId2
						}, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
					}
					this.FogOfWarCalculation.SetEnemyHeroesInFogOfWar(worldObject.PlayerId);
				}
				if (worldObject.KingdomType == base.GameEntityModel.CurrentKingdomType)
				{
					// Heroes in battle are indexed at the battle position instead of their own
					// position.
					this.WorldMapObjectModel.Update(worldObject.Identifier, (!worldObject.IsInBattle) ? worldObject.Position : worldObject.CurrentBattlePosition);
				}
				this.UpdateHeroNetworkSignal.Dispatch(worldObject);
				this.ForceUpdateRingMenuButtonsSignal.Dispatch();
			}
		}

		private void RemoveBattlesInFogOfWar(int playerId)
		{
			List<BattleVO> allBattles = this.BattleModel.GetAllBattles();
			// Walking backward keeps indices valid after RemoveAt.
			for (int i = allBattles.Count - 1; i >= 0; i--)
			{
				BattleVO battleVO = allBattles[i];
				if (battleVO.BattleType == BattleType.EnemyBattle && this.FogOfWarCalculation.IsInFogOfWar(battleVO.Coordinate.Position))
				{
					// Runs once for each removed battle.
					this.FogOfWarCalculation.SetEnemyHeroesInFogOfWar(playerId);
					this.BattleRemoveSignal.Dispatch(battleVO.BattleId);
					allBattles.RemoveAt(i);
				}
			}
		}
	}
}
