/*
 * Fills one dialog with either a battle report (SetUp) or an outpost message (SetOutpostMessage).
 * The two paths share the title, time, location and outcome widgets, and each switches on its own
 * sections and hides the other's. The battle path runs title, spoils, summary and details in that
 * order, reading the report stored in battleReport. Detail rows (heroes, soldiers, tools, castle,
 * terrain) are pooled: existing children are reactivated and refilled, surplus ones hidden, and
 * new ones instantiated only when too few exist. Heights are then fixed by queued repositioning
 * plus an end-of-frame coroutine, and button handlers raise events carrying the stored map
 * position.
 */
namespace com.elroria.warlands.messages.battleReports.view
{
	using Elroria.Core.Localization;

	using com.elroria.warlands.callOuts;
	using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
	using com.elroria.warlands.gameplay.location.enums;
	using com.elroria.warlands.gameplay.location.vos;
	using com.elroria.warlands.messages.battleReports.enums;
	using com.elroria.warlands.messages.battleReports.parsing;
	using com.elroria.warlands.messages.battleReports.view.components;
	using com.elroria.warlands.messages.battleReports.vo;
	using com.elroria.warlands.uiSystem;
	using com.elroria.warlands.uiSystem.events;
	using com.elroria.warlands.uiWidgets;
	using com.elroria.warlands.uiWidgets.UIHelpers;
	using com.elroria.warlands.utils;
	using com.elroria.warlands.utils.extensionMethods;
	using com.elroria.warlands.utils.helpers;

	using System;
	using System.Collections;
	using System.Collections.Generic;

	using UnityEngine;
	using UnityEngine.UI;

	/// <summary>
	/// Dialog view built on ADialogScreenView, from which it takes dialogNavigatorComponent (whose
	/// Title is set here) and the coroutine calls used below.
	/// </summary>
	public class BattleReportDialogView : ADialogScreenView
	{
		#region Consts

		/// <summary>
		/// Values for titleText.Index. Battle titles use 0 to 4, while outpost titles are
		/// TitleTextOutpostOffset plus an outcome offset: Plundered gives 5, Abandoned 6 and Lost
		/// 7.
		/// </summary>
		private const int TitleAttackedTextIndex = 0;
		private const int TitleDefendedTextIndex = 1;
		private const int TitleSupportedTextIndex = 2;
		private const int TitleAttackedNpcTextIndex = 3;
		private const int TitleDefendedNpcTextIndex = 4;
		private const int TitleTextOutpostOffset = 5;
		/// <summary>
		/// Battle outcomes use battleOutcomeText indices 0 (won) and 1 (lost), so outpost outcomes
		/// start at 2: Plundered 2, Abandoned 3, Lost 4.
		/// </summary>
		private const int OutcomeTextOutpostOffset = 2;

		/// <summary>
		/// Outcome offsets for outpost messages, added to the two offsets above and used directly
		/// as the outpostInfoText index.
		/// </summary>
		private const int OutpostPlunderedTextIndex = 0;
		private const int OutpostAbandonedTextIndex = 1;
		private const int OutpostLostTextIndex = 2;

		/// <summary>
		/// outpostNameText indices picked from the resource type of the outpost.
		/// </summary>
		private const int StoneOutpostTextIndex = 0;
		private const int WoodOutpostTextIndex = 1;
		private const int IronOutpostTextIndex = 2;
		private const int SulfurOutpostTextIndex = 3;
		private const int GemOutpostTextIndex = 4;

		#endregion

		#region Serializable Fields

		[SerializeField]
		[Header("Sprites & Colors")] private Sprite battleOutcomeVictorySprite;

		[SerializeField]
		private Sprite battleOutcomeDefeatSprite;

		[SerializeField]
		private Sprite battleTypeNormalSprite;

		[SerializeField]
		private Sprite battleTypeDestructionSprite;

		[SerializeField]
		private Sprite summaryBannerWin;

		[SerializeField]
		private Sprite summaryBannerDefeat;

		[SerializeField]
		private Sprite summaryBannerOpponent;

		[SerializeField]
		private Color defaultTextColor;

		[SerializeField]
		private Color negativeTextColor;

		/// <summary>
		/// Prefabs are instantiated only when the pooled children already under a list run out.
		/// </summary>
		[SerializeField]
		[Header("Prefabs")] private BattleReportSpoilsItemComponent spoilsItemPrefab;
		[SerializeField]
		private BattleReportDetailHeroItemComponent heroItemPrefab;
		[SerializeField]
		private BattleReportDetailCastleItemComponent castleItemPrefab;
		[SerializeField]
		private BattleReportDetailSoldierItemComponent soldierItemPrefab;
		[SerializeField]
		private Transform toolsHeaderPrefab;
		[SerializeField]
		private BattleReportDetailToolItemComponent toolItemPrefab;
		[SerializeField]
		private UILocalizeText battleReportTitleProvider;
		[SerializeField]
		private BattleReportTerrainItemComponent terrainItemComponentPrefab;

		/// <summary>
		/// SetUp does nothing at all while this is null; UpdateHeight repositions it after the
		/// detail lists have grown.
		/// </summary>
		[SerializeField]
		[Header("General Info")] private UIItemList itemList;
		[SerializeField]
		private Button nextButton;
		[SerializeField]
		private Button prevButton;
		[SerializeField]
		private UILocalizeText titleText;
		[SerializeField]
		private Text timeText;
		[SerializeField]
		private UILocalizeText locationText;
		[SerializeField]
		private UILocalizeText battleOutcomeText;
		[SerializeField]
		private Image battleOutcomeImage;

		/// <summary>
		/// Spoils items are spread over these columns round robin; at least one column must exist,
		/// or the modulo in CreateSpoilsItem divides by zero.
		/// </summary>
		[SerializeField]
		[Header("Spoils of War")] private VerticalLayoutGroup[] spoilsOfWarLists;
		[SerializeField]
		private Text spoilsOfWarText;

		[SerializeField]
		[Header("Report Summary")] private GameObject summaryContainer;
		[SerializeField]
		private Image battleTypeIcon;
		/// <summary>
		/// Left is always filled with the attacking team and Right with the defending team,
		/// whichever side the viewer was on.
		/// </summary>
		[SerializeField]
		public BattleReportSummaryItemComponent LeftSummary;
		[SerializeField]
		public BattleReportSummaryItemComponent RightSummary;
		[SerializeField]
		private TextIdCallOutComponent autoHealedUnitsCallout;

		/// <summary>
		/// Index 0 is the attacking side and index 1 the defending side. SetUpHeroesDetails,
		/// SetUpCastleDetails (index 1) and SetUpTerrainDetails all rely on this pairing.
		/// </summary>
		[SerializeField]
		[Header("Detailed Report")] private UIItemList[] detailedReportLists;
		[SerializeField]
		private GameObject detailedHeaderContainer;
		[SerializeField]
		private GameObject detailedListContainer;

		[SerializeField]
		[Header("Outpost Fields")] private GameObject outpostContainer;
		[SerializeField]
		private Sprite battleOutcomeAbandonSprite;
		[SerializeField]
		private UILocalizeText outpostInfoText;
		[SerializeField]
		private UILocalizeText outpostNameText;
		[SerializeField]
		private Image finalLootIcon;
		[SerializeField]
		private Text finalLootText;
		[SerializeField]
		private Image productionIcon;
		[SerializeField]
		private Text productionText;
		[SerializeField]
		private Text outpostHeldTimeText;

		#endregion

		#region Events

		public event GenericEvent DeleteMessageEvent;
		public event GenericEvent NextMessageEvent;
		public event GenericEvent PrevMessageEvent;
		public event GenericEvent<int> InfoClickedEvent;
		public event GenericEvent<IntVector2, KingdomType> GotoCoordinatesEvent;

		#endregion

		#region Fields

		/// <summary>
		/// Fixed display order for loot. Only item IDs listed here are looked up in the report's
		/// Loot, so any other loot entry is not shown.
		/// </summary>
		private readonly int[] resourceSortingOrder = { 101100000, 101100001, 101100002, 101100003, 101100004, 101100148, 101100149 };

		/// <summary>
		/// Terrain components stored at their column index (0 attack, 1 defense); a slot may hold
		/// null.
		/// </summary>
		private readonly List<BattleReportTerrainItemComponent> terrainItemComponents = new List<BattleReportTerrainItemComponent>();

		/// <summary>
		/// Used to find the viewer's own entry among the team's players when building spoils.
		/// </summary>
		private int ourPlayerID;
		private BattleReportVO battleReport;

		/// <summary>
		/// Created the first time a report has a castle, then reused and only hidden when a later
		/// report has none.
		/// </summary>
		private BattleReportDetailCastleItemComponent castleDetailsComponent;
		/// <summary>
		/// Pool of tool headers. SetUpDetails hides all of them before each report so they can be
		/// handed out again.
		/// </summary>
		private readonly List<Transform> toolsHeaders = new List<Transform>();

		/// <summary>
		/// Set by both SetUpTitle and SetOutpostMessage and read by UI_OnCoordinatesClicked. Before
		/// either has run it holds the default value.
		/// </summary>
		private IntVector2 gotoCoordinates;
		private KingdomType gotoKingdomType;
		#endregion

		#region Methods

		/// <summary>
		/// Entry point for battle reports. The outpost-only widgets are reset before the player
		/// check, so a report with an empty side still leaves the outpost view hidden, but the
		/// earlier content and battleReport stay as they were.
		/// </summary>
		public void SetUp(BattleReportVO report, int playerID, bool hospitalIsBuilt)
		{
			if (itemList == null)
			{
				return;
			}

			this.outpostContainer.SetActive(false);
			this.outpostInfoText.gameObject.SetActive(false);

			this.detailedHeaderContainer.SetActive(true);
			this.detailedListContainer.SetActive(true);

			this.ourPlayerID = playerID;
			List<BattleReportPlayerVO> attackingPlayers = report.AttackingPlayers;
			List<BattleReportPlayerVO> defendingPlayers = report.DefendingPlayers;

			// Both sides must have at least one player, because the title and summary read element
			// [0] of each list.
			if (attackingPlayers == null || defendingPlayers == null || attackingPlayers.Count == 0 || defendingPlayers.Count == 0)
			{
				// No players. No Report.
				return;
			}
			// Stored before the set-up calls because SetUpSpoilsOfWar and SetUpTerrainDetails read
			// the field rather than a parameter.
			this.battleReport = report;

			this.SetUpTitle(report, attackingPlayers, defendingPlayers);
			this.SetUpSpoilsOfWar();
			this.SetUpSummary(report, hospitalIsBuilt);
			this.SetUpDetails(report, hospitalIsBuilt);
		}

		private void SetUpTitle(BattleReportVO report, List<BattleReportPlayerVO> attackingPlayers, List<BattleReportPlayerVO> defendingPlayers)
		{
			// The index is set first so that the provider's text is already the localized title
			// when it is copied into the dialog header.
			this.battleReportTitleProvider.Index = BattleReportTitleLocalization.GetTitleLocalizationIndex(report);
			this.dialogNavigatorComponent.Title = this.battleReportTitleProvider.text;

			// Supporter is checked before attacker. A supporter's title names the main player of
			// the team the viewer fought with: attacking when IsAttacker, otherwise defending.
			if (report.IsSupporter)
			{
				this.titleText.Index = BattleReportDialogView.TitleSupportedTextIndex;
				this.titleText.Hashtable = new Hashtable
									{ { "{PLAYERNAME}", report.IsAttacker ? report.AttackingTeam.MainPlayer.Name : report.DefendingTeam.MainPlayer.Name } };
			}
			else if (report.IsAttacker)
			{
				this.titleText.Index = report.IsNpcInvolved ?
					BattleReportDialogView.TitleAttackedNpcTextIndex :
					BattleReportDialogView.TitleAttackedTextIndex;
				this.titleText.Hashtable = new Hashtable { { "{DEFENDERNAME}", defendingPlayers[0].Name } };
			}
			else
			{
				this.titleText.Index = report.IsNpcInvolved ?
					BattleReportDialogView.TitleDefendedNpcTextIndex :
					BattleReportDialogView.TitleDefendedTextIndex;
				this.titleText.Hashtable = new Hashtable { { "{ATTACKERNAME}", attackingPlayers[0].Name } };
			}

			this.timeText.text = TimeLocalization.LocalizePastDuration(report.BattleTime);

			// The location string's {0} and {1} placeholders receive the map x and y.
			this.locationText.Hashtable = new Hashtable
								{
									{ "{0}", report.WorldmapCoordinate.x },
									{ "{1}", report.WorldmapCoordinate.y }
								};
			gotoCoordinates = report.WorldmapCoordinate;
			gotoKingdomType = report.KingdomType;

			// The outcome sprite and text index follow IsWinner: 0 and the victory sprite for a
			// win, 1 and the defeat sprite otherwise.
			if (report.IsWinner)
			{
				this.battleOutcomeImage.sprite = this.battleOutcomeVictorySprite;
				this.battleOutcomeText.Index = 0;
			}
			else
			{
				this.battleOutcomeImage.sprite = this.battleOutcomeDefeatSprite;
				this.battleOutcomeText.Index = 1;
			}
			this.battleOutcomeText.Index = report.IsWinner ? 0 : 1;
		}

		/// <summary>
		/// Clears and shows every column, then adds reputation or fear, XP, then resources, passing
		/// one shared listIndex through all three. With 3 columns, honor lands in column 0, XP in
		/// 1, the first resource in 2 and the next resource back in 0.
		/// </summary>
		private void SetUpSpoilsOfWar()
		{
			int listIndex = 0;
			for (int i = 0; i < this.spoilsOfWarLists.Length; ++i)
			{
				this.spoilsOfWarLists[i].transform.DestroyAllChildren();
				this.spoilsOfWarLists[i].gameObject.SetActive(true);
			}

			// The viewer's own team, which the spoils are read from.
			BattleReportTeamVO teamReport = this.battleReport.IsAttacker ? this.battleReport.AttackingTeam : this.battleReport.DefendingTeam;

			this.SetUpSpoilsOfWarReputationOrFear(teamReport, ref listIndex);
			this.SetUpSpoilsOfWarXp(teamReport, ref listIndex);
			this.SetUpSpoilsOfWarResources(ref listIndex);

			this.spoilsOfWarText.gameObject.SetActive(true);
		}

		/// <summary>
		/// Only the first player matching ourPlayerID counts. Any non-zero Honor, negative
		/// included, wins over Fear, and Fear is shown only when positive. When both give zero, no
		/// item is added and listIndex is left unchanged.
		/// </summary>
		private void SetUpSpoilsOfWarReputationOrFear(BattleReportTeamVO teamReport, ref int listIndex)
		{
			for (int p = 0; p < teamReport.Players.Count; ++p)
			{
				BattleReportPlayerVO player = teamReport.Players[p];
				if (player.ID == this.ourPlayerID)
				{
					int amount = 0;
					Sprite sprite = null;
					int color = 0;
					if (player.Honor != 0)
					{
						amount = player.Honor;
						sprite = SpriteProvider.Instance.GetSprite(101100124);
					}
					else if (player.Fear > 0)
					{
						amount = player.Fear;
						sprite = SpriteProvider.Instance.GetSprite(101100125);
						color = 3;
					}

					if (amount == 0)
					{
						return;
					}

					BattleReportSpoilsItemComponent spoilsItem = this.CreateSpoilsItem(ref listIndex);
					spoilsItem.SetUp(sprite, color, amount, this.defaultTextColor, this.negativeTextColor);
					break;
				}
			}
		}

		/// <summary>
		/// Shows XP for the first hero of the viewer's player only. Its callout gets the hero name
		/// and XP, and the loop ends at the match even if that player has no heroes.
		/// </summary>
		private void SetUpSpoilsOfWarXp(BattleReportTeamVO teamReport, ref int listIndex)
		{
			for (int p = 0; p < teamReport.Players.Count; ++p)
			{
				BattleReportPlayerVO player = teamReport.Players[p];
				if (player.ID == this.ourPlayerID)
				{
					if (player.Heroes != null && player.Heroes.Count > 0)
					{
						BattleReportHeroVO hero = player.Heroes[0];
						BattleReportSpoilsItemComponent spoilsItem = this.CreateSpoilsItem(ref listIndex);
						spoilsItem.SetUp(SpriteProvider.Instance.GetSprite(hero.Skin), 1, hero.XP, this.defaultTextColor, this.negativeTextColor);
						TextIdCallOutComponent callout = spoilsItem.gameObject.GetComponent<TextIdCallOutComponent>();
						callout.Index = 0;
						callout.Hashtable =
							new Hashtable { { "{HERONAME}", hero.Name }, { "{AMOUNT}", hero.XP } };

                        callout.enabled = true;
					}
					break;
				}
			}
		}

		/// <summary>
		/// Loot entries are added in resourceSortingOrder order, not in dictionary order. An amount
		/// found in Loot is passed on as it is, even zero.
		/// </summary>
		private void SetUpSpoilsOfWarResources(ref int listIndex)
		{
			for (int i = 0; i < this.resourceSortingOrder.Length; ++i)
			{
				int amount;
				if (this.battleReport.Loot.TryGetValue(this.resourceSortingOrder[i], out amount))
				{
					BattleReportSpoilsItemComponent spoilsItem = this.CreateSpoilsItem(ref listIndex);
					spoilsItem.SetUpForResource(this.resourceSortingOrder[i], amount, this.defaultTextColor, this.negativeTextColor);
				}
			}
		}

		/// <summary>
		/// Parents the new item to column listIndex, then advances the caller's index with
		/// wrap-around. With 2 columns the sequence goes 0, 1, 0, 1.
		/// </summary>
		private BattleReportSpoilsItemComponent CreateSpoilsItem(ref int listIndex)
		{
			BattleReportSpoilsItemComponent spoilsItem = GameObject.Instantiate(this.spoilsItemPrefab);

			spoilsItem.transform.SetParent(this.spoilsOfWarLists[listIndex].transform, false);

			listIndex = (listIndex + 1) % this.spoilsOfWarLists.Length;

			return spoilsItem;
		}

		/// <summary>
		/// Can be called apart from SetUp. It fills the auto-heal callout with the rate as a
		/// percentage rounded to no decimals.
		/// </summary>
		public void SetRevivedAmount(float revivalRate)
		{
			this.autoHealedUnitsCallout.Hashtable = new Hashtable
									{
										{ "{AMOUNT}", Localize.Percentage(revivalRate, 0, LocalizeRoundOption.Round) }
									};
		}

		/// <summary>
		/// The viewer's side gets the win or defeat banner and the other side the opponent banner.
		/// The last argument is true for the left (attacking) summary and false for the right.
		/// </summary>
		private void SetUpSummary(BattleReportVO report, bool hospitalIsBuilt)
		{
			if (report.IsAttacker)
			{
				this.LeftSummary.SetUpValues(report.AttackingTeam, report.IsWinner ? this.summaryBannerWin : this.summaryBannerDefeat, this.defaultTextColor, this.negativeTextColor, hospitalIsBuilt, true);
				if (report.AttackingPlayers[0].ID == -1)
				{
					this.RightSummary.SetUpValues(report.DefendingTeam, this.summaryBannerOpponent, this.defaultTextColor, this.negativeTextColor, false, true);
				}
				else
				{
					this.RightSummary.SetUpValues(report.DefendingTeam, this.summaryBannerOpponent, this.defaultTextColor, this.negativeTextColor, hospitalIsBuilt, true);
				}
			}
			else
			{
				if (report.DefendingPlayers[0].ID == -1)
				{
					this.LeftSummary.SetUpValues(report.AttackingTeam, this.summaryBannerOpponent, this.defaultTextColor, this.negativeTextColor, hospitalIsBuilt, true);
				}
				else
				{
					this.LeftSummary.SetUpValues(report.AttackingTeam, this.summaryBannerOpponent, this.defaultTextColor, this.negativeTextColor, false, true);
				}
				this.RightSummary.SetUpValues(report.DefendingTeam, report.IsWinner ? this.summaryBannerWin : this.summaryBannerDefeat, this.defaultTextColor, this.negativeTextColor, hospitalIsBuilt, false);
			}

			// Every battle type other than DestructionBattle shows the normal sprite and callout
			// text 0.
			switch (report.BattleType)
			{
				default:
					this.battleTypeIcon.sprite = this.battleTypeNormalSprite;
					this.battleTypeIcon.GetComponent<TextIdCallOutComponent>().Index = 0;
					break;
				case BattleReportBattleType.DestructionBattle:
					this.battleTypeIcon.sprite = this.battleTypeDestructionSprite;
					this.battleTypeIcon.GetComponent<TextIdCallOutComponent>().Index = 1;
					break;
			}



			this.summaryContainer.SetActive(true);
		}

		/// <summary>
		/// Hides all tool headers, builds the castle, hero and terrain rows for both columns, then
		/// queues a height update.
		/// </summary>
		private void SetUpDetails(BattleReportVO report, bool hospitalIsBuilt)
		{
			for (int i = 0; i < this.toolsHeaders.Count; i++)
			{
				this.toolsHeaders[i].gameObject.SetActive(false);
			}

			// Element 0 (attackers) fills detailedReportLists[0] and element 1 (defenders) fills
			// detailedReportLists[1].
			List<BattleReportPlayerVO>[] players = { report.AttackingPlayers, report.DefendingPlayers };
			// A report counts as supported when either side has more than one player. In that case
			// unit rows are created but hidden (visible is !isSupported).
			bool isSupported = report.AttackingPlayers.Count > 1 || report.DefendingPlayers.Count > 1;
			this.SetUpCastleDetails(report, isSupported, hospitalIsBuilt);
			this.SetUpHeroesDetails(players, isSupported, report.KingdomType, hospitalIsBuilt);
			this.SetUpTerrainDetails(0, report.AttackTerrainEffectInfo);
			this.SetUpTerrainDetails(1, report.DefenseTerrainEffectInfo);
			this.UpdateDetailedReportsHeight();
		}

		/// <summary>
		/// The pool covers a whole column, so heroesComponentIndex counts heroes across all players
		/// on that side. For example, with 3 existing hero rows and 2 heroes, rows 0 and 1 are
		/// refilled and row 2 is hidden. With 5 heroes, all 3 are reused and 2 new rows are added
		/// via AddElement.
		/// </summary>
		private void SetUpHeroesDetails(List<BattleReportPlayerVO>[] playerLists, bool isSupported, KingdomType kingdomType, bool hospitalIsBuilt)
		{
			for (int i = 0; i < playerLists.Length; i++)
			{
				// Passing true includes inactive children, so rows hidden by a previous report are
				// reused.
				BattleReportDetailHeroItemComponent[] heroesComponentArray = detailedReportLists[i].GetComponentsInChildren<BattleReportDetailHeroItemComponent>(true);
				int heroesComponentIndex = 0;

				for (int j = 0; j < playerLists[i].Count; j++)
				{
					BattleReportPlayerVO player = playerLists[i][j];

					for (int h = 0; h < player.Heroes.Count; h++)
					{
						BattleReportHeroVO hero = player.Heroes[h];

						BattleReportDetailHeroItemComponent component;
						if (heroesComponentIndex < heroesComponentArray.Length)
						{
							component = heroesComponentArray[heroesComponentIndex];
							component.gameObject.SetActive(true);
						}
						else
						{
							component = GameObject.Instantiate(this.heroItemPrefab);
							this.detailedReportLists[i].AddElement(component.transform as RectTransform);
						}
						++heroesComponentIndex;

						component.SetUp(player, hero, isSupported, kingdomType);
						// Expanding or collapsing a row calls back into the height update so the
						// columns resize.
						component.ToggledExpansion = this.UpdateDetailedReportsHeight;

						this.SetupUnitItems(component.transform, hero.Soldiers, hero.Tools, !isSupported, hospitalIsBuilt);

						// The hero's own list is repositioned right away, since its soldier and
						// tool children have just changed.
						component.GetComponent<UIItemList>().RepositionNow(false);
					}
				}
				while (heroesComponentIndex < heroesComponentArray.Length)
				{
					heroesComponentArray[heroesComponentIndex++].gameObject.SetActive(false);
				}
			}
		}

		/// <summary>
		/// Only the defending team can have a castle. Its row goes to the defending column and is
		/// moved to the first sibling so it sits above the hero rows.
		/// </summary>
		private void SetUpCastleDetails(BattleReportVO report, bool isSupported, bool hospitalIsBuilt)
		{
			BattleReportCastleVO castleVO = report.DefendingTeam.Castle;
			if (castleVO != null)
			{
				BattleReportDetailCastleItemComponent castleComponent;
				if (this.castleDetailsComponent == null)
				{
					castleComponent = this.castleDetailsComponent = GameObject.Instantiate(this.castleItemPrefab);
					this.detailedReportLists[1].AddElement(castleComponent.GetComponent<RectTransform>());
				}
				else
				{
					castleComponent = castleDetailsComponent;
					castleComponent.gameObject.SetActive(true);
				}

				castleComponent.SetUp(report.DefendingTeam.MainPlayer, castleVO, isSupported);
				castleComponent.ToggledExpansion = this.UpdateDetailedReportsHeight;
				this.SetupUnitItems(castleComponent.transform, castleVO.Soldiers, castleVO.Tools, !isSupported, hospitalIsBuilt);
				castleComponent.transform.SetAsFirstSibling();
			}
			else
			{
				if (this.castleDetailsComponent != null)
				{
					this.castleDetailsComponent.gameObject.SetActive(false);
				}
			}
		}

		/// <summary>
		/// Queues a late-update reposition for each active detail list, then starts UpdateHeight
		/// through CoroutineHelper so the sizes are measured after layout.
		/// </summary>
		private void UpdateDetailedReportsHeight()
		{
			for (int i = 0; i < this.detailedReportLists.Length; i++)
			{
				if (this.detailedReportLists[i].gameObject.activeSelf)
				{
					this.detailedReportLists[i].RepositionOnLateUpdate(true);
				}
			}

			CoroutineHelper.StartCoroutine(this.UpdateHeight());
		}

		/// <summary>
		/// Soldiers and then tools are pooled under the same parent row.
		/// </summary>
		private void SetupUnitItems(Transform parentTransform, List<BattleReportUnitVO> soldiers, List<BattleReportUnitVO> tools, bool visible, bool hospitalIsBuilt)
		{
			this.SetupUnitsItems(parentTransform, soldiers, visible, hospitalIsBuilt);
			SetUpToolsItems(parentTransform, tools, visible);
		}

		/// <summary>
		/// Same pooling as the hero rows, searched under parentTransform including inactive
		/// children. Each used row takes the visible flag, and rows past the soldier count are
		/// hidden.
		/// </summary>
		private void SetupUnitsItems(Transform parentTransform, List<BattleReportUnitVO> soldiers, bool visible, bool hospitalIsBuilt)
		{
			int soldiersIndex = 0;
			BattleReportDetailSoldierItemComponent[] soldierItemArray =
				parentTransform.GetComponentsInChildren<BattleReportDetailSoldierItemComponent>(true);
			for (; soldiersIndex < soldiers.Count; soldiersIndex++)
			{
				BattleReportUnitVO soldier = soldiers[soldiersIndex];

				BattleReportDetailSoldierItemComponent component;
				if (soldiersIndex < soldierItemArray.Length)
				{
					component = soldierItemArray[soldiersIndex];
					component.gameObject.SetActive(true);
				}
				else
				{
					component = GameObject.Instantiate(this.soldierItemPrefab);
					component.transform.SetParent(parentTransform, false);
				}

				component.SetUp(soldier, this.defaultTextColor ,this.negativeTextColor, hospitalIsBuilt);

				component.gameObject.SetActive(visible);
			}

			while (soldiersIndex < soldierItemArray.Length)
			{
				soldierItemArray[soldiersIndex++].gameObject.SetActive(false);
			}
		}

		/// <summary>
		/// Hands out the first inactive header from the pool after activating it, keeping its
		/// current parent. Only a newly created header takes the visible flag and parentTransform.
		/// </summary>
		private Transform GetToolsHeader(Transform parentTransform, bool visible)
		{
			for(int i = 0; i < this.toolsHeaders.Count; i++)
			{
				if (!this.toolsHeaders[i].gameObject.activeSelf)
				{
					this.toolsHeaders[i].gameObject.SetActive(true);
					return this.toolsHeaders[i];
				}
			}

			Transform toolsheader = GameObject.Instantiate(this.toolsHeaderPrefab);
			toolsheader.gameObject.SetActive(visible);
			toolsheader.transform.SetParent(parentTransform, false);
			this.toolsHeaders.Add(toolsheader);
			return toolsheader;
		}
		/// <summary>
		/// Same pooling as the soldier rows. When there are no tools, every existing tool row under
		/// the parent is hidden.
		/// </summary>
		private void SetUpToolsItems(Transform parentTransform, List<BattleReportUnitVO> tools, bool visible)
		{
			int toolsIndex = 0;
			BattleReportDetailToolItemComponent[] toolItemArray =
				parentTransform.GetComponentsInChildren<BattleReportDetailToolItemComponent>(true);
			if (tools.Count > 0)
			{
				for (; toolsIndex < tools.Count; toolsIndex++)
				{
					BattleReportUnitVO tool = tools[toolsIndex];

					BattleReportDetailToolItemComponent component;
					if (toolsIndex < toolItemArray.Length)
					{
						component = toolItemArray[toolsIndex];
						component.gameObject.SetActive(true);
					}
					else
					{
						component = GameObject.Instantiate(this.toolItemPrefab);
						component.transform.SetParent(parentTransform, false);
					}

					component.SetUp(tool);

					component.gameObject.SetActive(visible);
				}

				while (toolsIndex < toolItemArray.Length)
				{
					toolItemArray[toolsIndex++].gameObject.SetActive(false);
				}
			}
			else
			{
				while (toolsIndex < toolItemArray.Length)
				{
					toolItemArray[toolsIndex++].gameObject.SetActive(false);
				}

			}
		}

		protected override void OnDisable()
		{
			// Stops coroutines started on this component when the dialog is disabled.
			base.StopAllCoroutines();
		}

		/// <summary>
		/// Waits for the end of the frame so the queued repositions have laid out the lists. It
		/// then grows each list's parent to the list's size, stopping at the first null list, and
		/// finally queues a reposition of the outer itemList.
		/// </summary>
		public IEnumerator UpdateHeight()
		{
			yield return new WaitForEndOfFrame();

			for (int i = 0; i < this.detailedReportLists.Length; i++)
			{
				if (this.detailedReportLists[i] == null)
				{
					break;
				}

				RectTransform parentRectTransform = this.detailedReportLists[i].transform.parent.GetComponent<RectTransform>();
				RectTransform rectTransform = this.detailedReportLists[i].transform.GetComponent<RectTransform>();

				// The parent only ever grows. For example, a parent 300 high holding a list 450
				// high takes the list's whole sizeDelta (x as well as y), while a taller parent is
				// left alone.
				if (parentRectTransform.sizeDelta.y < rectTransform.sizeDelta.y)
				{
					parentRectTransform.sizeDelta = rectTransform.sizeDelta;
					base.StopCoroutine(this.UpdateHeight());
				}
			}
			if (this.itemList != null)
			{
				this.itemList.RepositionOnLateUpdate(true);
			}
		}

		/// <summary>
		/// Column 0 takes the attack terrain effect and column 1 the defense one. A null effect
		/// hides that column's existing component. Otherwise the slot is reused or filled, and the
		/// component is placed last so it follows the hero rows.
		/// </summary>
		private void SetUpTerrainDetails(int listIndex, BattleReportTerrainEffectVO terrainEffect)
		{
			if (terrainEffect == null)
			{
				if (listIndex < this.terrainItemComponents.Count && this.terrainItemComponents[listIndex] != null)
				{
					this.terrainItemComponents[listIndex].gameObject.SetActive(false);
				}
				return;
			}

			BattleReportTerrainItemComponent component;
			// Each component is stored at its column index. Columns that have no component yet
			// hold null until one is created for them.
			while (listIndex >= this.terrainItemComponents.Count)
			{
				this.terrainItemComponents.Add(null);
			}
			if (this.terrainItemComponents[listIndex] != null)
			{
				component = this.terrainItemComponents[listIndex];
				component.gameObject.SetActive(true);

			}
			else
			{
				component = GameObject.Instantiate(this.terrainItemComponentPrefab);
				this.terrainItemComponents[listIndex] = component;
				component.transform.SetParent(this.detailedReportLists[listIndex].transform, false);
			}
			component.SetUp(this.battleReport, terrainEffect);
			component.transform.SetAsLastSibling();
		}

		/// <summary>
		/// Entry point for outpost messages. It hides the spoils, fills the time, loot and
		/// production figures and the held duration, picks the outcome, then shows the outpost
		/// container while hiding the summary and detail containers. battleReport is not touched.
		/// </summary>
		public void SetOutpostMessage(OutpostMessageVO outpostMessageVO)
		{
			for (int i = 0; i < spoilsOfWarLists.Length; ++i)
			{
				spoilsOfWarLists[i].gameObject.SetActive(false);
			}

			this.spoilsOfWarText.gameObject.SetActive(false);

			this.timeText.text = TimeLocalization.LocalizePastDuration(outpostMessageVO.TimeSinceSent);

			Sprite sprite = SpriteProvider.Instance.GetSprite(outpostMessageVO.ResourceXMLID);
			this.finalLootIcon.sprite = sprite;
			this.productionIcon.sprite = sprite;

			this.finalLootText.text = Localize.Number(outpostMessageVO.FinalLoot, 0, LocalizeRoundOption.Round);
			this.productionText.text = Localize.Number(outpostMessageVO.Production, 0, LocalizeRoundOption.Round);

			this.outpostHeldTimeText.text = Localize.Duration(outpostMessageVO.Time, LocalizeDurationOptions.Short);

			// A message type outside the three cases keeps offset 0 and leaves the outcome sprite
			// as it was. For example, Lost gives offset 2, so the title is 7, the outcome text 4
			// and the info text 2.
			int outcomeOffset = 0;
			switch (outpostMessageVO.MessageType)
			{
				case OutpostMessageType.Plundered:
					outcomeOffset = OutpostPlunderedTextIndex;
					this.battleOutcomeImage.sprite = this.battleOutcomeVictorySprite;
					break;
				case OutpostMessageType.Abandoned:
					outcomeOffset = OutpostAbandonedTextIndex;
					this.battleOutcomeImage.sprite = this.battleOutcomeAbandonSprite;
					break;
				case OutpostMessageType.Lost:
					outcomeOffset = OutpostLostTextIndex;
					this.battleOutcomeImage.sprite = this.battleOutcomeDefeatSprite;
					break;
			}

			this.titleText.Index = BattleReportDialogView.TitleTextOutpostOffset + outcomeOffset;
			this.battleOutcomeText.Index = BattleReportDialogView.OutcomeTextOutpostOffset + outcomeOffset;
			this.outpostInfoText.Index = outcomeOffset;
			this.outpostInfoText.gameObject.SetActive(true);

			// Read after the index change, so the header shows the outpost outcome text.
			this.dialogNavigatorComponent.Title = this.battleOutcomeText.text;



			this.locationText.Hashtable = new Hashtable
								{
									{ "{0}", outpostMessageVO.GamePosition.x },
									{ "{1}", outpostMessageVO.GamePosition.y }
								};
			gotoCoordinates = outpostMessageVO.GamePosition;
			// The map ID is cast straight to KingdomType for the goto event.
			gotoKingdomType = (KingdomType)outpostMessageVO.PositionMapID;

			// The tier is shown as a Roman numeral through the {GRADE} placeholder of the outpost
			// name.
			string roman = RomanNumeralConverter.ToRomanNumeral(outpostMessageVO.Tier);
			Hashtable hashtable = new Hashtable()
								{
									{ "{GRADE}", roman }
								};

			//set title and outcome description text for outpost types
			switch (ResourcesVO.GetResourceTypeFromItemID(outpostMessageVO.ResourceXMLID))
			{
				case ResourceType.Stone:
					this.outpostNameText.Index = BattleReportDialogView.StoneOutpostTextIndex;
					break;
				case ResourceType.Wood:
					this.outpostNameText.Index = BattleReportDialogView.WoodOutpostTextIndex;
					break;
				case ResourceType.Iron:
					this.outpostNameText.Index = BattleReportDialogView.IronOutpostTextIndex;
					break;
				case ResourceType.Sulfur:
					this.outpostNameText.Index = BattleReportDialogView.SulfurOutpostTextIndex;
					break;
				case ResourceType.Premium:
					this.outpostNameText.Index = BattleReportDialogView.GemOutpostTextIndex;
					break;
			}

			// The grade table is applied whichever index was chosen. A resource type outside the
			// five cases keeps the name index from before.
			this.outpostNameText.Hashtable = hashtable;
			this.outpostContainer.SetActive(true);
			this.summaryContainer.SetActive(false);
			this.detailedHeaderContainer.SetActive(false);
			this.detailedListContainer.SetActive(false);

			// The outer list is repositioned because whole sections were just shown or hidden.
			this.itemList.RepositionOnLateUpdate(false);
		}

		#region ADialogScreenView Methods
		/// <summary>
		/// Only toggles interactivity, so the buttons stay visible at the ends of the message list.
		/// </summary>
		public void UpdateNextButton(bool active)
		{
			this.nextButton.interactable = active;
		}

		public void UpdatePrevButton(bool active)
		{
			this.prevButton.interactable = active;
		}


		/// <summary>
		/// UI hooks. Each one only raises its event and leaves the navigation or deletion to the
		/// listener.
		/// </summary>
		public void UI_OnNextMessageClicked()
		{
			this.NextMessageEvent.Fire();
		}

		public void UI_OnPrevMessageClicked()
		{
			this.PrevMessageEvent.Fire();
		}

		public void UI_OnDeleteMessage()
		{
			this.DeleteMessageEvent.Fire();
		}
		/// <summary>
		/// Sends the position stored by the last SetUp or SetOutpostMessage call, along with its
		/// kingdom type.
		/// </summary>
		public void UI_OnCoordinatesClicked()
		{
			GotoCoordinatesEvent.Fire(gotoCoordinates, gotoKingdomType);
		}
		#endregion

		#endregion
	}
}
