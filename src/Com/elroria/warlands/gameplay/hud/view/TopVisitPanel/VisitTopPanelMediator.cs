/*
 * Fills the top panel while the player visits another player's area. On open it takes the visited
 * player id from the active area's parent token, sets the faction from local castle data and sends
 * a player info request. When that response arrives, it reads the player entity from the model and
 * shows name and level. It then either clears the alliance name or chains a second request for the
 * alliance, showing the alliance name when that response returns. The buttons open the player info
 * dialog, or a message dialog addressed to the visited player by name.
 */
namespace com.elroria.warlands.gameplay.hud.view.TopVisitPanel
{
	using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
	using Gen.Com.Elroria.Warlands.Base.Protocol.Request;
	using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance;
	using Gen.Com.Elroria.Warlands.Protocol.Request.Player;
	using com.elroria.warlands.gameplay.castle.model;
	using com.elroria.warlands.gameplay.castle.vos;
	using com.elroria.warlands.gameplay.factions.model;
	using com.elroria.warlands.gameplay.gameEntity.entities;
	using com.elroria.warlands.gameplay.gameEntity.model;
	using com.elroria.warlands.gameplay.hud.view.TopBarPanel;
	using com.elroria.warlands.messages.vo;
	using com.elroria.warlands.gameplay.player;
	using com.elroria.warlands.gameplay.worldmap;
	using com.elroria.warlands.network.messageHandling;
	using com.elroria.warlands.network.messageHandling.signal;
	using com.elroria.warlands.uiSystem;
	using com.elroria.warlands.uiSystem.events;
	using SilentOrbit.ProtocolBuffers;
	using UnityEngine;

	/// <summary>
	/// Used to display information about the visited castle.
	/// </summary>
	public class VisitTopPanelMediator : APanelMediator<VisitTopPanelView>
	{
		[Inject]
		public SendServerMessageSignal SendServerMessageSignal { private get; set; }

		[Inject]
		public GameEntityModel GameEntityModel { private get; set; }

		[Inject]
		public ICastleModelReader CastleModel { private get; set; }

		[Inject]
		public FactionsModel FactionModel { private get; set; }
		
		[Inject]
		public OpenPlayerInfoDialogSignal OpenPlayerInfoDialogSignal { private get; set; }

		/// <summary>
		/// Assigned only in PlayerInfoLoaded, so it stays null until the player info response has
		/// arrived; the send-message handler reads its PlayerData.
		/// </summary>
		private PlayerEntity visitedPlayerEntity;
		/// <summary>
		/// Comes from the active area's ParentEntityToken, while CurrentFaction looks the castle up
		/// with the area's own GameEntityToken.
		/// </summary>
		private int visitedPlayerId;

		protected override void OnOpen()
		{
			View.SendMessageButtonClicked = new GenericEvent(OnSendMessageButtonClicked);
			View.PlayerInfoButtonClicked = new GenericEvent(OnPlayerInfoButtonClicked);
			visitedPlayerId = GameEntityModel.ActiveArea.ParentEntityToken.EntityId;
			RequestPlayerInfo(visitedPlayerId);
			// Faction is set at once from local castle data, without waiting for the network
			// responses.
			View.Faction = CurrentFaction();
		}

		public int CurrentFaction()
		{
			CastleVO castleVO = CastleModel.GetWorldObject(GameEntityModel.CurrentKingdomType, GameEntityModel.ActiveArea.GameEntityToken.EntityId);
			// Converts the castle's faction id into the array index the view uses to pick the
			// faction image.
			return FactionModel.GetFactionArrayIndex(castleVO.FactionId);
		}

		private void RequestPlayerInfo(int playerId)
		{
			 var requestPlayerInfo = new RequestPlayerInfoNetwork { PlayerIdToRequest = playerId };
			// PlayerInfoLoaded is wrapped in a LockConditionVO with Lock behaviour and receives
			// the response message when it arrives.
			SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.PlayerInfo, requestPlayerInfo, new LockConditionVO(new GenericEvent<IProtoBuf>(PlayerInfoLoaded), GameLockBehaviourType.Lock));
		}

		private void PlayerInfoLoaded(IProtoBuf protoBuf)
		{
			// Name and level come from the model entity looked up by id; only the alliance id is
			// taken from the response itself.
			visitedPlayerEntity = GameEntityModel.GetPlayer(visitedPlayerId);
			UpdatePlayerInfo();

			var playerInfoResponse = protoBuf as Gen.Com.Elroria.Warlands.Base.Protocol.Response.Player.ResponsePlayerInfoNetwork;
			int allianceId = playerInfoResponse.CommonPlayerData.AllianceId;
			// -1 marks a player without an alliance; the name is cleared and no second request is
			// sent.
			if (allianceId == -1)
			{
				View.AllianceName = string.Empty; // Player with no alliance
				return;
			}
			RequestAllianceInfo(allianceId);
		}

		private void RequestAllianceInfo(int allianceId)
		{
			 var requestAllianceInfoNetwork = new RequestAllianceInfoNetwork { AllianceId = allianceId };
			SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.AllianceInfo, requestAllianceInfoNetwork, new LockConditionVO(new GenericEvent<IProtoBuf>(AllianceInfoLoaded), GameLockBehaviourType.Lock));
		}

		private void AllianceInfoLoaded(IProtoBuf protoBuf)
		{
			var responseAllianceInfo = protoBuf as ResponseAllianceInfoNetwork;
			// Until this second response arrives, the alliance text keeps whatever it showed
			// before.
			View.AllianceName = responseAllianceInfo.Alliance.Name;
		}

		private void UpdatePlayerInfo()
		{
			View.PlayerName = visitedPlayerEntity.PlayerData.Name;
			// Update Level
			View.Player = visitedPlayerEntity;
		}

		protected override void OnClose()
		{
			View.SendMessageButtonClicked = null;
			View.PlayerInfoButtonClicked = null;
		}

		private void OnPlayerInfoButtonClicked()
		{
			OpenPlayerInfoDialogSignal.Dispatch(visitedPlayerId);
		}

		private void OnSendMessageButtonClicked()
		{
			// The dialog is opened with the visited player's name already filled in as the
			// receiver.
			string receiver = visitedPlayerEntity.PlayerData.Name;
			OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("MessageCreateDialog", "Default"), new MessageWritePropertiesVO(receiver)), DialogPriority.ForceForeground);
		}
	}
}
