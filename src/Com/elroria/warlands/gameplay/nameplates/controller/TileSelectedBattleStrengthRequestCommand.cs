/*
 * Runs when a world-map tile is selected and requests strength or info for one object on it,
 * chosen by priority. Nothing is sent while entering the world map is restricted. A battle on the
 * tile beats everything else. Otherwise the tile's objects are scanned in list order: an area,
 * boss monster or villain sends its request and ends the command, an outpost with a defender sends
 * its request and scanning continues, and heroes are only counted. A hero request goes out only
 * for a lone hero outside fog of war. All requests use the IgnoreLock lock condition.
 */
using System.Collections.Generic;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using com.elroria.warlands.gameplay.battles;
using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.castle.vos;
using com.elroria.warlands.gameplay.nameplates.utils;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.restriction;
using com.elroria.warlands.utils.helpers;
using strange.extensions.command.impl;
using Gen.Com.Elroria.Warlands.Protocol.Request.Battle;
using com.elroria.warlands.gameplay.gameEntity.model;
using Gen.Com.Elroria.Warlands.Protocol.Request.Player;
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;
using DataEntityTypeType = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DataEntityTypeType;

namespace com.elroria.warlands.gameplay.nameplates.controller
{
	public sealed class TileSelectedBattleStrengthRequestCommand : Command
	{

		[Inject]
		public IntVector2 selectedPosition { private get; set; }

		#region Injects

		[Inject]
		public WorldMapObjectModel WorldMapObjectModel { private get; set; }

		[Inject]
		public ICastleModelReader CastleModel { private get; set; }

		[Inject]
		public BattleModel	BattleModel { private get; set; }

		[Inject]
		public SendServerMessageSignal SendServerMessageSignal {private get; set;}

		[Inject]
		public FeatureRestrictionProvider FeatureRestrictionProvider { private get; set; }

		[Inject]
		public WorldMapViewEntryPoint WorldMapViewEntryPoint { private get; set; }

		[Inject]
		public IGameEntityModelReader GameEntityModelReader { private get; set; }

		[Inject]
		public FogOfWarCalculation FogOfWarCalculation { get; set; }

		[Inject]
		public WorldMapObjectVoFactory ViewVoFactory { private get; set; }

		#endregion

		public override void Execute()
		{
			// While the player is still on pre-worldmap
			// we do not want to allow the 
			// objectnameplate battle strength request 
			if (FeatureRestrictionProvider.IsFeatureRestricted(RestrictableFeature.EnterWorldMap))
			{
				return;
			}

			// Fog is computed up front but is only consulted for the lone-hero case at the end.
			var isInFogOfWar = FogOfWarCalculation.IsInFogOfWar(selectedPosition);
 
			// battles 
			var coordinate = new Coordinate(selectedPosition, GameEntityModelReader.CurrentKingdomType);
			// Battles are looked up by position plus the current kingdom, while the object lookup
			// below uses the bare position.
			List<BattleVO> battlesOnCoordinate = BattleModel.GetListOfBattleOnPosition(coordinate);

			// Only the first battle on the tile is queried, and any objects on the tile are then
			// ignored.
			if (battlesOnCoordinate.Count > 0)
			{
				TriggerBattleInfo(battlesOnCoordinate[0].BattleId);
				return;
			}

			// castle
			var heroes = 0;
			List<WorldMapObjectIdentifier> worldMapObjects = WorldMapObjectModel.GetObjectsInPosition(selectedPosition);
			// List order decides what is sent. With [OUTPOST, AREA], the outpost request (if the
			// outpost has a defender) and both area requests go out; with [AREA, OUTPOST], only
			// the area requests do. Object types not in the switch are passed over.
			for (var i = 0; i < worldMapObjects.Count; i++)
			{
				var data = worldMapObjects[i];

				switch ( data.ObjectType )
				{
					case DataEntityTypeType.AREA:
						TriggerAreaUpdate(data.Id);
						return;
					case DataEntityTypeType.HERO:
						heroes++;
						break;
					case DataEntityTypeType.OUTPOST:
						GetInfoAboutHeroInOutpost(data.Id);
						break;
					case DataEntityTypeType.BOSS_MONSTER:
						TriggerNpcUpdate(data.Id, DataEntityTypeType.BOSS_MONSTER);
						return;
					case DataEntityTypeType.VILLAIN:
						TriggerNpcUpdate(data.Id, DataEntityTypeType.VILLAIN);
						return;
				}
			}

			// The tile must hold exactly one object and it must be a hero, so worldMapObjects[0]
			// is that hero. A hero sharing its tile with an outpost gets no hero request.
			if (!isInFogOfWar && heroes == 1 && worldMapObjects.Count == 1)
			{
				TriggerHeroUpdate(worldMapObjects[0].Id);
				return;
			}
		}

		private void GetInfoAboutHeroInOutpost(int outpostId)
		{
			// The defender check uses the info for the whole selected position rather than the id.
			// With no outpost info, or a DefenderHeroId of -1, no request is sent.
			var infos = ViewVoFactory.GetInfoForPosition(selectedPosition);

			if (infos.OutpostVO != null && infos.OutpostVO.DefenderHeroId != -1)
			{
				TriggerOutpostStrengthInfo(outpostId);
			}
		}

		private void TriggerOutpostStrengthInfo(int outpostId)
		{
			var request = new RequestGetBattleStrengthOutpostNetwork {OutpostId = outpostId};
			SendServerMessageSignal.Dispatch(DataMobileCommandType.GetBattleStrengthOutpost, request, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
		}

		private void TriggerBattleInfo(int battleId)
		{
			var request = new RequestBattleInfoNetwork { BattleId = battleId };
			SendServerMessageSignal.Dispatch(DataMobileCommandType.BattleInfo, request, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
		}

		private void TriggerAreaUpdate(int castleId)
		{
			// Sends two requests: player info for the owner of the castle found under this id in
			// the current kingdom, then the area strength for the same id.
			CastleVO castleVo = CastleModel.GetWorldObject(GameEntityModelReader.CurrentKingdomType, castleId);
			RequestPlayerInfoNetwork playerInfoRequest = new RequestPlayerInfoNetwork() { PlayerIdToRequest = castleVo.PlayerId };
			SendServerMessageSignal.Dispatch(DataMobileCommandType.PlayerInfo, playerInfoRequest, new LockConditionVO(GameLockBehaviourType.IgnoreLock));

			var request = new RequestGetBattleStrengthAreaNetwork { AreaId = castleId };
			SendServerMessageSignal.Dispatch(DataMobileCommandType.GetBattleStrengthArea, request, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
		}

		private void TriggerHeroUpdate(int heroId)
		{
			var request = new RequestGetBattleStrengthHeroNetwork { HeroId = heroId };
			SendServerMessageSignal.Dispatch(DataMobileCommandType.GetBattleStrengthHero, request, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
		}

		private void TriggerNpcUpdate(int npcId, DataEntityTypeType type)
		{
			// The entity type tells boss monsters and villains apart, since both share the NPC
			// strength request.
			var request = new RequestGetBattleStrengthNpcNetwork { NpcId = npcId, EntityType = new DataEntityTypeNetwork { Value = type } };
			SendServerMessageSignal.Dispatch(DataMobileCommandType.GetBattleStrengthNpc, request, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
		}
	}
}
