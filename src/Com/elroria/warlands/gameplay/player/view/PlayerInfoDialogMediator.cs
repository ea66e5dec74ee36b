/*
 * Drives the player info dialog. When its properties change, it reloads the shown player from the
 * entity model and looks up both that player's alliance and the local player's own alliance. If
 * the alliance model lacks either one, it asks the server for it. It then pushes the header, stats
 * and button states into the view. Model signals and view clicks are subscribed in OnDialogOpen
 * and removed in OnDialogClose. Server replies feed back into the same refresh, and
 * UpdateAllianceContent decides per alliance id whether to set the alliance name or the invite
 * callout.
 */
using com.elroria.warlands.gameplay.alliance.helper;
using com.elroria.warlands.gameplay.alliance.model;
using com.elroria.warlands.gameplay.alliance.signals;
using com.elroria.warlands.gameplay.alliance.signals.request;
using com.elroria.warlands.gameplay.alliance.vo;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.factions.model;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.signals;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.player.vos;
using com.elroria.warlands.gameplay.quests.model;
using com.elroria.warlands.gameplay.reputation.utils.provider;
using com.elroria.warlands.messages.vo;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.restriction;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.commons.view.dialog.tabDialog;
using com.elroria.warlands.commons.view.dialog.vos;
using com.elroria.warlands.gameplay.alliance;
using com.elroria.warlands.gameplay.alliance.view.allianceInfo;
using Elroria.Core.Localization;
using Gen.Com.Elroria.Warlands.Base.Entity.Impl;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Alliance;
using SilentOrbit.ProtocolBuffers;
using System;
using System.Collections.Generic;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance;
using Gen.Com.Elroria.Warlands.Protocol.Request.Battle;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request;
using strange.extensions.signal.api;

namespace com.elroria.warlands.gameplay.player.view
{
	public class PlayerInfoDialogMediator : ATabbedDialogMediator<PlayerInfoDialogView, PlayerInfoDialogVO>
	{
		/// <summary>
		/// Each injected dependency has a public setter so the container can assign it, while its
		/// getter stays private to the mediator.
		/// </summary>
		[Inject]
		public IGameEntityModelReader GameEntityModelReader
		{
			private get;
			set;
		}

		[Inject]
		public FactionsModel FactionsModel
		{
			private get;
			set;
		}

		[Inject]
		public ICastleModelReader CastleModel
		{
			private get;
			set;
		}

		[Inject]
		public IQuestModelReader QuestModelReader
		{
			private get;
			set;
		}

		[Inject]
		public AlliancesModel AlliancesModel
		{
			private get;
			set;
		}

		[Inject]
		public IHeroModelReader HeroModel
		{
			private get;
			set;
		}

		[Inject]
		public BalancingXmlModel BalancingXmlModel
		{
			private get;
			set;
		}

		[Inject]
		public FeatureRestrictionProvider FeatureRestrictionProvider
		{
			private get;
			set;
		}

		[Inject]
		public HonorLevelItemVOProvider HonorLevelItemVOProvider
		{
			private get;
			set;
		}

        [Inject]
        public SendServerMessageSignal SendServerMessageSignal
        {
            private get;
            set;
        }

        [Inject]
        public AllianceDataUpdatedSignal AllianceDataUpdatedSignal
        {
            private get;
            set;
        }

        [Inject]
        public OpenAllianceInfoDialogSignal OpenAllianceInfoDialogSignal
        {
            private get;
            set;
        }

		[Inject]
		public OpenAllianceTradingDialogSignal OpenAllianceTradingDialogSignal
		{
			private get;
			set;
		}

        [Inject]
        public GameEntitiesUpdatedSignal GameEntitiesUpdatedSignal
        {
            private get;
            set;
        }

        [Inject]
        public GameEntityUpdatedSignal GameEntityUpdatedSignal
        {
            private get;
            set;
        }

        [Inject]
        public NewAllianceMemberSignal NewAllianceMemberSignal
        {
            private get;
            set;
        }

        [Inject]
        public OpenPlayerNameDialogSignal OpenPlayerNameDialogSignal { private get; set; }

        /// <summary>
        /// Read live from the shown player's data, so it is only valid after UpdatePlayerInfo has
        /// set playerEntity; -1 is treated as no alliance.
        /// </summary>
        private int AllianceId
        {
            get { return playerEntity.PlayerData.AllianceId; }
        }

        private PlayerEntity playerEntity;
        /// <summary>
        /// The shown player's alliance; it stays as last set when that player has no alliance.
        /// </summary>
        private AllianceVO alliance;
        private AllianceVO ownAlliance;
        /// <summary>
        /// Keeps the default 0 until the own alliance is found in the alliance model.
        /// </summary>
        private int ownAllianceId;

        public PlayerInfoDialogMediator() { }

		/// <summary>
		/// Must remove exactly the handlers added in OnDialogOpen; otherwise a closed dialog would
		/// keep reacting to signals and clicks, and reopening it would attach the handlers twice.
		/// </summary>
		protected override void OnDialogClose()
		{
            AllianceDataUpdatedSignal.RemoveListener(UpdateAllianceContent);

			GameEntitiesUpdatedSignal.RemoveListener(OnGameEntitiesUpdated);
			NewAllianceMemberSignal.RemoveListener(OnNewAllianceMember);
			GameEntityUpdatedSignal.RemoveListener(OnGameEntitysUpdated);

			View.ChangeNameClickedEvent -= OnChangeNameClicked;
            View.AllianceInfoClickedEvent -= OnAllianceInfoClicked;
            View.InviteButtonClicked -= OnInviteButtonClicked;
            View.SendMessageClicked -= OnSendMessageClicked;
			View.ChangeFactionButtonClicked -= OnChangeFactionButtonClicked;
			View.AllianceTradingButtonClicked -= OnAllianceTradingClicked;
		}

		protected override void OnDialogOpen()
		{
            AllianceDataUpdatedSignal.AddListener(UpdateAllianceContent);

            GameEntitiesUpdatedSignal.AddListener(OnGameEntitiesUpdated);
			NewAllianceMemberSignal.AddListener(OnNewAllianceMember);
			GameEntityUpdatedSignal.AddListener(OnGameEntitysUpdated);

			View.ChangeNameClickedEvent += OnChangeNameClicked;
            View.AllianceInfoClickedEvent += OnAllianceInfoClicked;
            View.InviteButtonClicked += OnInviteButtonClicked;
            View.SendMessageClicked += OnSendMessageClicked;
			View.ChangeFactionButtonClicked += OnChangeFactionButtonClicked;
			View.AllianceTradingButtonClicked += OnAllianceTradingClicked;
        }

		/// <summary>
		/// The alliance lookups run first because they also reload playerEntity, which
		/// UpdateContent and both visibility checks read.
		/// </summary>
		protected override void OnTabbedDialogPropertiesUpdate()
		{
			GetDialogAlliances();
			UpdateContent();
		}

		private void UpdateContent()
		{
			UpdateInviteButtonVisibility();
            UpdateSendResourcesButtonVisibility();

			// The change-faction button needs both conditions: the shown player is the local
			// player, and the ChangeFaction feature is not restricted.
			int factionIndex = FactionsModel.GetFactionArrayIndex(playerEntity.PlayerData.FactionId);
			bool canChangeFaction = playerEntity.IsOwnEntity && !FeatureRestrictionProvider.IsFeatureRestricted(RestrictableFeature.ChangeFaction);
			int honorAmount = playerEntity.GetIntValue((int)DataPlayerAttributeNetwork.DataPlayerAttributeType.HONOR_POINTS);
			int honorRankingAmount = CurrentProperties.HonorRankingValue;
			int fearAmount = playerEntity.GetIntValue((int)DataPlayerAttributeNetwork.DataPlayerAttributeType.FEAR_POINTS);
			int fearRankingAmount = CurrentProperties.FearRankingValue;
			// The rename button depends on the quest named by the view being active. The castles
			// tab depends on whether the shown player has valid castles.
			View.SetUp(playerEntity, factionIndex, HonorLevelItemVOProvider.GetLastAvailableTitleFromXmlId(playerEntity.PlayerData.HonorLevelId), honorAmount, honorRankingAmount, canChangeFaction, QuestModelReader.IsQuestActive(View.RenamePlayerQuestId), CastleModel.HasValidCastles(playerEntity), fearAmount, fearRankingAmount);
		}

		/// <summary>
		/// Tab 1 is not switched to straight away; hero battle strengths are refreshed first, and
		/// other tabs switch immediately.
		/// </summary>
		protected override void OnTabSelected(int tabNumber)
		{
			if (tabNumber == 1)
                HeroTabClicked();
			else
                View.ChangeTab(tabNumber);
		}

		/// <summary>
		/// Sends one battle-strength request per own hero, and each reply lowers a shared counter.
		/// With 3 heroes the counter goes from 3 to 2, 1 and 0, and the view changes to tab 1 only
		/// on the third reply. With no own heroes, no request is sent, so this path never changes
		/// the tab.
		/// </summary>
		private void HeroTabClicked()
		{
			List<HeroEntity> heroEntities = GameEntityModelReader.AllOwnHeroes;
			int heroUpdateCount = heroEntities.Count;

			foreach (HeroEntity heroEntity in heroEntities)
			{
				RequestGetBattleStrengthHeroNetwork requestUpdateHeroes = new RequestGetBattleStrengthHeroNetwork
				{
					HeroId = heroEntity.GameEntityToken.EntityId
				};

				SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.GetBattleStrengthHero, requestUpdateHeroes, new LockConditionVO(
					new GenericEvent<IProtoBuf>(
						(obj) =>
						{
							--heroUpdateCount;
							if (heroUpdateCount == 0)
								View.ChangeTab(1);
						}), GameLockBehaviourType.Lock));
			}
		}

		/// <summary>
		/// Only updates for the shown player's entity trigger a content refresh; other entity ids
		/// are ignored.
		/// </summary>
		private void OnGameEntitysUpdated(int entityId)
		{
			if (entityId == playerEntity.GameEntityToken.EntityId)
			        UpdateContent();
		}

		/// <summary>
		/// After a new member joins, the alliance data is reloaded and the invite button is hidden
		/// at once.
		/// </summary>
		private void OnNewAllianceMember(int memberID)
		{
			GetDialogAlliances();
            View.AllianceInviteButtonVisibility = false;
		}

        private void OnGameEntitiesUpdated(IBaseSignal baseSignal, object[] objects)
        {
			GetDialogAlliances();
        }

        /// <summary>
        /// UpdatePlayerInfo has to come first, because both alliance lookups read AllianceId
        /// through playerEntity.
        /// </summary>
        private void GetDialogAlliances()
        {
            UpdatePlayerInfo();
            GetPlayerAllianceInfo();
            GetOwnAlliance();
        }

		private void UpdatePlayerInfo()
		{
			playerEntity = GameEntityModelReader.GetPlayer(CurrentProperties.PlayerId);
		}

		private void GetOwnAlliance()
        {
            // A local player with no alliance leaves ownAlliance and ownAllianceId as they were.
            if (GameEntityModelReader.OwnAlliance == null)
                return;

			int ownAllianceEntityId = GameEntityModelReader.OwnAlliance.GameEntityToken.EntityId;
			// On a model hit, the own alliance content is applied now; otherwise a server request
			// is sent and its reply triggers another full refresh.
			if (AlliancesModel.TryGetAlliance(ownAllianceEntityId, out ownAlliance))
			{
				ownAllianceId = ownAlliance.AllianceID;
                UpdateAllianceContent(ownAllianceId);
			}
			else
			{
                SendAllianceRequest(ownAllianceEntityId);
			}
		}

        private void GetPlayerAllianceInfo()
        {
            // A player with no alliance needs neither a lookup nor a request.
            if(AllianceId != -1)
            {
                if(AlliancesModel.TryGetAlliance(AllianceId, out alliance))
                {
                    UpdateAllianceContent(alliance.AllianceID);
                }
                else
                {
                    SendAllianceRequest(AllianceId);
                }
            }
        }

        /// <summary>
        /// Only alliance info replies restart the refresh; any other reply type is ignored.
        /// </summary>
        private void OnAllianceResponseReceived(IProtoBuf protoBuf)
        {
            var allianceInfoPacket = protoBuf as ResponseAllianceInfoNetwork;
            if (allianceInfoPacket != null)
            {
                GetDialogAlliances();
            }
        }

		/// <summary>
		/// Runs both for model hits and for AllianceDataUpdatedSignal. If the id equals the shown
		/// player's alliance, only the name is set, even when it is also the own alliance.
		/// Otherwise, if it matches ownAllianceId, only the invite callout is updated. Any other id
		/// just refreshes the visibility flags.
		/// </summary>
		private void UpdateAllianceContent(int responseAllianceID)
		{
			View.AllianceContentVisible = AllianceId != -1;
            UpdateInviteButtonVisibility();
            UpdateSendResourcesButtonVisibility();

			if(responseAllianceID == AllianceId)
			{
				if(alliance != null)
					View.SetAllianceName(alliance.Name);
			}
			else if(responseAllianceID == ownAllianceId)
			{
				UpdateInviteButtonCallOuts();
			}

		}

        /// <summary>
        /// For example, the invite shows for another player of the same faction when the local
        /// player has an alliance whose entity id differs from that player's AllianceId. Being the
        /// local player, being in another faction, or having no own alliance hides it.
        /// </summary>
        private void UpdateInviteButtonVisibility()
        {
            bool notYourPlayer = !playerEntity.IsOwnEntity;
            bool sameFaction = playerEntity.PlayerData.FactionId == GameEntityModelReader.OwnPlayer.PlayerData.FactionId;
            bool isAllianceExist = GameEntityModelReader.OwnAlliance != null;
            bool notYourAlliance = isAllianceExist && AllianceId != GameEntityModelReader.OwnAlliance.GameEntityToken.EntityId;
            bool showInvite = notYourPlayer && isAllianceExist && sameFaction && notYourAlliance;
            View.AllianceInviteButtonVisibility = showInvite;
        }

        private void UpdateSendResourcesButtonVisibility()
        {
            bool notYourPlayer = !playerEntity.IsOwnEntity;
            // Trading shows only for another player whose AllianceId equals the own alliance's
            // entity id.
            bool inYourAlliance = GameEntityModelReader.OwnAlliance != null && AllianceId == GameEntityModelReader.OwnAlliance.GameEntityToken.EntityId;
            bool showTrade = notYourPlayer && inYourAlliance;
            View.AllianceTradingButtonVisibility = showTrade;
        }

		/// <summary>
		/// The checks run in a fixed order and the first match wins. Not being leader sets callout
		/// index 2. A full alliance sets index 1. Otherwise the button becomes clickable and its
		/// callout is turned off. For example, a leader with 30 members against a maximum of 30
		/// gets index 1.
		/// </summary>
		private void UpdateInviteButtonCallOuts() 
		{
            if (ownAlliance == null || GameEntityModelReader.OwnAlliance == null)
                return;

			int maximumMembers = AllianceBalancingHelper.GetMaximumMembers(BalancingXmlModel);
			int members = ownAlliance.Members.Count;

			bool allianceIsFull = members >= maximumMembers;
			bool allianceHasEnoughHonorPoints = false;

			if (GameEntityModelReader.OwnAlliance.MyRank != DataAllianceRankNetwork.DataAllianceRankType.LEADER)
			{
				View.AllianceInviteButtonInteractibility = false;
				View.AllianceInviteButtonCallout.Interactable = true;
				View.AllianceInviteButtonCallout.Index = 2;
			}
			else if(allianceIsFull)
			{
				View.AllianceInviteButtonInteractibility = false;
				View.AllianceInviteButtonCallout.Interactable = true;
				View.AllianceInviteButtonCallout.Index = 1;
			}
			else if(allianceHasEnoughHonorPoints)
			{
				View.AllianceInviteButtonInteractibility = false;
				View.AllianceInviteButtonCallout.Interactable = true;
				View.AllianceInviteButtonCallout.Index = 0;
			}
			else
			{
				View.AllianceInviteButtonInteractibility = true;
				View.AllianceInviteButtonCallout.Interactable = false;
			}
		}

		private void OnSendMessageClicked()
		{
			// Opens the message composer in front of other dialogs, with the recipient prefilled
			// from the shown player's name.
			OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("MessageCreateDialog", "Default"), new MessageWritePropertiesVO(playerEntity.PlayerData.Name)), DialogPriority.ForceForeground);
		}

		private void OnChangeNameClicked()
		{
            OpenPlayerNameDialogSignal.Dispatch();
		}
        
		private void OnInviteButtonClicked()
        {
			// Invites the player this dialog was opened for, identified by CurrentProperties, not
			// by playerEntity.
			RequestInviteToAllianceNetwork request = new RequestInviteToAllianceNetwork
			{
				InvitedPlayerId = CurrentProperties.PlayerId
			};

			SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.InviteToAlliance, request,
				new LockConditionVO(
					new GenericEvent<IProtoBuf>(OnInviteAllianceResponse),
					GameLockBehaviourType.Lock));
		}

		/// <summary>
		/// A confirmation appears only for an invite reply; other reply types show nothing.
		/// </summary>
		private void OnInviteAllianceResponse(IProtoBuf protoBuf)
		{
			var responseInviteToAllianceNetwork = protoBuf as ResponseInviteToAllianceNetwork;
			if (responseInviteToAllianceNetwork != null)
			{
				ConfirmationDialogVO properties = new ConfirmationDialogVO(Localize.Text(View.InviteSentTitleId), Localize.Text(View.InviteSentDescriptionId));
				OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("ConfirmationDialog", "allianceInviteWasSent"), properties), DialogPriority.ForceForeground);
			}
		}

        private void OnAllianceInfoClicked()
        {
            OpenAllianceInfoDialogSignal.Dispatch(AllianceId, AllianceTabType.None);
        }

		/// <summary>
		/// The request's reply comes back through OnAllianceResponseReceived, which reruns the
		/// whole alliance refresh.
		/// </summary>
		private void SendAllianceRequest(int allianceID)
		{
			RequestAllianceInfoNetwork requestAllianceInfo = new RequestAllianceInfoNetwork
				{
					AllianceId = allianceID
				};

			SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.AllianceInfo, requestAllianceInfo,
										new LockConditionVO(
											new GenericEvent<IProtoBuf>(OnAllianceResponseReceived),
											GameLockBehaviourType.Lock));
		}

		private void OnChangeFactionButtonClicked()
		{
			BasicDialogScreenPropertiesVO screenPropertiesVO = new BasicDialogScreenPropertiesVO
			{
				DialogType = DialogType.FullScreenNavBar
			};

			OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("FactionSelectionDialog", "Default"), screenPropertiesVO), DialogPriority.ForceForeground);
		}

		private void OnAllianceTradingClicked()
		{
			// Passes the shown player's id to the trading dialog; the button is only visible for
			// members of the local player's alliance.
			OpenAllianceTradingDialogSignal.Dispatch(playerEntity.PlayerData.PlayerId);
		}
	}
}
