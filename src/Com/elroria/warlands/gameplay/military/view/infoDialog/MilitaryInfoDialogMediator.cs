/*
 * Drives the military info dialog by showing one unit level. The level id can come from the dialog
 * properties, a restored state or a previous/next click. For that id it builds a recruiting item
 * VO for the player's own active area. For soldiers it also gathers terrain-tile attack and
 * defense bonuses, then hands both to the view. The view's CurrentLevelId is the shared state that
 * navigation and saved state read back.
 */
namespace com.elroria.warlands.gameplay.military.view.infoDialog
{
	using com.elroria.warlands.gameplay.balancing.model;
	using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
	using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
	using com.elroria.warlands.gameplay.balancing.vos.itemsXml.tileTypes;
	using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
	using com.elroria.warlands.gameplay.gameEntity.model;
	using com.elroria.warlands.gameplay.military.enums;
	using com.elroria.warlands.gameplay.military.tools.factories;
	using com.elroria.warlands.gameplay.military.vos;
	using com.elroria.warlands.gameplay.worldmap;
	using com.elroria.warlands.uiSystem;
	using com.elroria.warlands.uiSystem.events;

	public class MilitaryInfoDialogMediator : ADialogMediator<MilitaryInfoDialogView, MilitaryInfoDialogPropertiesVO>
	{
		[Inject]
		public BalancingXmlModel BalancingXmlModel { private get; set; }

		[Inject]
		public ITerrainDataModelReader TerrainDataModel { private get; set; }

		[Inject]
		public MilitaryItemVOFactory MilitaryItemVOFactory { private get; set; }

		[Inject]
		public IGameEntityModelReader GameEntityModelReader { get; set; }

		protected override void OnOpen()
		{
			View.NavigationButtonClicked += OnNavigation;
		}

		protected override void OnClose()
		{
			View.NavigationButtonClicked -= OnNavigation;
		}

		protected override void OnDialogPropertiesUpdate()
		{
			ShowLevelId(CurrentProperties.LevelId);
		}

		protected override void RestoreState(ScreenViewState state)
		{
			ShowLevelId(state.ReadIntState(MilitaryInfoDialogView.CurrentLevelIdStateId));
		}

		/// <summary>
		/// Follows the balancing item of the level now shown to its upgrade or downgrade id,
		/// relying on ShowLevelId having stored CurrentLevelId last time.
		/// </summary>
		private void OnNavigation(bool isNext)
		{
			IUnitLevelItemXmlNodeVo levelVo = BalancingXmlModel.GetItemVO(View.CurrentLevelId) as IUnitLevelItemXmlNodeVo;
			ShowLevelId(isNext ? levelVo.UpgradeUnitLevelId : levelVo.DowngradeUnitLevelId);
		}

		private void ShowLevelId(int levelId)
		{
			// Stored first because SaveState and the next OnNavigation read the level back from
			// the view.
			View.CurrentLevelId = levelId;
			var area = GameEntityModelReader.OwnActiveArea;
			// The active area's map id is cast straight to KingdomType.
			var kingdomType = (KingdomType)area.MapId;
			MilitaryItemVO vo = MilitaryItemVOFactory.CreateItemVO(View.CurrentLevelId, kingdomType, CurrentProperties.MilitaryType, MilitaryProductionType.Recruiting);
			MilitaryInfoDialogSoldierBonusVO soldierInfo = null;

			if (CurrentProperties.MilitaryType == MilitaryType.Soldier)
			{
				soldierInfo = new MilitaryInfoDialogSoldierBonusVO();
				int[] soldierTiles = { 113100001, 113100002, 113100000 };
				// Later tiles overwrite earlier matches: if 113100001 and 113100000 both carried
				// an attack buff for this regiment, 113100000's value and name would be shown,
				// since it is checked last.
				foreach (int tile in soldierTiles)
				{
					TileTypesXmlNodeVO tileInfo = BalancingXmlModel.GetItemVO<TileTypesXmlNodeVO>(tile);
					foreach (BuffXmlNodeVO buff in tileInfo.Buffs)
					{
						// Only buffs scoped to exactly this one regiment type and with a positive
						// value count; buffs listing several scopes are ignored.
						if (buff.ScopeIDs != null && buff.ScopeIDs.Count == 1 && buff.ScopeIDs[0] == vo.RegimentTypeId && buff.Value > 0)
						{
							if (buff.PropertyID == 101100005)
							{
								soldierInfo.AttackUpgrade = buff.Value;
								soldierInfo.AttackUpgradeTile = tile;
								soldierInfo.AttackUpgradeTileName = TerrainDataModel.GetTileName(tile);
							}

							if (buff.PropertyID == 101100043)
							{
								soldierInfo.DefenseUpgrade = buff.Value;
								soldierInfo.DefenseUpgradeTile = tile;
								soldierInfo.DefenseUpgradeTileName = TerrainDataModel.GetTileName(tile);
							}
						}
					}
				}
			}

			View.SetContent(vo, soldierInfo);
		}
	}
}
