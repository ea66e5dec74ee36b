/*
 * Drives the hero dialog: when properties arrive it resolves which hero to show, fills the hero
 * navigator and rebuilds the view, and it turns view events into server requests, 3D preview
 * updates or follow-up dialogs. RegisterCallbacks on open and UnregisterCallbacks on close bracket
 * every subscription. Every refresh path, whether from hero selection, focus return or the several
 * game signals, funnels into the parameterless InitViewForHero, which always reads the hero id
 * stored on the view. That means View.HeroId must be set before any refresh runs.
 */
namespace com.elroria.warlands.gameplay.heroes
{
	using com.elroria.warlands.commons.helper;
	using com.elroria.warlands.gameplay.balancing.model;
	using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
	using com.elroria.warlands.gameplay.balancing.vos.itemsXml.globalStoragePackages;
	using com.elroria.warlands.gameplay.balancing.vos.itemsXml.heroSkins;
	using com.elroria.warlands.gameplay.balancing.vos.itemsXml.vip;
	using com.elroria.warlands.gameplay.gameEntity.entities;
	using com.elroria.warlands.gameplay.gameEntity.model;
	using com.elroria.warlands.gameplay.gameEntity.signals;
	using com.elroria.warlands.gameplay.heroXp.view.buyXP;
	using com.elroria.warlands.gameplay.military.enums;
	using com.elroria.warlands.gameplay.military.tools.provider;
	using com.elroria.warlands.gameplay.military.vos;
	using com.elroria.warlands.gameplay.ui3DPreview.enums;
	using com.elroria.warlands.gameplay.ui3DPreview.signal;
	using com.elroria.warlands.network.messageHandling;
	using com.elroria.warlands.network.messageHandling.signal;
	using com.elroria.warlands.uiSystem;
	using com.elroria.warlands.uiSystem.events;
	using com.elroria.warlands.uiWidgets.UIHelpers;
	using com.elroria.warlands.utils;
	using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
	using Gen.Com.Elroria.Warlands.Protocol.Request.Battle;
	using Gen.Com.Elroria.Warlands.Protocol.Request.Hero;
	using System;
	using System.Collections.Generic;
	using UnityEngine;
	public class HeroDialogMediator : ADialogMediator<HeroDialogView, HeroDialogProperties>
	{
		[Inject]
		public IGameEntityModelReader GameEntityModelReader { private get; set; }

		[Inject]
		public IHeroModelReader HeroModel { private get; set; }

		[Inject]
		public HeroInfoFactory HeroInfoFactory { private get; set; }

		[Inject]
		public ShowHeroPreviewSignal ShowHeroPreviewSignal { private get; set; }

		[Inject]
		public Clear3DPreviewSignal Clear3DPreviewSignal { private get; set; }

		[Inject]
		public SendServerMessageSignal SendServerMessageSignal { private get; set; }

		[Inject]
		public BalancingXmlModel BalancingXmlModel { private get; set; }

		[Inject]
		public HeroUnitsChangedSignal HeroUnitsChangedSignal { private get; set; }

		[Inject]
		public ChangeHeroSkinSignal ChangeHeroSkinSignal { private get; set; }

		[Inject]
		public HeroBattleStrengthUpdatedSignal HeroBattleStrengthUpdatedSignal { private get; set; }

		[Inject]
		public HeroOverviewChangedSignal HeroOverviewChangedSignal { private get; set; }

		[Inject]
		public GameEntityUpdatedSignal GameEntityUpdatedSignal { private get; set; }

		[Inject]
		public WoundedUnitsAmountProvider WoundedUnitsAmountProvider { get; set; }

		public HeroDialogMediator()
		{
		}

		protected override void OnOpen()
		{
			this.RegisterCallbacks();
		}

		protected override void OnClose()
		{
			this.UnregisterCallbacks();
			this.Clear3DPreviewSignal.Dispatch(PreviewType.Primary);
		}

		/// <summary>
		/// InitIDs must run first because InitViewForHero reads View.HeroId, which only InitIDs
		/// sets here. The tab defaults to Overview unless the properties ask for the units screen.
		/// </summary>
		protected override void OnDialogPropertiesUpdate()
		{
			this.InitIDs();
			this.View.CurrentTab = base.CurrentProperties.AssignUnitsScreen ? HeroOverviewTabType.Units : HeroOverviewTabType.Overview;
			this.View.UpdateMessageWithIdleText();
			this.InitViewForHero();
			this.View.WoundedUnitsAmount = this.WoundedUnitsAmountProvider.GetAmountOfAllWoundedUnits(this.GameEntityModelReader.CurrentKingdomType);
		}

		protected override void OnFocusBack()
		{
			base.OnFocusBack();
			this.InitViewForHero();
		}

		/// <summary>
		/// Resolves the hero to show and hands the navigator the entity ids of all own heroes, in
		/// OwnHeroes order. A HeroID of -1 means "no specific hero", so the hero selected in the
		/// own active area is used instead.
		/// </summary>
		private void InitIDs()
		{
			int iD = base.CurrentProperties.HeroID;
			if (iD == -1)
			{
				iD = this.GameEntityModelReader.OwnActiveArea.SelectedHero().GameEntityToken.EntityId;
			}
			this.View.HeroId = iD;
			List<int> list = new List<int>();
			List<HeroEntity> ownHeroes = this.GameEntityModelReader.OwnHeroes;
			for (int i = 0; i < ownHeroes.Count; i++)
			{
				HeroEntity heroEntity = this.GameEntityModelReader.OwnHeroes[i];
				list.Add(heroEntity.GameEntityToken.EntityId);
			}
			this.View.InitializeItemNavigator(list);
		}

		private void OnUnitInfoButtonClick(int itemID, MilitaryType itemType)
		{
			// GetUnitInfo can return null when the player has no level entry for the unit; no
			// dialog is opened then.
			IUnitLevelItemXmlNodeVo unitLevel = this.GetUnitInfo(this.BalancingXmlModel.GetItemVO<IUnitItemXmlNodeVo>(itemID));
			if (unitLevel == null)
			{
				return;
			}
			OpenDialogVO openDialogVO = new OpenDialogVO(ScreenIdentifierCreator.MilitaryInfoDialog(itemID), new MilitaryInfoDialogPropertiesVO(itemType, itemID, unitLevel.Id));
			this.OpenDialogSignal.Dispatch(openDialogVO, DialogPriority.ForceForeground);
		}

		/// <summary>
		/// Every subscription added here has a matching removal in UnregisterCallbacks. Adding a
		/// handler without its counterpart would keep this mediator reacting after the dialog
		/// closes.
		/// </summary>
		private void RegisterCallbacks()
		{
			this.View.HeroSelectedEvent += new GenericEvent<int>(this.OnHeroSelected);
			this.View.OnNeedItemInfo += new GenericEvent<int, MilitaryType, int>(this.LoadItemInfo);
			this.View.OnApplySkinButtonClicked += new GenericEvent(this.SendChangeHeroSkinRequest);
			this.View.OnPreviousSkinButtonClicked += new GenericEvent<int, int>(this.Update3DPreview);
			this.View.OnNextSkinButtonClicked += new GenericEvent<int, int>(this.Update3DPreview);
			this.View.OnCancelSkinButtonClicked += new GenericEvent<int, int>(this.Update3DPreview);
			this.View.UpdateRequiredVipLevel += new GenericEvent<HeroSkinItemXmlNodeVO>(this.UpdateRequiredVipLevelForHeroSkin);
			this.View.ChangeHeroNameCallback += new GenericEvent<string>(this.ChangeHeroName);
			this.View.UnitInfoButtonClickEvent += new GenericEvent<int, MilitaryType>(this.OnUnitInfoButtonClick);
			this.View.AddXpClicked += new GenericEvent<int>(this.OnAddXpClicked);
			// The three game signals below use different delegate shapes (no argument, int,
			// HeroVO), which is why InitViewForHero has three overloads.
			this.HeroBattleStrengthUpdatedSignal.AddListener(new Action<int>(this.UpdateHeroBattlePower));
			this.HeroUnitsChangedSignal.AddListener(new Action(this.InitViewForHero));
			this.ChangeHeroSkinSignal.AddListener(new Action<HeroVO>(this.InitViewForHero));
			this.GameEntityUpdatedSignal.AddListener(new Action<int>(this.InitViewForHero));
		}

		private void UnregisterCallbacks()
		{
			this.View.HeroSelectedEvent -= new GenericEvent<int>(this.OnHeroSelected);
			this.View.OnNeedItemInfo -= new GenericEvent<int, MilitaryType, int>(this.LoadItemInfo);
			this.View.ChangeHeroNameCallback -= new GenericEvent<string>(this.ChangeHeroName);
			this.View.UnitInfoButtonClickEvent -= new GenericEvent<int, MilitaryType>(this.OnUnitInfoButtonClick);
			this.View.AddXpClicked -= new GenericEvent<int>(this.OnAddXpClicked);
			this.View.OnApplySkinButtonClicked -= new GenericEvent(this.SendChangeHeroSkinRequest);
			this.View.OnPreviousSkinButtonClicked -= new GenericEvent<int, int>(this.Update3DPreview);
			this.View.OnNextSkinButtonClicked -= new GenericEvent<int, int>(this.Update3DPreview);
			this.View.OnCancelSkinButtonClicked -= new GenericEvent<int, int>(this.Update3DPreview);
			this.View.UpdateRequiredVipLevel -= new GenericEvent<HeroSkinItemXmlNodeVO>(this.UpdateRequiredVipLevelForHeroSkin);
			this.HeroBattleStrengthUpdatedSignal.RemoveListener(new Action<int>(this.UpdateHeroBattlePower));
			this.HeroUnitsChangedSignal.RemoveListener(new Action(this.InitViewForHero));
			this.ChangeHeroSkinSignal.RemoveListener(new Action<HeroVO>(this.InitViewForHero));
			this.GameEntityUpdatedSignal.RemoveListener(new Action<int>(this.InitViewForHero));
		}

		/// <summary>
		/// Updates only the two power numbers, without a full rebuild. Nothing happens if the id no
		/// longer resolves to a hero.
		/// </summary>
		private void UpdateHeroBattlePower(int heroID)
		{
			HeroEntity hero = this.GameEntityModelReader.GetHero(heroID);
			if (hero != null)
			{
				this.View.UpdateHeroBattleStrength(hero.TotalAttackPower, hero.TotalDefensePower);
			}
		}

		/// <summary>
		/// Clears the primary preview before showing the new one, so browsing skins or switching
		/// heroes replaces the model rather than adding to it.
		/// </summary>
		private void Update3DPreview(int skinId, int factionId)
		{
			this.Clear3DPreviewSignal.Dispatch(PreviewType.Primary);
			this.ShowHeroPreviewSignal.Dispatch(skinId, factionId, PreviewType.Primary);
		}

		/// <summary>
		/// Sends the rename for the hero currently shown, with a game lock while the request is
		/// pending.
		/// </summary>
		private void ChangeHeroName(string newHeroName)
		{
			RequestChangeHeroNameNetwork signalObject = new RequestChangeHeroNameNetwork
			{
				HeroId = this.View.HeroId,
				NewName = newHeroName
			};
			this.SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.ChangeHeroName, signalObject, new LockConditionVO(GameLockBehaviourType.Lock));
		}

		/// <summary>
		/// Requests the skin currently selected in the view (View.SelectedSkin) for the shown hero,
		/// also under a game lock.
		/// </summary>
		private void SendChangeHeroSkinRequest()
		{
			RequestChangeHeroSkinNetwork signalObject = new RequestChangeHeroSkinNetwork
			{
				HeroId = this.View.HeroId,
				SkinItemId = this.View.SelectedSkin.Id
			};
			this.SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.ChangeHeroSkin, signalObject, new LockConditionVO(GameLockBehaviourType.Lock));
		}

		/// <summary>
		/// Fills the transfer area for one unit with its name, the player's level for it, the
		/// amount in the own active area and the amount already on the given hero. If the player
		/// has no level entry for the unit, the transfer area is not opened.
		/// </summary>
		private void LoadItemInfo(int itemID, MilitaryType itemType, int heroId)
		{
			IUnitItemXmlNodeVo itemVO = this.BalancingXmlModel.GetItemVO<IUnitItemXmlNodeVo>(itemID);
			IUnitLevelItemXmlNodeVo unitInfo = this.GetUnitInfo(itemVO);
			if (unitInfo == null)
			{
				return;
			}
			Sprite sprite = Singleton<SpriteProvider>.Instance.GetSprite(itemID);
			int intValue = this.GameEntityModelReader.OwnActiveArea.GetIntValue(itemID);
			int intValue2 = this.GameEntityModelReader.GetHero(heroId).GetIntValue(itemID);
			this.View.ActivateTransferArea(itemVO.UnitName, unitInfo.Level, intValue, intValue2, sprite);
		}

		/// <summary>
		/// Walks the player's unit level ids for the unit's military type and returns the first
		/// level node whose UnitId equals the unit's id. It returns null when none matches or the
		/// list is empty.
		/// </summary>
		private IUnitLevelItemXmlNodeVo GetUnitInfo(IUnitItemXmlNodeVo unitInfo)
		{
			List<int> unitLevels = this.GameEntityModelReader.OwnPlayer.GetUnitLevels(unitInfo.MilitaryType);
			for (int i = 0; i < unitLevels.Count; i++)
			{
				IUnitLevelItemXmlNodeVo itemVO = this.BalancingXmlModel.GetItemVO<IUnitLevelItemXmlNodeVo>(unitLevels[i]);
				if (itemVO.UnitId == unitInfo.Id)
				{
					return itemVO;
				}
			}
			return null;
		}

		private void OnChangeSkinResponse(int SkinId)
		{
		}

		/// <summary>
		/// The new id is stored on the view before the rebuild, because InitViewForHero takes the
		/// hero from View.HeroId.
		/// </summary>
		private void OnHeroSelected(int heroEntityId)
		{
			this.View.HeroId = heroEntityId;
			this.InitViewForHero();
			this.HeroOverviewChangedSignal.Dispatch();
			this.View.UpdateMessageWithIdleText();
		}

		private void OnAddXpClicked(int heroId)
		{
			OpenDialogVO openDialogVO = new OpenDialogVO(new ScreenIdentifier("HeroBuyXPDialog", "HeroDialogCalling"), new HeroBuyXPDialogPropertiesVO
			{
				HeroId = heroId
			});
			this.OpenDialogSignal.Dispatch(openDialogVO, DialogPriority.ForceForeground);
		}

		/// <summary>
		/// Scans the rewards of every VIP level for the skin's id. Every match overwrites
		/// RequiredSkinVipLevel, so the last matching level in list order wins. If nothing matches,
		/// the property keeps its previous value.
		/// </summary>
		private void UpdateRequiredVipLevelForHeroSkin(HeroSkinItemXmlNodeVO xmlHeroSkin)
		{
			int id = xmlHeroSkin.Id;
			List<VipLevelXmlNodeVo> itemVOs = this.BalancingXmlModel.GetItemVOs<VipLevelXmlNodeVo>();
			for (int i = 0; i < itemVOs.Count; i++)
			{
				List<RewardXmlNodeVO> rewrds = itemVOs[i].Rewrds;
				for (int j = 0; j < rewrds.Count; j++)
				{
					if (rewrds[j].XmlID == id)
					{
						this.View.RequiredSkinVipLevel = itemVOs[i].Level;
					}
				}
			}
		}

		/// <summary>
		/// Full rebuild for View.HeroId: it resets the tabs, shows the hero's current skin and
		/// faction in the primary preview, asks the server for battle strength under a game lock
		/// and sets up the view from a fresh HeroInfoVO. Battle power itself is refreshed
		/// separately by UpdateHeroBattlePower when HeroBattleStrengthUpdatedSignal fires.
		/// </summary>
		public void InitViewForHero()
		{
			this.View.ResetTabs();
			HeroEntity hero = this.GameEntityModelReader.GetHero(this.View.HeroId);
			HeroVO heroVO = this.HeroModel.FindWorldObject(hero.GameEntityToken.EntityId);
			this.Update3DPreview(heroVO.SkinID, heroVO.FactionId);
			RequestGetBattleStrengthHeroNetwork signalObject = new RequestGetBattleStrengthHeroNetwork
			{
				HeroId = heroVO.ID
			};
			this.SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.GetBattleStrengthHero, signalObject, new LockConditionVO(GameLockBehaviourType.Lock));
			HeroInfoVO heroInfoVO = this.HeroInfoFactory.CreateHeroInfoVO(hero);
			this.View.SetupHeroView(heroInfoVO);
		}

		/// <summary>
		/// Signal adapter: the entity id is ignored and the hero on the view is rebuilt.
		/// </summary>
		public void InitViewForHero(int EntityID)
		{
			this.InitViewForHero();
		}

		/// <summary>
		/// Signal adapter: the HeroVO is ignored and the hero on the view is rebuilt.
		/// </summary>
		public void InitViewForHero(HeroVO heroVo)
		{
			this.InitViewForHero();
		}
	}
}
