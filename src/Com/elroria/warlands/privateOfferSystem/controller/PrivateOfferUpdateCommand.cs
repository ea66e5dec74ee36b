/*
 * Reacts to an offer's state change by parsing its descriptions and, if the offer has a dialog and
 * the player qualifies, queuing that dialog. The offer arrives by injection from the signal
 * dispatch. The dialog type is chosen by the UI's object name. A reward dialog gets a flattened
 * list of the offer's rewards instead of the offer itself. After the dialog is queued, the
 * special-events signal fires.
 */
using System.Collections.Generic;
using strange.extensions.command.impl;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.globalStoragePackages;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.rewards.vo;
using com.elroria.warlands.privateOfferSystem.model.vos;
using com.elroria.warlands.privateOfferSystem.model.vos.json;
using com.elroria.warlands.privateOfferSystem.model.vos.json.offerDescription;
using com.elroria.warlands.privateOfferSystem.parser;
using com.elroria.warlands.privateOfferSystem.utils;
using com.elroria.warlands.specialEventSystem.signal;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.privateOfferSystem.controller
{
	public class PrivateOfferUpdateCommand : Command
	{
		public PrivateOfferUpdateCommand()
		{
		}

		[Inject]
		public PrivateOfferVO PrivateOffer { private get; set; }

		[Inject]
		public OpenDialogSignal OpenDialogSignal { private get; set; }

		[Inject]
		public IGameEntityModelReader GameEntityModel { private get; set; }

		[Inject]
		public UpdatedSpecialEventsSignal UpdatedSpecialEventsSignal { private get; set; }

		public override void Execute()
		{
			// Short-circuit order matters: a null offer stops before HasDialog is read, and
			// descriptions are parsed before the dialog and eligibility checks use the offer.
			if (PreparePrivateOfferVO() && PrivateOffer.HasDialog && GameEntityModel.IsPrivateOfferValidForPlayer(PrivateOffer))
			{
				ShowDialog();
			}
		}

		private bool PreparePrivateOfferVO()
		{
			if (PrivateOffer == null)
			{
				return false;
			}

			// Parsing fills the offer's description data, including the reward lists that
			// CreateRewardDialogProperties reads.
			PrivateOfferJsonParser.ParseOfferDescriptions(PrivateOffer);

			return true;
		}

		private void ShowDialog()
		{
			// The dialog type is set on the offer object itself, which is also the data passed to
			// a non-reward dialog.
			if (PrivateOffer.CurrentUIVO.GameObjectName == "RateMeDialog")
			{
				PrivateOffer.DialogType = DialogType.Popup;
			}
			else
			{
				PrivateOffer.DialogType = DialogType.FullScreenClosable;
			}

			var currentUI = PrivateOffer.CurrentUIVO;

			if (currentUI != null)
			{
				// The offer travels as the dialog's data and is queued behind other dialogs rather
				// than shown at once; the reward dialog of a collected offer gets the offer's rewards.
				IScreenPropertiesVO properties = currentUI.GameObjectName == DialogConstants.RewardDialog ? CreateRewardDialogProperties() : PrivateOffer;
				// The screen is identified by the UI's object name with the fixed variant
				// "Default".
				OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier(currentUI.GameObjectName, "Default"), properties), DialogPriority.Enqueue);
				// Fires only when a dialog was actually queued.
				UpdatedSpecialEventsSignal.Dispatch();
			}
		}

		/// <summary>
		/// The rewards of every reward group of the offer, each for the group's context.
		/// </summary>
		private RewardDialogPropertiesVO CreateRewardDialogProperties()
		{
			// For example, two reward groups with 2 and 1 rewards give 3 entries, each tagged with
			// its own group's Context.
			var rewards = new List<RewardXmlNodeVO>();
			foreach (PrivateOfferRewardListVO rewardList in PrivateOffer.OfferDescriptionVo.Rewards)
			{
				foreach (RewardVO reward in rewardList.Rewards)
				{
					rewards.Add(new RewardXmlNodeVO { XmlID = reward.XmlId, Amount = reward.Amount, RewardedTo = rewardList.Context });
				}
			}
			return new RewardDialogPropertiesVO { Rewards = rewards };
		}
	}
}
