/*
 * Drives a private offer or quest dialog from a PrivateOfferVO. Each time the dialog properties
 * change, it applies the server-described UI tree to the view, fills the placeholder hashtables of
 * marked localized texts, and hands the rewards to the factory. The accept and reject buttons are
 * hooked up only while the dialog is open, and each one sends a single action request for the
 * shown offer id and then closes the dialog. Placeholders for player level, XP and resources come
 * from virtual getters that return 0 here, so subclasses supply real values.
 */
using System.Collections;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.rewards.components;
using com.elroria.warlands.gameplay.rewards.factory;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.privateOfferSystem.component;
using com.elroria.warlands.privateOfferSystem.enums;
using com.elroria.warlands.privateOfferSystem.model.vos;
using com.elroria.warlands.privateOfferSystem.model.vos.json.offerDescription;
using com.elroria.warlands.privateOfferSystem.utils;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiWidgets;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Privateoffer;
using Gen.Com.Elroria.Warlands.Protocol.Request.Privateoffer;

namespace com.elroria.warlands.privateOfferSystem.view
{
	public class PrivateOfferDialogMediator<T> : ADialogMediator<T, PrivateOfferVO> where T : PrivateOfferDialogView
	{
		[Inject]
		public IGameEntityModelReader GameEntityModelReader { get; set; }

		[Inject]
		public GenericRewardFactory GenericRewardFactory { get; set; }

		[Inject]
		public SendServerMessageSignal SendServerMessageSignal { get; set; }

		/// <summary>
		/// Parallel to hashtableTexts, so index i in both arrays refers to the same GameObject;
		/// both arrays are rebuilt on every properties update.
		/// </summary>
		private PrivateOfferHashtableComponent[] hahstableComponents;
		private UILocalizeText[] hashtableTexts;
		/// <summary>
		/// Set first in OnDialogPropertiesUpdate because the cost placeholders and SetupRewards
		/// read it.
		/// </summary>
		protected PrivateOfferDescriptionVO offerDescription;

		protected override void OnOpen()
		{
			// Subscribed here and removed in OnClose, so clicks on a closed dialog send no
			// requests.
			View.AcceptClickedEvent += OnAcceptClicked;
			View.RejectClickedEvent += OnRejectClicked;
		}

		protected override void OnClose()
		{
			View.AcceptClickedEvent -= OnAcceptClicked;
			View.RejectClickedEvent -= OnRejectClicked;
		}

		protected override void OnDialogPropertiesUpdate()
		{
			offerDescription = CurrentProperties.OfferDescriptionVo;

			// Runs before caching because the manipulator adds PrivateOfferHashtableComponent to
			// nodes that have hashtable items, and caching first would miss those components.
			PrivateOfferDialogViewManipulator.ManipulateDialog(View, CurrentProperties.CurrentUIVO);
			CacheHashtableComponents();
			UpdateHashtables();
			SetupRewards();
		}

		private void CacheHashtableComponents()
		{
			// The true argument includes inactive children, so nodes that are currently hidden
			// still get their placeholder values.
			hahstableComponents = View.gameObject.GetComponentsInChildren<PrivateOfferHashtableComponent>(true);
			hashtableTexts = new UILocalizeText[hahstableComponents.Length];
			for (int i = 0; i < hahstableComponents.Length; i++)
			{
				// Null when the GameObject has no UILocalizeText, in which case UpdateHashtables
				// skips that index.
				hashtableTexts[i] = hahstableComponents[i].GetComponent<UILocalizeText>();
			}
		}

		private void UpdateHashtables()
		{
			if (hahstableComponents == null) return;
			for (int i = 0; i < hahstableComponents.Length; i++)
			{
				if (hashtableTexts[i] != null && hahstableComponents[i] != null)
				{
					hashtableTexts[i].Hashtable = GetHashMapValues(hahstableComponents[i]);
				}
			}
		}

		/// <summary>
		/// Builds a fresh map for each component from its HashtableItems, and a null item list
		/// yields an empty map. When several items share a key, the later item wins.
		/// </summary>
		private Hashtable GetHashMapValues(PrivateOfferHashtableComponent hashtableComponent)
		{
			Hashtable map = new Hashtable();
			if (hashtableComponent.HashtableItems == null) return map;
			for (int i = 0; i < hashtableComponent.HashtableItems.Length; i++)
			{
				PrivateOfferHashtableItemVO item = hashtableComponent.HashtableItems[i];
				switch (item.Value)
				{
					// Writes no map entry; instead it passes the item index and the offer to the
					// component's AddTimeUpdate.
					case PrivateOfferHashtableValue.RemainingTime:
						hashtableComponent.AddTimeUpdate(i, CurrentProperties);
						break;
					case PrivateOfferHashtableValue.PlayerName:
						map[item.HashTableKey] = GameEntityModelReader.OwnPlayer.PlayerData.Name;
						break;
					case PrivateOfferHashtableValue.CostCoins:
						// A missing description shows 0 rather than failing, and the gem cost and
						// gem savings below behave the same way.
						map[item.HashTableKey] = Elroria.Core.Localization.Localize.Number(offerDescription?.CostCurrencyNormal ?? 0);
						break;
					case PrivateOfferHashtableValue.CostGems:
						map[item.HashTableKey] = Elroria.Core.Localization.Localize.Number(offerDescription?.CostCurrencyPremium ?? 0);
						break;
					case PrivateOfferHashtableValue.GemSavings:
						map[item.HashTableKey] = Elroria.Core.Localization.Localize.Number(offerDescription?.CostCurrencyPremiumSavings ?? 0);
						break;

					case PrivateOfferHashtableValue.TargetPlayerLevel:
						// These getters return 0 in this class, so without a subclass override the
						// placeholder renders as a localized 0.
						map[item.HashTableKey] = Elroria.Core.Localization.Localize.Number(GetTargetPlayerLevel());
						break;

					case PrivateOfferHashtableValue.CurrentPlayerLevel:
						map[item.HashTableKey] = Elroria.Core.Localization.Localize.Number(GetCurrentPlayerLevel());
						break;

					case PrivateOfferHashtableValue.CurrentPlayerXP:
						map[item.HashTableKey] = Elroria.Core.Localization.Localize.Number(GetCurrentPlayerXP());
						break;

					case PrivateOfferHashtableValue.TargetPlayerXP:
						map[item.HashTableKey] = Elroria.Core.Localization.Localize.Number(GetTargetPlayerXP());
						break;

					case PrivateOfferHashtableValue.CurrentStone:
						map[item.HashTableKey] = Elroria.Core.Localization.Localize.Number(GetCurrentStone());
						break;
					case PrivateOfferHashtableValue.TargetStone:
						map[item.HashTableKey] = Elroria.Core.Localization.Localize.Number(GetTargetStone());
						break;

					case PrivateOfferHashtableValue.CurrentWood:
						map[item.HashTableKey] = Elroria.Core.Localization.Localize.Number(GetCurrentWood());
						break;
					case PrivateOfferHashtableValue.TargetWood:
						map[item.HashTableKey] = Elroria.Core.Localization.Localize.Number(GetTargetWood());
						break;

					case PrivateOfferHashtableValue.CurrentFood:
						map[item.HashTableKey] = Elroria.Core.Localization.Localize.Number(GetCurrentFood());
						break;
					case PrivateOfferHashtableValue.TargetFood:
						map[item.HashTableKey] = Elroria.Core.Localization.Localize.Number(GetTargetFood());
						break;

					case PrivateOfferHashtableValue.CurrentCoins:
						map[item.HashTableKey] = Elroria.Core.Localization.Localize.Number(GetCurrentCoins());
						break;

					case PrivateOfferHashtableValue.TargetCoins:
						map[item.HashTableKey] = Elroria.Core.Localization.Localize.Number(GetTargetCoins());
						break;
				}
			}
			return map;
		}

		/// <summary>
		/// This getter and the ones after it are override points, and each returns 0 unless a
		/// subclass replaces it.
		/// </summary>
		protected virtual int GetCurrentPlayerXP()
		{
			return 0;
		}

		protected virtual int GetTargetPlayerXP()
		{
			return 0;
		}

		protected virtual int GetCurrentPlayerLevel()
		{
			return 0;
		}

		protected virtual int GetTargetPlayerLevel()
		{
			return 0;
		}


		protected virtual int GetCurrentStone()
		{
			return 0;
		}

		protected virtual int GetTargetStone()
		{
			return 0;
		}

		protected virtual int GetCurrentWood()
		{
			return 0;
		}

		protected virtual int GetTargetWood()
		{
			return 0;
		}

		protected virtual int GetCurrentFood()
		{
			return 0;
		}

		protected virtual int GetTargetFood()
		{
			return 0;
		}

		protected virtual int GetCurrentCoins()
		{
			return 0;
		}

		protected virtual int GetTargetCoins()
		{
			return 0;
		}

		/// <summary>
		/// Passes each reward list from the offer description to the factory, together with the
		/// view's container and prefab.
		/// </summary>
		private void SetupRewards()
		{
			var container = View.RewardContainer;
			var rewardPrefab = View.RewardComponentPrefab;

			if (rewardPrefab != null)
			{
				// Deactivated so the template object itself is not shown in the dialog.
				rewardPrefab.gameObject.SetActive(false);
			}

			foreach (var rewardListVo in offerDescription.Rewards)
			{
				var rewardVoList = rewardListVo.Rewards;
				if (rewardPrefab == null || container == null)
				{
					// With no prefab or no container, the method stops at the first non-empty
					// reward list, while empty lists before it still reach the factory.
					if (rewardVoList.Count > 0) return;
				}

				GenericRewardFactory.SetupRewards<GenericRewardComponent, warlands.gameplay.rewards.vo.RewardVO>(rewardVoList, container, rewardPrefab);
			}
		}

		private void SendRequest(DataActionNetwork.DataActionType actionType)
		{
			// OfferQuestId identifies the entry, and the action type encodes both accept or
			// decline and offer or quest.
			var data = new RequestPrivateOfferActionNetwork
			{
				OfferId = CurrentProperties.OfferQuestId,
				PrivateOfferActionType = new DataActionNetwork { Value = actionType }
			};
			SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.PrivateOfferAction, data, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
		}

		protected void OnAcceptClicked()
		{
			// IsOffer selects the offer action for offer states, and every other state sends the
			// quest action. The close request follows at once, without waiting for any reply.
			SendRequest(CurrentProperties.IsOffer() ? DataActionNetwork.DataActionType.AcceptOffer : DataActionNetwork.DataActionType.AcceptQuest);
			RequestClose();
		}

		protected void OnRejectClicked()
		{
			// Mirrors OnAcceptClicked with the decline actions.
			SendRequest(CurrentProperties.IsOffer() ? DataActionNetwork.DataActionType.DeclineOffer : DataActionNetwork.DataActionType.DeclineQuest);
			RequestClose();
		}
	}
}
