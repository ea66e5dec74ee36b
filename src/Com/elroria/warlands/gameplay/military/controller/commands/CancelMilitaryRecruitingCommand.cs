/*
 * Asks the player to confirm cancelling the selected recruiting, production or healing slot and,
 * on yes, sends the cancel request to the server. Execute opens the confirmation dialog and
 * subscribes to queue updates; if the queue for the currently shown production type empties while
 * the dialog is open, the dialog closes itself. Both buttons end in CloseDialog, which
 * unsubscribes the listener and closes the dialog by the screen id set in Execute. The yes path
 * then builds the request from the selected slot, sets a recruit lock and dispatches it.
 */
using System.Collections.Generic;
using com.elroria.warlands.commons.view.dialog.vos;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.soldiers;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.military.controller.signals;
using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.gameplay.military.model;
using com.elroria.warlands.gameplay.military.tools.provider;
using com.elroria.warlands.gameplay.military.vos;
using com.elroria.warlands.network.lockSystem;
using com.elroria.warlands.network.lockSystem.signal;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using Gen.Com.Elroria.Warlands.Base.Data;
using Gen.Com.Elroria.Warlands.Base.Data.Military.Production;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Militaryproduction;
using Elroria.Core.Localization;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.military.controller.commands
{
	public class CancelMilitaryRecruitingCommand : Command
	{
		/// <summary>
		/// Identifies the dialog opened here; CloseDialog relies on it, so Execute must assign it
		/// before any dialog path runs.
		/// </summary>
		private ScreenIdentifier screenId;

		private const string CancelHealingTextId = "building_hospital_cancel_desc";

		private const string CancelRecruitmentTextId = "recruit_military_cancelRecruitment1_desc";

		private const string CancelProductionTextId = "produce_military_cancelProduction1_desc";

		private const string CancelRecruitmentTitleTextId = "recruit_military_cancelRecruitment_title";

		private const string CancelProductionTitleTextId = "produce_military_cancelProduction_title";

		private const string CancelHealingTitleTextId = "building_hospital_cancel_title";

		[Inject]
		public KingdomType KingdomType { private get; set; }

		[Inject]
		public MilitaryProductionType MilitaryProductionType { private get; set; }

		[Inject]
		public MilitaryType MilitaryType { private get; set; }

		[Inject]
		public MilitaryProductionModel MilitaryProductionModel { private get; set; }

		[Inject]
		public OpenDialogSignal OpenDialogSignal { private get; set; }

		[Inject]
		public CloseDialogSignal CloseDialogSignal { private get; set; }

		[Inject]
		public IGameEntityModelReader GameEntityModelReader { private get; set; }

		[Inject]
		public SendServerMessageSignal SendServerMessageSignal { private get; set; }

		[Inject]
		public MilitaryTypeProvider MilitaryTypeProvider { private get; set; }

		[Inject]
		public MilitaryRecruitingQueueUpdatedSignal MilitaryRecruitingQueueUpdatedSignal { private get; set; }

		[Inject]
		public CustomLockSignal CustomLockSignal { private get; set; }

		[Inject]
		public IGameEntityModelReader GameEntityModel { private get; set; }

		[Inject]
		public BalancingXmlModel BalancingXmlModel { private get; set; }

		public override void Execute()
		{
			screenId = new ScreenIdentifier("ConfirmationDialog", "CancelUnit");
			MilitaryRecruitingQueueUpdatedSignal.AddListener(HandleMilitaryRecruitingQueueUpdatedSignal);
			// Soldiers get recruitment wording and any other military type gets production
			// wording; healing has its own texts, and any other production type opens no dialog.
			if (MilitaryProductionType == MilitaryProductionType.Recruiting)
			{
				string titleTextId = ((MilitaryType != MilitaryType.Soldier) ? "produce_military_cancelProduction_title" : "recruit_military_cancelRecruitment_title");
				string descTextId = ((MilitaryType != MilitaryType.Soldier) ? "produce_military_cancelProduction1_desc" : "recruit_military_cancelRecruitment1_desc");
				OpenDialog(titleTextId, descTextId);
			}
			else if (MilitaryProductionType == MilitaryProductionType.Healing)
			{
				OpenDialog("building_hospital_cancel_title", "building_hospital_cancel_desc");
			}
		}

		private void OpenDialog(string titleTextId, string descTextId)
		{
			// No only closes, while yes closes and then cancels; both buttons are also flagged to
			// close the dialog themselves.
			List<ConfirmationDialogButtonVO> list = new List<ConfirmationDialogButtonVO>
			{
				new ConfirmationDialogButtonVO(Localize.Text("general_no_button"), new GenericEvent(CloseDialog), shouldCloseDialog: true),
				new ConfirmationDialogButtonVO(Localize.Text("general_yes_button"), new GenericEvent(SendCancelProductionRequest), shouldCloseDialog: true)
			};
			ConfirmationDialogVO data = null;
			// Healing shows the unit's picture and amount: the selected slot's balancing node is
			// read as a wounded soldier, its linked soldier supplies the name for the small image
			// file, and the slot's total amount is passed along.
			if (MilitaryProductionType == MilitaryProductionType.Healing)
			{
				RecruitingSlotVO selectedRecruitingSlotVO = MilitaryProductionModel.GetSelectedRecruitingSlotVO(KingdomType, MilitaryProductionType, MilitaryType);
				WoundedSoldierItemXmlNodeVo woundedSoldierItemXmlNodeVo = BalancingXmlModel.GetItemVO(selectedRecruitingSlotVO.UnitXmlId) as WoundedSoldierItemXmlNodeVo;
				SoldierItemXmlNodeVo soldierItemXmlNodeVo = BalancingXmlModel.GetItemVO(woundedSoldierItemXmlNodeVo.LinkedSoldierID) as SoldierItemXmlNodeVo;
				string filename = MilitaryFilenameProvider.GetFilename(MilitaryType, soldierItemXmlNodeVo.Name, GameEntityModel.GetOwnFactionName(), useSmallVersion: true);
				data = new CancelRecruitmentConfirmDialogVO(Localize.Text(titleTextId), Localize.Text(descTextId), list, filename, selectedRecruitingSlotVO.TotalAmount);
			}
			else if (MilitaryProductionType == MilitaryProductionType.Recruiting)
			{
				// Recruiting uses a plain confirmation dialog without picture or amount.
				data = new ConfirmationDialogVO(Localize.Text(titleTextId), Localize.Text(descTextId), list);
			}
			OpenDialogSignal.Dispatch(new OpenDialogVO(screenId, data), DialogPriority.ForceForeground);
		}

		private void HandleMilitaryRecruitingQueueUpdatedSignal(MilitaryProductionType militaryProductionType, MilitaryType militaryType, KingdomType kingdomType)
		{
			// Only updates for the military type and production type that the model marks as
			// current matter; for those, a missing slot at index 0 means the queue is empty, so
			// nothing is left to cancel and the dialog closes.
			if (militaryType == MilitaryProductionModel.GetCurrentMilitaryType() && militaryProductionType == MilitaryProductionModel.GetCurrentMilitaryProductionType())
			{
				RecruitingSlotVO recruitingSlotVO = MilitaryProductionModel.GetRecruitingSlotVO(kingdomType, 0, militaryProductionType, militaryType);
				if (recruitingSlotVO == null)
				{
					CloseDialog();
				}
			}
		}

		private void CloseDialog()
		{
			// Unsubscribing here ties the listener's life to the dialog, whichever way the dialog
			// closes.
			MilitaryRecruitingQueueUpdatedSignal.RemoveListener(HandleMilitaryRecruitingQueueUpdatedSignal);
			CloseDialogSignal.Dispatch(screenId);
		}

		private void SendCancelProductionRequest()
		{
			// The dialog is closed before the request is built, so it goes away even when no
			// request is sent.
			CloseDialog();
			RequestMilitaryProductionCancelNetwork request = CreateRequest();
			if (request == null)
			{
				return;
			}
			// The MilitaryRecruit lock with reason "Cancel" is set only when a request exists,
			// just before dispatch; the message itself carries an IgnoreLock condition.
			CustomLockSignal.Dispatch(CustomLockReason.MilitaryRecruit, "Cancel", set: true);
			SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.MilitaryProductionCancel, request, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
		}

		private RequestMilitaryProductionCancelNetwork CreateRequest()
		{
			// A fresh production-type object is filled with the Value from the provider's mapping
			// of production type and military type.
			DataMilitaryProductionTypeNetwork dataMilitaryProductionTypeNetwork = new DataMilitaryProductionTypeNetwork();
			dataMilitaryProductionTypeNetwork.Value = MilitaryTypeProvider.GetDataMilitaryProductionTypeNetwork(MilitaryProductionType, MilitaryType).Value;
			RecruitingSlotVO selectedRecruitingSlotVO = MilitaryProductionModel.GetSelectedRecruitingSlotVO(KingdomType, MilitaryProductionType, MilitaryType);
			// With no selected slot there is nothing to cancel, and the caller skips both the lock
			// and the send.
			if (selectedRecruitingSlotVO == null)
			{
				return null;
			}
			// The server identifies the slot by the kingdom's area entity id together with the
			// slot's process id.
			return new RequestMilitaryProductionCancelNetwork
			{
				AreaId = GameEntityModelReader.GetAreaForKingdom(KingdomType).GameEntityToken.EntityId,
				ProductionType = dataMilitaryProductionTypeNetwork,
				SlotId = selectedRecruitingSlotVO.ProcessId
			};
		}
	}
}
