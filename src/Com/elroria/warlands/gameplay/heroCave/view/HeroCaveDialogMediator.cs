/*
 * Drives the hero cave dialog for one kingdom at a time. On open it subscribes to kingdom
 * switches, hero selection and reward collection, wires the view's button events, and builds the
 * dialog. The kingdom area's occupant and timer decide between the idle, busy and collect states,
 * and each state runs its own view setup. Entering collect immediately asks the server for the
 * rewards, and an OK reply with rewards fills the reward view and clears the occupant. Idle picks
 * a hero, shows it and requests its battle strength. OnClose undoes the subscriptions and event
 * wiring.
 */
using System.Collections.Generic;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Battle;
using Gen.Com.Elroria.Warlands.Protocol.Request.Cave;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.gameplay.heroSelector.vos;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.gameplay.heroCave.enums;
using com.elroria.warlands.gameplay.heroCave.signal;
using UnityEngine;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Cave;
using com.elroria.warlands.gameplay.rewards.factory;
using com.elroria.warlands.gameplay.kingdoms.controller;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.heroSelector.controller.signals;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
using com.elroria.warlands.uiSystem.events;
using Assets.Source.com.elroria.warlands.gameplay.heroSelector.vos;
using com.elroria.warlands.gameplay.heroSelector;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.herocave;
using com.elroria.warlands.network.messageHandling.signal;
using SilentOrbit.ProtocolBuffers;

namespace com.elroria.warlands.gameplay.heroCave.view
{
	public class HeroCaveDialogMediator : ADialogMediator<HeroCaveDialogView>
	{
		[Inject]
		public GenericRewardFactory GenericRewardFactory { private get; set; }
		[Inject]
		public IGameEntityModelReader GameEntityModelReader { get; set; }
		[Inject]
		public WorldMapHeroSelectionVOFactory WorldMapHeroSelectionVOFactory { private get; set; }
		[Inject]
		public BalancingXmlModel BalancingXmlModel { private get; set; }
		[Inject]
		public SendServerMessageSignal SendServerMessageSignal { private get; set; }
		[Inject]
		public HeroCaveStateChangedSignal HeroCaveStateChangedSignal { private get; set; }
		[Inject]
		public SwitchToKingdomSignal KingdomSwitchedSignal { private get; set; }
		[Inject]
		public HeroInfoFactory HeroInfoFactory { private get; set; }
		[Inject]
		public HeroSelectedSignal HeroSelectedSignal { get; set; }
		[Inject]
		public HeroCaveRewardsCollectedSignal HeroCaveRewardsCollectedSignal { get; set; }

		protected override void OnOpen()
		{
			KingdomSwitchedSignal.AddListener(OnKingdomSwitched);
			HeroSelectedSignal.AddListener(HandleHeroSelectedSignal);
			HeroCaveRewardsCollectedSignal.AddListener(HandleHeroCaveRewardsCollectedSignal);
			
			View.CancelOkayClickedEvent += OnCancelOkayClicked;
			View.SendToCaveClickedEvent += OnSendToCaveClicked;
			View.TimerExpiredEvent += OnTimeExpired;
			View.SelectHeroClickedEvent += OnSelectHeroClickedEvent;

			View.ShowKingdomButton = GameEntityModelReader.OwnPlayer.HasMoreKingdoms;
			View.KingdomType = GameEntityModelReader.CurrentKingdomType;

			// Runs last because every area lookup it makes uses the view's KingdomType set just
			// above.
			SetupDialog();
		}

		/// <summary>
		/// The response command has already written the new level and visit count into the area
		/// before dispatching, so the rereads see fresh values. UpdateProgressBar may then replace
		/// the message type with MaxLevel.
		/// </summary>
		private void HandleHeroCaveRewardsCollectedSignal(ReturnMessageType messageType)
		{
			View.ReturnMessageType = messageType;

			UpdateHeroCaveLevel();
			UpdateProgressBar();
		}

		private void UpdateHeroCaveLevel()
		{
			// Assumes an area exists for the kingdom; a null result throws NullReferenceException
			// here.
			var areaEntity = GameEntityModelReader.GetAreaForKingdom(View.KingdomType);
			View.CaveLevel = areaEntity.HeroCaveLevel;
		}

		private void UpdateProgressBar()
		{
			AreaEntity areaEntity = GameEntityModelReader.GetAreaForKingdom(View.KingdomType);
			int heroCaveVisitCount = areaEntity.HeroCaveVisitCount;
			// The level entries are indexed by the current cave level, so the level must be below
			// the number of entries. For example, level 2 reads the third entry's RequiredUses as
			// the bar maximum.
			int maxHeroCaveVisitCount = BalancingXmlModel.GetItemsByIdMask<HeroCaveLevelXmlNodeVo>(100100050)[areaEntity.HeroCaveLevel].RequiredUses;

			// Reaching exactly the required uses forces MaxLevel, overriding whatever message type
			// the rewards signal set.
			bool maxLevel = (maxHeroCaveVisitCount == heroCaveVisitCount);
			if (maxLevel)
			{
				View.ReturnMessageType = ReturnMessageType.MaxLevel;
			}

			View.SetProgressBar(heroCaveVisitCount, maxHeroCaveVisitCount);
		}

		private void HandleHeroSelectedSignal(int heroId)
		{
			View.SelectedHeroId = heroId;

			SetSelectedHero();
		}

		private void OnSelectHeroClickedEvent()
		{
			HeroSelectDialogVO vo = new HeroSelectDialogVO(View.KingdomType);
			OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("HeroCaveChooseHeroDialog", "Default"), vo), DialogPriority.ForceForeground);
		}

		protected override void OnClose()
		{
			KingdomSwitchedSignal.RemoveListener(OnKingdomSwitched);
			HeroSelectedSignal.RemoveListener(HandleHeroSelectedSignal);
			HeroCaveRewardsCollectedSignal.RemoveListener(HandleHeroCaveRewardsCollectedSignal);
			
			// Assigning null drops every handler on these events, not only the ones this mediator
			// added.
			View.CancelOkayClickedEvent = null;
			View.SendToCaveClickedEvent = null;
			View.TimerExpiredEvent = null;
			View.SelectHeroClickedEvent = null;
		}

		private void SetupDialog()
		{
			View.HeroCaveState = GetCaveState();
			
			UpdateHeroCaveLevel();
			UpdateProgressBar();

			HeroInfoVO selectedHeroInfoVO = null;
			Sprite portrait = null;
			// Busy and collect both need the occupant hero. If that hero's entity is missing or
			// yields no info VO, the dialog closes instead of showing a partial state.
			if (View.HeroCaveState != HeroCaveState.Idle)
			{
				int heroId = GameEntityModelReader.GetAreaForKingdom(View.KingdomType).HeroInCaveID;

				var heroEntity = GameEntityModelReader.GetHero(heroId);
				if (heroEntity != null)
				{
					selectedHeroInfoVO = HeroInfoFactory.CreateHeroInfoVO(heroEntity);
				}

				if (selectedHeroInfoVO == null)
				{
					RequestClose();
					return;
				}
				portrait = WorldMapHeroSelectionVOFactory.GetHeroPortrait(selectedHeroInfoVO.Skin.Id);
			}
			
			SetViewStates(selectedHeroInfoVO, portrait);
		}

		private void SetViewStates(HeroInfoVO heroVO, Sprite portrait)
		{
			switch (View.HeroCaveState)
			{
				case HeroCaveState.Idle:
					SetIdleState();
					break;
				case HeroCaveState.Busy:
					SetBusyState(heroVO, portrait);
					break;
				case HeroCaveState.Collect:
					SetCollectState(heroVO, portrait);
					break;
				// Any state other than the three handled above closes the dialog.
				default:
					RequestClose();
					break;
			}
		}

		private void SetIdleState()
		{
			View.SetupHeroSelection(GetTotalExplorationTime());

			SetSelectedHero();
		}

		private void SetBusyState(HeroInfoVO heroVO, Sprite portrait)
		{
			View.SetupHeroExploring(GameEntityModelReader.GetAreaForKingdom(View.KingdomType));
			View.SetupHeroPortrait(heroVO, portrait);
		}

		private void SetCollectState(HeroInfoVO heroVO, Sprite portrait)
		{
			// Every part is hidden first, so nothing from a previous state stays visible while the
			// collect reply is pending.
			View.DisableAllParts();

			if (heroVO == null)
			{
				RequestClose();
				return;
			}

			GenericRewardFactory.SetPortraitForHeroXP(portrait);
			View.SetupHeroPortrait(heroVO, portrait);

			// Entering this state is what sends the collect request.
			// OnCollectHeroCaveRewardsNetworkResponse is passed as the callback for the reply.
			SendCollectHeroRewardsRequest(heroVO.Id);
		}

		private void SendCollectHeroRewardsRequest(int heroId)
		{
			RequestCollectHeroCaveRewardsNetwork networkRequest = new RequestCollectHeroCaveRewardsNetwork();
			networkRequest.HeroId = heroId;
			SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.CollectHeroCaveRewards,
				networkRequest, new LockConditionVO(OnCollectHeroCaveRewardsNetworkResponse));
		}

		private void SetSelectedHero()
		{
			HeroInfoVO selectedHeroInfoVO = GetSelectedHeroInfoVO();
			if (selectedHeroInfoVO != null)
			{
				Sprite portrait = WorldMapHeroSelectionVOFactory.GetHeroPortrait(selectedHeroInfoVO.Skin.Id);
				// Gives an immediate unit count from the hero entity for the id shown.
				// UpdateDefensePower refreshes it once the battle strength reply arrives. A
				// missing hero entity throws here.
				int fullDefenseValue = GameEntityModelReader.GetHero(selectedHeroInfoVO.Id).UnitCount(100100004);

				View.SetSelectedHero(selectedHeroInfoVO, portrait, fullDefenseValue);

				RequestGetBattleStrengthHeroNetwork networkRequest = new RequestGetBattleStrengthHeroNetwork();
				networkRequest.HeroId = selectedHeroInfoVO.Id;
				SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.GetBattleStrengthHero, networkRequest, new LockConditionVO(UpdateDefensePower));
			}
			else
			{
				View.DisplayNoHeroesInCastle();
			}
		}

		/// <summary>
		/// Keeps the previous selection if that hero is still among this kingdom's heroes.
		/// Otherwise it falls back to the first hero in the AVAILABLE state and stores its id as
		/// the new selection. It returns null when neither exists, for example when no hero of the
		/// kingdom is AVAILABLE.
		/// </summary>
		private HeroInfoVO GetSelectedHeroInfoVO()
		{
			var ownHeroEntities = GameEntityModelReader.AllOwnHeroes;
			var heroInfoVos = new List<HeroInfoVO>();
			for (int i = 0; i < ownHeroEntities.Count; i++)
			{
				var heroInfoVO = HeroInfoFactory.CreateHeroInfoVO(ownHeroEntities[i]);
				if (heroInfoVO == null || heroInfoVO.KingdomType != View.KingdomType)
					continue;

				heroInfoVos.Add(heroInfoVO);
			}

			HeroInfoVO selectedHeroInfoVO = null;
			for (var i = 0; i < heroInfoVos.Count; i ++)
			{
				if (View.SelectedHeroId == heroInfoVos[i].Id)
				{
					selectedHeroInfoVO = heroInfoVos[i];
					break;
				}
			}

			if (selectedHeroInfoVO == null)
			{
				selectedHeroInfoVO = GetHeroAvailableInCastle(heroInfoVos);
				if (selectedHeroInfoVO != null)
				{
					View.SelectedHeroId = selectedHeroInfoVO.Id;
				}
			}

			return selectedHeroInfoVO;
		}

		private HeroInfoVO GetHeroAvailableInCastle(List<HeroInfoVO> heroInfoVos)
		{
			foreach (var heroInfoVo in heroInfoVos)
			{
				if (heroInfoVo.State == HeroInfoItemState.AVAILABLE)
				{
					return heroInfoVo;
				}
			}
			return null;
		}

		/// <summary>
		/// Replies of any other type are ignored. The unit count is reread from the hero entity
		/// rather than taken from the reply.
		/// </summary>
		private void UpdateDefensePower(IProtoBuf proto)
		{
			var targetProto = proto as ResponseGetBattleStrengthHeroNetwork;
			if (targetProto != null)
			{
				int fullDefenseValue = GameEntityModelReader.GetHero(targetProto.HeroId).UnitCount(100100004);
				View.UpdateAssignedUnits(targetProto.HeroId, fullDefenseValue);
			}
		}

		private void OnCollectHeroCaveRewardsNetworkResponse(IProtoBuf proto)
		{
			var responseCollectHeroCaveRewards = proto as ResponseCollectHeroCaveRewardsNetwork;
			// A reply of the wrong type or a non-OK status closes the dialog. An OK reply without
			// reward views leaves both the dialog and the area unchanged.
			if (responseCollectHeroCaveRewards == null)
			{
				RequestClose();
				return;
			}

			switch (responseCollectHeroCaveRewards.StatusCode.Value)
			{
				case DataStatusCodeNetwork.DataStatusCodeType.OK:
					if (responseCollectHeroCaveRewards.RewardViews != null &&
						responseCollectHeroCaveRewards.RewardViews.Count > 0)
					{
						View.SetupHeroReturned(GenericRewardFactory, responseCollectHeroCaveRewards.RewardViews);
						var areaEntity = GameEntityModelReader.GetAreaForKingdom(View.KingdomType);
						if (areaEntity != null)
						{
							// An occupant id of -1 marks the cave as empty, which GetCaveState
							// reads as Idle.
							areaEntity.HeroInCaveID = -1;
							areaEntity.CaveCollectionTimer = 0;
						}

						HeroCaveStateChangedSignal.Dispatch();
					}
					break;
				default:
					RequestClose();
					break;
			}
		}

		/// <summary>
		/// An occupant id above -1 means a hero is assigned; then a zero timer gives Collect and
		/// any other value gives Busy. Occupant 42 with timer 0 gives Collect, with timer 3600
		/// gives Busy, and occupant -1 gives Idle. A missing area also gives Idle.
		/// </summary>
		private HeroCaveState GetCaveState()
		{
			var area = GameEntityModelReader.GetAreaForKingdom(View.KingdomType);
			if (area != null && area.HeroInCaveID > -1)
			{
				if (area.CaveCollectionTimer == 0)
					return HeroCaveState.Collect;

				return HeroCaveState.Busy;
			}

			return HeroCaveState.Idle;
		}

		/// <summary>
		/// Uses the same balancing property as the send response command, with 0 when the property
		/// is missing.
		/// </summary>
		private int GetTotalExplorationTime()
		{
			var propertyItemVO = BalancingXmlModel.GetPropertyItemVOById(101100203);
			if (propertyItemVO == null)
				return 0;

			return (int)propertyItemVO.DefaultValue;
		}

		/// <summary>
		/// Rebuilds the whole dialog for the new kingdom. If that kingdom's cave is ready to
		/// collect, this sends a collect request.
		/// </summary>
		private void OnKingdomSwitched(KingdomType kingdomType)
		{
			View.KingdomType = kingdomType;
			SetupDialog();
		}

		/// <summary>
		/// In the collect state the button rebuilds the dialog and announces the change. Once a
		/// successful collect reply has cleared the occupant, that rebuild shows the idle state. In
		/// any other state the button closes the dialog.
		/// </summary>
		private void OnCancelOkayClicked()
		{
			if (View.HeroCaveState == HeroCaveState.Collect)
			{
				SetupDialog();
				HeroCaveStateChangedSignal.Dispatch();
			}
			else
			{
				RequestClose();
			}
		}

		/// <summary>
		/// The send request ignores the game lock, and the dialog closes without waiting. The area
		/// is updated later by the send response command.
		/// </summary>
		private void OnSendToCaveClicked()
		{
			RequestSendHeroToCaveNetwork networkRequest = new RequestSendHeroToCaveNetwork();
			networkRequest.HeroId = View.SelectedHeroId;
			SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.SendHeroToCave,
				networkRequest, new LockConditionVO(GameLockBehaviourType.IgnoreLock));

			RequestClose();
		}

		/// <summary>
		/// When the view's timer runs out, the dialog just closes.
		/// </summary>
		private void OnTimeExpired()
		{
			RequestClose();
		}
	}
}
