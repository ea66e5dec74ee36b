/*
 * Drives the buy-XP dialog. OnOpen hooks the view's click event and the entity update signal, and
 * OnClose unhooks both. OnDialogPropertiesUpdate shows the hero and adds one button per matching
 * package. A click sends the server a BuyHeroXp request for the clicked package with the game
 * locked. Whenever an entity update names this hero, the hero panel is drawn again.
 */
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.globalStoragePackages;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.signals;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.uiSystem;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Hero;

namespace com.elroria.warlands.gameplay.heroXp.view.buyXP
{
	/// <summary>
	/// The dialog that the hero dialog's add-XP button opens for a hero: it lists the hero
	/// experience packages of the balancing data (the packages named heroXP) and buys one of the
	/// clicked package for the hero. The hero's experience follows the reply's entity updates.
	/// </summary>
	public class HeroBuyXPDialogMediator : ADialogMediator<HeroBuyXPDialogView, HeroBuyXPDialogPropertiesVO>
	{
		[Inject]
		public IGameEntityModelReader GameEntityModelReader { private get; set; }

		[Inject]
		public HeroInfoFactory HeroInfoFactory { private get; set; }

		[Inject]
		public BalancingXmlModel BalancingXmlModel { private get; set; }

		[Inject]
		public SendServerMessageSignal SendServerMessageSignal { private get; set; }

		[Inject]
		public GameEntityUpdatedSignal GameEntityUpdatedSignal { private get; set; }

		protected override void OnOpen()
		{
			View.BuyPackageClicked += BuyPackage;
			GameEntityUpdatedSignal.AddListener(OnEntityUpdated);
		}

		protected override void OnClose()
		{
			View.BuyPackageClicked -= BuyPackage;
			GameEntityUpdatedSignal.RemoveListener(OnEntityUpdated);
		}

		protected override void OnDialogPropertiesUpdate()
		{
			ShowHero();
			// A package is listed only when its name contains heroXP (case-sensitive match) and it
			// has a reward. Its reward amount becomes the button's label.
			foreach (GlobalStoragePackageXmlNodeVO package in BalancingXmlModel.GetItemVOs<GlobalStoragePackageXmlNodeVO>())
			{
				if (package.Name != null && package.Name.Contains("heroXP") && package.Reward != null)
				{
					View.AddPackage(package.Id, package.Reward.Amount);
				}
			}
		}

		private void ShowHero()
		{
			// If the factory returns null for this hero, the panel keeps what it showed before.
			HeroInfoVO hero = HeroInfoFactory.CreateHeroInfoVO(GameEntityModelReader.GetHero(CurrentProperties.HeroId));
			if (hero != null)
			{
				View.SetHero(hero);
			}
		}

		private void OnEntityUpdated(int entityId)
		{
			if (entityId == CurrentProperties.HeroId)
			{
				ShowHero();
			}
		}

		private void BuyPackage(int packageId)
		{
			// HeroXpStepCount 1 buys a single step of the clicked package per click.
			SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.BuyHeroXp, new RequestBuyHeroXpNetwork
			{
				HeroId = CurrentProperties.HeroId,
				HeroXpXmlId = packageId,
				HeroXpStepCount = 1
			}, new LockConditionVO(GameLockBehaviourType.Lock));
		}
	}
}
