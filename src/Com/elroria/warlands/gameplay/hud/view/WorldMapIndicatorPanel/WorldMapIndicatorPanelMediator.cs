/*
 * Creates world-map indicators that point to the own castle and to each of the own player's
 * heroes, and keeps their targets in step with model updates. OnOpen builds a fresh dictionary
 * from world object identifier to indicator and fills it with one castle entry and one entry per
 * hero. It then subscribes to hero and castle update signals; OnClose unsubscribes and drops the
 * dictionary. Updates only move existing indicators, converting hex coordinates to tile-centre
 * positions, so heroes added after open get no indicator. Clicking the castle button moves the
 * camera to the castle's position.
 */
namespace com.elroria.warlands.gameplay.hud.view.WorldMapIndicatorPanel
{

	using System.Collections.Generic;
	using com.elroria.warlands.gameplay.castle.model;
	using com.elroria.warlands.gameplay.castle.vos;
	using com.elroria.warlands.gameplay.gameEntity.entities;
	using com.elroria.warlands.gameplay.gameEntity.model;
	using com.elroria.warlands.gameplay.hud.signal;
	using com.elroria.warlands.gameplay.heroes;
	using com.elroria.warlands.gameplay.worldmap;
	using com.elroria.warlands.network.messageHandling.model;
	using com.elroria.warlands.uiSystem;
	using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
	using com.elroria.warlands.uiSystem.events;
	using com.elroria.warlands.uiWidgets;
	using Gen.Com.Elroria.Warlands.Base.Protocol.Response;
	using SilentOrbit.ProtocolBuffers;
	using UnityEngine;

	public sealed class WorldMapIndicatorPanelMediator : APanelMediator<WorldMapIndicatorPanelView>
	{
		[Inject]
		public IHeroModelReader HeroModel { private get; set; }

		[Inject]
		public ICastleModelReader CastleModel { private get; set; }

		[Inject]
		public IGameEntityModelReader GameEntityModelReader { private get; set; }

		[Inject]
		public WorldMapHeroSelectionVOFactory WorldMapHeroSelectionVOFactory { private get; set; }

		[Inject]
		public UpdateHeroNetworkSignal UpdateHeroNetworkSignal { private get; set; }

		[Inject]
		public MoveWorldMapCameraToPositionSignal MoveWorldMapCameraToPositionSignal { private get; set; }

		[Inject]
		public OwnCastleUpdatedSignal OwnCastleUpdatedSignal { private get; set; }

		/// <summary>
		/// Maps world object identifiers to their indicators. Dictionary.Add throws on a duplicate
		/// key, so the castle and hero identifiers must all differ.
		/// </summary>
		private Dictionary<WorldMapObjectIdentifier, UIWorldSpaceIndicator> voToIndicatorDict;

		protected override void OnOpen()
		{
			// A new dictionary is made on each open, so lookups never reach indicators from an
			// earlier open.
			voToIndicatorDict = new Dictionary<WorldMapObjectIdentifier, UIWorldSpaceIndicator>();
			CreateCastleIndicator();
			CreateHeroIndicators();
			View.CastleButtonClicked = new GenericEvent(OnCastleButtonClicked);
			UpdateHeroNetworkSignal.AddListener(OnHeroUpdated);
			OwnCastleUpdatedSignal.AddListener(OnOwnCastleUpdated);
		}

		protected override void OnClose()
		{
			View.CastleButtonClicked = null;
			View.UpdatedEvent = null;
			UpdateHeroNetworkSignal.RemoveListener(OnHeroUpdated);
			OwnCastleUpdatedSignal.RemoveListener(OnOwnCastleUpdated);
			voToIndicatorDict = null;
		}

		private void CreateCastleIndicator()
		{
			// The own castle is found through OwnActiveArea's entity id in the current kingdom;
			// the click and castle-update handlers repeat the same lookup.
			CastleVO ownCastleVO = CastleModel.GetWorldObject(GameEntityModelReader.CurrentKingdomType, GameEntityModelReader.OwnActiveArea.GameEntityToken.EntityId);
			voToIndicatorDict.Add(ownCastleVO.Identifier, View.CreateCastleIndicator(ownCastleVO));
		}

		private void CreateHeroIndicators()
		{
			// Heroes are fetched by the own player's entity id for the current kingdom; the list
			// is read only here, at open.
			List<HeroVO> playerHeroVOs = HeroModel.GetPlayerWorldObjects(GameEntityModelReader.CurrentKingdomType, GameEntityModelReader.OwnPlayer.GameEntityToken.EntityId);

			for (int i = 0; i < playerHeroVOs.Count; i++)
			{
				HeroVO heroVO = playerHeroVOs[i];
				// The portrait is picked by the hero's skin id.
				Sprite heroPortrait = WorldMapHeroSelectionVOFactory.GetHeroPortrait(heroVO.SkinID);
				voToIndicatorDict.Add(heroVO.Identifier, View.CreateHeroIndicator(heroVO, heroPortrait));
			}
		}

		private void OnCastleButtonClicked()
		{
			MoveWorldMapCameraToPositionSignal.Dispatch(CastleModel.GetWorldObject(GameEntityModelReader.CurrentKingdomType, GameEntityModelReader.OwnActiveArea.GameEntityToken.EntityId).Position);
		}

		private void OnHeroUpdated(HeroVO heroVO)
		{
			// The signal carries heroes of any player; heroes not owned by the own player are
			// ignored.
			if (heroVO.PlayerId == GameEntityModelReader.OwnPlayer.GameEntityToken.EntityId)
			{
				UIWorldSpaceIndicator heroIndicator;
				if (voToIndicatorDict.TryGetValue(heroVO.Identifier, out heroIndicator))
				{
					// Only the target position changes; the existing indicator object is reused.
					heroIndicator.TargetPosition = WorldMapHelper.HexCoordinateToUnityPosition(heroVO.Position, TilePositionType.Center);
				}
			}
		}

		private void OnOwnCastleUpdated() {
			// The castle's position is re-read from the model on each update signal before its
			// indicator is retargeted.
			CastleVO ownCastleVO = CastleModel.GetWorldObject(GameEntityModelReader.CurrentKingdomType, GameEntityModelReader.OwnActiveArea.GameEntityToken.EntityId);
			UIWorldSpaceIndicator castleIndicator;
			if (voToIndicatorDict.TryGetValue(ownCastleVO.Identifier, out castleIndicator)) {
				castleIndicator.TargetPosition = WorldMapHelper.HexCoordinateToUnityPosition(ownCastleVO.Position, TilePositionType.Center);
			}
		}
	}
}
