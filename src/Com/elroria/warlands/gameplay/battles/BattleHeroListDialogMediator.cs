namespace com.elroria.warlands.gameplay.battles
{
	using System.Collections.Generic;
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

	/// <summary>
	/// The hero list that the battle setup and battle preparation dialogs open: it lists the heroes
	/// of its properties with the heroes that the opening dialog has chosen, and on confirm hands the
	/// chosen ids back to that dialog (its properties' HeroIds) and closes. A hero's tool change is
	/// sent for the battle's side, its booster button opens the military dialog on the tools for
	/// that hero, and another player's hero opens its player's info.
	/// </summary>
	public class BattleHeroListDialogMediator : ADialogMediator<BattleHeroListDialogView, BattleHeroListDialogPropertiesVO>
	{
		[Inject]
		public IGameEntityModelReader GameEntityModelReader { private get; set; }

		[Inject]
		public BattleModel BattleModel { private get; set; }

		[Inject]
		public SendServerMessageSignal SendServerMessageSignal { private get; set; }

		[Inject]
		public OpenPlayerInfoDialogSignal OpenPlayerInfoDialogSignal { private get; set; }

		[Inject]
		public OpenPreselectedMilitaryDialogSignal OpenPreselectedMilitaryDialogSignal { private get; set; }

		protected override void OnOpen()
		{
			View.OnConfirm += Confirm;
			View.OnToolsChanged += ChangeTools;
			View.OnPlayerInfo += OpenPlayerInfoDialogSignal.Dispatch;
			View.OnBuyBoostersButtonClicked += BuyBoosters;
		}

		protected override void OnClose()
		{
			View.OnConfirm -= Confirm;
			View.OnToolsChanged -= ChangeTools;
			View.OnPlayerInfo -= OpenPlayerInfoDialogSignal.Dispatch;
			View.OnBuyBoostersButtonClicked -= BuyBoosters;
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
			ABattleDialogPropertiesVO opener = OpenerProperties();
			BattleVO battle;
			BattleModel.TryGetBattleVoById(CurrentProperties.BattleId, out battle);
			View.CreateHeroList(CurrentProperties.HeroesList, opener != null ? opener.HeroIds : null, CurrentProperties.IsOffensiveBattle, GameEntityModelReader,
				CurrentProperties.IsSupport, CurrentProperties.IsListOnly, battle, CurrentProperties.RequiredAttackPower);
			foreach (HeroVO hero in CurrentProperties.HeroesList)
			{
				View.UpdateHeroBattlePower(hero);
			}
		}

		private ABattleDialogPropertiesVO OpenerProperties()
		{
			return CurrentProperties.PreviousScreenIdentifier == null ? null
				: ModelReader.GetProperties(CurrentProperties.PreviousScreenIdentifier, CurrentProperties.PreviousInstanceIdentifier) as ABattleDialogPropertiesVO;
		}

		private void Confirm(List<int> heroIds)
		{
			ABattleDialogPropertiesVO opener = OpenerProperties();
			if (opener != null)
			{
				opener.HeroIds = new List<int>(heroIds);
			}
			CloseDialogSignal.Dispatch(View.ScreenId);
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
				KingdomType = GameEntityModelReader.CurrentKingdomType,
				MilitaryType = MilitaryType.Tool,
				MilitaryProductionType = MilitaryProductionType.Recruiting,
				MilitaryDialogMode = MilitaryDialogMode.BattlePreperation,
				HeroId = heroId
			});
		}
	}
}
