using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.military.controller.signals;
using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.gameplay.military.vos;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.uiSystem;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Hero;

namespace com.elroria.warlands.gameplay.battles
{
	/// <summary>
	/// The hero choice of a battle ("BattleHeroDialog"): lists the heroes its opener gives (the own
	/// heroes to add to an attack or a support, or a battle's supporters to look at), sends an own
	/// hero's changed tool tiers, opens a hero owner's info and the boosters for a hero, and on
	/// confirm hands the chosen heroes to the battle dialog that opened it (its HeroIds), which
	/// reads them again when it comes back into focus.
	/// </summary>
	public class BattleHeroListDialogMediator : ADialogMediator<BattleHeroListDialogView, BattleHeroListDialogPropertiesVO>
	{
		[Inject]
		public IGameEntityModelReader GameEntityModel { private get; set; }

		[Inject]
		public BattleModel BattleModel { private get; set; }

		[Inject]
		public SendServerMessageSignal SendServerMessageSignal { private get; set; }

		[Inject]
		public OpenPlayerInfoDialogSignal OpenPlayerInfoDialogSignal { private get; set; }

		[Inject]
		public OpenPreselectedMilitaryDialogSignal OpenPreselectedMilitaryDialogSignal { private get; set; }

		[Inject]
		public HeroBattleStrengthUpdatedSignal HeroBattleStrengthUpdatedSignal { private get; set; }

		protected override void OnOpen()
		{
			View.OnToolsChanged += ChangeTools;
			View.OnConfirm += Confirm;
			View.OnPlayerInfo += OpenPlayerInfoDialogSignal.Dispatch;
			View.OnBuyBoostersButtonClicked += BuyBoosters;
			HeroBattleStrengthUpdatedSignal.AddListener(UpdateHeroBattlePower);
		}

		protected override void OnClose()
		{
			View.OnToolsChanged -= ChangeTools;
			View.OnConfirm -= Confirm;
			View.OnPlayerInfo -= OpenPlayerInfoDialogSignal.Dispatch;
			View.OnBuyBoostersButtonClicked -= BuyBoosters;
			HeroBattleStrengthUpdatedSignal.RemoveListener(UpdateHeroBattlePower);
		}

		/// <summary>
		/// The list is made once for its properties: the view only adds items, so showing the dialog
		/// again after a dialog that covered it keeps the list.
		/// </summary>
		protected override void OnDialogPropertiesUpdate()
		{
			if (ReferenceEquals(CurrentProperties, PreviousProperties))
			{
				return;
			}
			BattleVO battle;
			BattleModel.TryGetBattleVoById(CurrentProperties.BattleId, out battle);
			View.CreateHeroList(CurrentProperties.HeroesList, OpenerProperties() != null ? OpenerProperties().HeroIds : null, CurrentProperties.IsOffensiveBattle,
				GameEntityModel, CurrentProperties.IsSupport, CurrentProperties.IsListOnly, battle, CurrentProperties.RequiredAttackPower);
			foreach (HeroVO hero in CurrentProperties.HeroesList)
			{
				View.UpdateHeroBattlePower(hero);
			}
		}

		private ABattleDialogPropertiesVO OpenerProperties()
		{
			return CurrentProperties.PreviousScreenIdentifier != null
				? ModelReader.GetProperties<ABattleDialogPropertiesVO>(CurrentProperties.PreviousScreenIdentifier, CurrentProperties.PreviousInstanceIdentifier)
				: null;
		}

		private void UpdateHeroBattlePower(int heroId)
		{
			HeroEntity hero = GameEntityModel.GetHero(heroId);
			if (hero != null)
			{
				View.UpdateHeroBattlePower(hero);
			}
		}

		private void ChangeTools(int heroId, List<bool> tools)
		{
			SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.ChangeHeroToolTierSettings, new RequestChangeHeroToolTierSettingsNetwork
			{
				HeroId = heroId,
				NewSettings = tools,
				Usage = new DataToolTierUsageNetwork
				{
					Value = CurrentProperties.IsOffensiveBattle ? DataToolTierUsageNetwork.DataToolTierUsageType.ATTACK : DataToolTierUsageNetwork.DataToolTierUsageType.DEFENSE
				}
			}, new LockConditionVO(GameLockBehaviourType.Lock));
		}

		private void BuyBoosters(int heroId)
		{
			OpenPreselectedMilitaryDialogSignal.Dispatch(new PreselectedMilitaryDialogVO
			{
				KingdomType = GameEntityModel.CurrentKingdomType,
				MilitaryType = MilitaryType.Tool,
				MilitaryProductionType = MilitaryProductionType.Recruiting,
				MilitaryDialogMode = MilitaryDialogMode.BattlePreperation,
				HeroId = heroId
			});
		}

		private void Confirm(List<int> heroIds)
		{
			ABattleDialogPropertiesVO opener = OpenerProperties();
			if (opener != null && !CurrentProperties.IsListOnly)
			{
				opener.HeroIds = new List<int>(heroIds);
			}
			RequestClose();
		}
	}
}
