/*
 * Builds and maintains the attack warning list. The list has an own-battles section, then shield
 * of peace rows and a buy button, then an alliance-battles section; each battle section has a
 * subheader and a no-battles text. Every element is placed by an explicit sibling index computed
 * from the number of own entries plus fixed slot offsets. Warning rows are tracked by battle id
 * and shield rows by kingdom. A navigator switches between all, attacks and defenses, and
 * ShowCategory applies that filter, toggles the no-battles texts from the counts of shown rows,
 * and repositions the list. Update ticks warning rows and running shield rows once per second of
 * unscaled time and hides shield rows that reach zero.
 */
using System.Collections.Generic;
using System.Linq;
using com.elroria.warlands.gameplay.attackWarning.component;
using com.elroria.warlands.gameplay.attackWarning.enums;
using com.elroria.warlands.gameplay.attackWarning.vo;
using com.elroria.warlands.gameplay.battles;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.kingdoms.components;
using com.elroria.warlands.gameplay.kingdoms.config;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets;
using Elroria.Core.Localization;
using UnityEngine;

namespace com.elroria.warlands.gameplay.attackWarning.view
{
  public class AttackWarningDialogView : ADialogScreenView
  {
    [Header("Item Navigator")]
    [SerializeField]
    private ItemNavigatorComponent itemNavigator;
    [warlands.utils.attributes.LocalizedString]
    [SerializeField]
    private string[] navigatorTitles;
    [Header("Warning List")]
    [SerializeField]
    private UIItemList warningList;
    [SerializeField]
    [Header("Templates")]
    private AttackWarningListItemComponent listItemComponentTemplate;
    [SerializeField]
    private AttackWarningListItemComponent listItemShieldOfPeaceComponentTemplate;
    [SerializeField]
    private AttackWarningSubheaderComponent subHeader;
    [SerializeField]
    private GameObject noBattlesText;
    [SerializeField]
    private GameObject buyShieldOfPeaceButton;
    [Header("Kingdoms")]
    [SerializeField]
    private KingdomsConfiguration kingdomConfiguration;
    /// <summary>
    /// Warning rows keyed by battle id. GetOrCreateWarningEntry adds to it, RemoveWarningEntry
    /// removes from it, and BuildWarningEntryList clears it.
    /// </summary>
    private Dictionary<int, AttackWarningListItemComponent> warningEntriesComponents;
    /// <summary>
    /// Own player entries of the last built list. Their Count sets the sibling indices of
    /// everything placed after the own section.
    /// </summary>
    private List<WarningEntryVO> warningEntriesForOwnPlayer;
    /// <summary>
    /// Sibling slot of the own no-battles text, right after the own subheader at slot 0. The index
    /// helpers count their offsets from this value.
    /// </summary>
    private int siblingIndexNoBattlesMessageOwnPlayer = 1;
    /// <summary>
    /// Shield rows keyed by kingdom, so each kingdom has one row that later updates reuse.
    /// </summary>
    private Dictionary<KingdomType, AttackWarningListItemComponent> attackProtections;
    private GameObject noBattlesTextOwnPlayer;
    private GameObject noBattlesTextOwnAlliance;
    private GameObject buyShieldButton;
    /// <summary>
    /// Number of slots reserved for shield rows when placing the buy button and the alliance
    /// entries. This count does not depend on how many protections actually exist.
    /// </summary>
    private int shieldOfPeaceCount = 3;
    /// <summary>
    /// Unscaled seconds collected since the last one-second tick in Update.
    /// </summary>
    private float passedTime;
    /// <summary>
    /// Never assigned, so it stays 0 and a freshly built list opens on the All category.
    /// </summary>
    private readonly int defaultCategory;
    private int siblingIndexSubheaderOwnPlayer;

    public event GenericEvent<int> WarningEntryClickedEvent;

    public event GenericEvent<AttackProtectionVO> ShieldOfPeaceEntryClickedEvent;

    public event GenericEvent BuyShieldOfPeaceClickedEvent;

    protected override void DialogAwake()
    {
      this.passedTime = 0.0f;
      this.warningEntriesComponents = new Dictionary<int, AttackWarningListItemComponent>();
      this.attackProtections = new Dictionary<KingdomType, AttackWarningListItemComponent>();
      this.itemNavigator.ChangeCategoryEvent += new GenericEvent<int>(this.OnCategoryChanged);
      // Category ids 0, 1 and 2 are the ones ShowCategory handles, and each one indexes
      // navigatorTitles. That array therefore needs at least three titles in this order.
      int allCategory = 0;
      int attacksCategory = 1;
      int defensesCategory = 2;
      List<FilterCategory> filterCategoryList = new List<FilterCategory>();
      filterCategoryList.Add(new FilterCategory(allCategory, this.navigatorTitles[allCategory]));
      filterCategoryList.Add(new FilterCategory(attacksCategory, this.navigatorTitles[attacksCategory]));
      filterCategoryList.Add(new FilterCategory(defensesCategory, this.navigatorTitles[defensesCategory]));
      this.itemNavigator.Initialize(filterCategoryList);
    }

    protected void Update()
    {
      bool protectionEnded = false;
      // Uses unscaled time so the countdown keeps running when the time scale changes.
      this.passedTime += Time.unscaledDeltaTime;
      // At most one tick happens per frame. After a 2.5 second frame, the first tick leaves 1.5,
      // and the next frame ticks again.
      if ((double) this.passedTime > 1.0)
      {
        using (Dictionary<int, AttackWarningListItemComponent>.Enumerator enumerator = this.warningEntriesComponents.GetEnumerator())
        {
          while (enumerator.MoveNext())
            enumerator.Current.Value.DecrementRemainingBattleTime();
        }
        // Iterates a copy of the shield rows and ticks only those with time left. A row that
        // reaches zero is hidden and marks the list for repositioning.
        using (List<AttackWarningListItemComponent>.Enumerator enumerator = this.attackProtections.Values.ToList<AttackWarningListItemComponent>().GetEnumerator())
        {
          while (enumerator.MoveNext())
          {
            AttackWarningListItemComponent current = enumerator.Current;
            if (current.RemainingTime > 0)
            {
              current.DecrementRemainingBattleTime();
              if (current.RemainingTime <= 0)
              {
                current.gameObject.SetActive(false);
                protectionEnded = true;
              }
            }
          }
        }
        // Subtracts one second instead of resetting, so the remainder is kept; for example, 1.3
        // becomes 0.3.
        --this.passedTime;
      }
      if (!protectionEnded)
        return;
      // Repositions only when a shield row was hidden this frame, closing the gap it left.
      this.warningList.RepositionNow();
    }

    /// <summary>
    /// The order of steps matters. The alliance subheader, the alliance no-battles text and the
    /// alliance rows compute their indices from warningEntriesForOwnPlayer.Count, so it must be set
    /// first. ShowCategory runs last, once both no-battles texts exist.
    /// </summary>
    public void BuildWarningEntryList(WarningEntryListVO warningEntryList, List<AttackProtectionVO> attackProtections, bool shieldOfPeaceBuyable)
    {
      this.warningList.RemoveAllElements();
      // The rows and the buy button just destroyed are no longer kept (a dialog shown again from the history builds its list anew).
      this.warningEntriesComponents.Clear();
      this.attackProtections.Clear();
      this.buyShieldButton = null;
      this.warningEntriesForOwnPlayer = warningEntryList.WarningEntriesForOwnPlayer;
      this.CreateSubheader(BattleType.OwnBattle);
      this.noBattlesTextOwnPlayer = this.AddNoBattlesText(BattleType.OwnBattle);
      this.CreateWarningEntries(warningEntryList.WarningEntriesForOwnPlayer);
      // Shield rows follow the own entries. checkCategory is false because the filter is applied
      // once at the end.
      this.CreateOrUpdateShieldOfPeaceEntries(attackProtections, false);
      if (shieldOfPeaceBuyable)
        this.CreateBuyShieldOfPeaceButton();
      this.CreateSubheader(BattleType.AllianceBattle);
      this.CreateWarningEntries(warningEntryList.WarningEntriesForOwnAlliance);
      this.noBattlesTextOwnAlliance = this.AddNoBattlesText(BattleType.AllianceBattle);
      // Opens on the All category, which shows every row, the active shield rows and the buy
      // button.
      this.ShowCategory(this.defaultCategory);
    }

    public void CreateOrUpdateShieldOfPeaceEntries(List<AttackProtectionVO> protections, bool checkCategory)
    {
      // The kingdom icon appears only when protections exist for more than one kingdom.
      bool showKingdomIcon = protections.Count > 1;
      int index = 0;
      foreach (AttackProtectionVO protection in protections)
      {
        AttackWarningListItemComponent protectionEntry;
        // A kingdom seen before reuses its row. Otherwise a new row is created and stored under
        // that kingdom.
        if (!this.attackProtections.TryGetValue(protection.KingdomType, out protectionEntry))
        {
          protectionEntry = this.GetProtectionEntry();
          this.attackProtections[protection.KingdomType] = protectionEntry;
        }
        // An expired protection, with zero or negative seconds left, keeps its row but hides it.
        if ((double) protection.RemainingSeconds > 0.0)
        {
          // The kingdom configuration is indexed by the numeric value of KingdomType, so its
          // Kingdoms array must follow that order.
          KingdomConfigurationVO kingdom = this.kingdomConfiguration.Kingdoms[(int) protection.KingdomType];
          protectionEntry.InitializeProtectionEntry(protection, showKingdomIcon, Localize.Text(kingdom.KingdomTitleTextId));
          protectionEntry.gameObject.SetActive(true);
        }
        else
          protectionEntry.gameObject.SetActive(false);
        // Removing the handler before adding it keeps exactly one handler on a reused row, however
        // often this method runs.
        protectionEntry.ClickShieldOfPeaceEntryEvent -= new GenericEvent<AttackProtectionVO>(this.OnClickShieldOfPeaceEntry);
        protectionEntry.ClickShieldOfPeaceEntryEvent += new GenericEvent<AttackProtectionVO>(this.OnClickShieldOfPeaceEntry);
        // Rows are placed in the order of the protections list. For example, with two own entries,
        // the first shield row goes to slot 4.
        protectionEntry.transform.SetSiblingIndex(this.GetSiblingIndexForShieldOfPeace(index));
        ++index;
      }
      if (!checkCategory)
        return;
      // Reapplies the current filter so new or updated shield rows stay hidden outside the All
      // category.
      this.ShowCategory(this.itemNavigator.CurrentCategoryId);
    }

    public void CreateBuyShieldOfPeaceButton()
    {
      // Creates the button only once per built list; later calls do nothing.
      if (!(this.buyShieldButton == (Object) null))
        return;
      this.buyShieldButton = Object.Instantiate<GameObject>(this.buyShieldOfPeaceButton);
      this.warningList.AddElement(this.buyShieldButton.transform.rectTransform());
      this.buyShieldButton.transform.SetSiblingIndex(this.GetSiblingIndexForShieldOfPeace(this.shieldOfPeaceCount));
      this.buyShieldButton.SetActive(true);
    }

    public AttackWarningListItemComponent GetOrCreateWarningEntry(WarningEntryVO warningEntryVO)
    {
      int battleId = warningEntryVO.BattleId;
      AttackWarningListItemComponent warningListItemComponent;
      // Each battle id gets only one row. For a known id, the existing row is returned as is, and
      // its sibling index is not recomputed.
      if (!this.warningEntriesComponents.TryGetValue(battleId, out warningListItemComponent))
      {
        int indexInList = warningEntryVO.IndexInSortedList;
        int siblingIndex = this.GetSiblingIndex(warningEntryVO, indexInList);
        // The computed index is also stored on the entry object.
        warningEntryVO.SiblingIndex = siblingIndex;
        warningListItemComponent = Object.Instantiate<AttackWarningListItemComponent>(this.listItemComponentTemplate);
        warningListItemComponent.transform.name = battleId.ToString();
        warningListItemComponent.ClickWarningEntryEvent += new GenericEvent<int>(this.OnClickWarningEntry);
        this.warningList.AddElement(warningListItemComponent.transform.rectTransform());
        warningListItemComponent.transform.SetSiblingIndex(siblingIndex);
        this.warningEntriesComponents.Add(battleId, warningListItemComponent);
      }
      return warningListItemComponent;
    }

    public AttackWarningListItemComponent GetProtectionEntry()
    {
      // Adds a shield row to the list without placing it. CreateOrUpdateShieldOfPeaceEntries
      // stores the row, fills it and sets its sibling index.
      AttackWarningListItemComponent warningListItemComponent = Object.Instantiate<AttackWarningListItemComponent>(this.listItemShieldOfPeaceComponentTemplate);
      warningListItemComponent.transform.name = "attackProtection";
      this.warningList.AddElement(warningListItemComponent.transform.rectTransform());
      return warningListItemComponent;
    }

    public void UpdateWarningEntry(WarningEntryVO warningEntryVO, bool checkCategory = true)
    {
      // Creates the row if needed, fills it from the entry and activates it. Passing checkCategory
      // as false lets the caller apply the filter once, later.
      AttackWarningListItemComponent orCreateWarningEntry = this.GetOrCreateWarningEntry(warningEntryVO);
      orCreateWarningEntry.InitializeData(warningEntryVO);
      orCreateWarningEntry.gameObject.SetActive(true);
      if (!checkCategory)
        return;
      this.ShowCategory(this.itemNavigator.CurrentCategoryId);
    }

    public void RemoveWarningEntry(int battleId)
    {
      AttackWarningListItemComponent warningListItemComponent;
      if (this.warningEntriesComponents.TryGetValue(battleId, out warningListItemComponent))
      {
        Object.Destroy((Object) warningListItemComponent.gameObject);
        this.warningEntriesComponents.Remove(battleId);
      }
      // Reapplies the filter even when no row was found, which refreshes the no-battles texts and
      // the layout.
      this.ShowCategory(this.itemNavigator.CurrentCategoryId);
    }

    private void CreateSubheader(BattleType battleType)
    {
      AttackWarningSubheaderComponent clone = Object.Instantiate<AttackWarningSubheaderComponent>(this.subHeader);
      clone.gameObject.SetActive(true);
      // The own subheader takes slot 0. The alliance subheader goes right after the own entries,
      // for example slot 1 + 2 = 3 with two own entries.
      int siblingIndex = this.siblingIndexSubheaderOwnPlayer;
      switch (battleType)
      {
        case BattleType.OwnBattle:
          clone.TextIndex = 0;
          break;
        case BattleType.AllianceBattle:
          clone.TextIndex = 1;
          siblingIndex = this.siblingIndexNoBattlesMessageOwnPlayer + this.warningEntriesForOwnPlayer.Count;
          break;
      }
      clone.transform.SetSiblingIndex(siblingIndex);
      this.warningList.AddElement(clone.transform.rectTransform());
    }

    private GameObject AddNoBattlesText(BattleType battleType)
    {
      GameObject gameObject = Object.Instantiate<GameObject>(this.noBattlesText.gameObject);
      int siblingIndex = this.siblingIndexNoBattlesMessageOwnPlayer;
      // The alliance text goes to slot 3 plus the own count, for example slot 5 with two own
      // entries.
      if (battleType == BattleType.AllianceBattle)
        siblingIndex = 3 + this.warningEntriesForOwnPlayer.Count;
      gameObject.transform.SetSiblingIndex(siblingIndex);
      this.warningList.AddElement(gameObject.transform.rectTransform());
      return gameObject;
    }

    private void CreateWarningEntries(List<WarningEntryVO> warningEntryVos)
    {
      for (int index = 0; index < warningEntryVos.Count; ++index)
      {
        WarningEntryVO warningEntryVO = warningEntryVos[index];
        this.GetOrCreateWarningEntry(warningEntryVO);
        // UpdateWarningEntry finds the row just created and fills it, leaving the filtering to the
        // caller.
        this.UpdateWarningEntry(warningEntryVO, false);
      }
    }

    private void OnCategoryChanged(int categoryId)
    {
      this.ShowCategory(categoryId);
    }

    private void OnClickWarningEntry(int battleId)
    {
      GenericEventExtensions.Fire<int>(this.WarningEntryClickedEvent, battleId);
    }

    private void OnClickShieldOfPeaceEntry(AttackProtectionVO attackProtectionVO)
    {
      GenericEventExtensions.Fire<AttackProtectionVO>(this.ShieldOfPeaceEntryClickedEvent, attackProtectionVO);
    }

    public void UI_OnBuyShieldOfPeaceClicked()
    {
      GenericEventExtensions.Fire(this.BuyShieldOfPeaceClickedEvent);
    }

    private void ShowCategory(int categoryId)
    {
      int allianceWarningsCount = 0;
      int playerWarningsCount = 0;
      // Any other id leaves the warning rows as they are with both counts at zero, so both
      // no-battles texts are shown.
      if (categoryId == 0)
        this.ShowAll(out allianceWarningsCount, out playerWarningsCount);
      else if (categoryId == 1)
        this.ShowAttacks(out allianceWarningsCount, out playerWarningsCount);
      else if (categoryId == 2)
        this.ShowDefenses(out allianceWarningsCount, out playerWarningsCount);
      using (Dictionary<KingdomType, AttackWarningListItemComponent>.ValueCollection.Enumerator enumerator = this.attackProtections.Values.GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          AttackWarningListItemComponent current = enumerator.Current;
          // Shield rows are visible only in the All category and only while their time is above
          // zero.
          current.gameObject.SetActive(categoryId == 0 && current.RemainingTime > 0);
        }
      }
      if ((Object) this.buyShieldButton != (Object) null)
        this.buyShieldButton.SetActive(categoryId == 0);
      // Each section's no-battles text is shown when none of that section's rows passed the
      // filter.
      this.noBattlesTextOwnPlayer.SetActive(playerWarningsCount == 0);
      this.noBattlesTextOwnAlliance.SetActive(allianceWarningsCount == 0);
      this.warningList.RepositionNow();
    }

    private void ShowAttacks(out int allianceWarningsCount, out int playerWarningsCount)
    {
      allianceWarningsCount = 0;
      playerWarningsCount = 0;
      foreach (KeyValuePair<int, AttackWarningListItemComponent> warningEntriesComponent in this.warningEntriesComponents)
      {
        AttackWarningListItemComponent warningListItemComponent = warningEntriesComponent.Value;
        // Rows in the Attacking state are shown and counted by battle type, and all other rows are
        // hidden. A shown row of any other battle type is not counted.
        if (warningListItemComponent.WarningEntryVO.WarningActivity == WarningActivity.Attacking)
        {
          warningListItemComponent.Show();
          if (warningListItemComponent.WarningEntryVO.BattleType == BattleType.AllianceBattle)
            ++allianceWarningsCount;
          if (warningListItemComponent.WarningEntryVO.BattleType == BattleType.OwnBattle)
            ++playerWarningsCount;
        }
        else
          warningListItemComponent.Hide();
      }
    }

    private void ShowDefenses(out int allianceWarningsCount, out int playerWarningsCount)
    {
      allianceWarningsCount = 0;
      playerWarningsCount = 0;
      foreach (KeyValuePair<int, AttackWarningListItemComponent> warningEntriesComponent in this.warningEntriesComponents)
      {
        AttackWarningListItemComponent warningListItemComponent = warningEntriesComponent.Value;
        // Same as ShowAttacks, but keeps only rows in the Defending state.
        if (warningListItemComponent.WarningEntryVO.WarningActivity == WarningActivity.Defending)
        {
          warningListItemComponent.Show();
          if (warningListItemComponent.WarningEntryVO.BattleType == BattleType.AllianceBattle)
            ++allianceWarningsCount;
          if (warningListItemComponent.WarningEntryVO.BattleType == BattleType.OwnBattle)
            ++playerWarningsCount;
        }
        else
          warningListItemComponent.Hide();
      }
    }

    private void ShowAll(out int allianceWarningsCount, out int playerWarningsCount)
    {
      allianceWarningsCount = 0;
      playerWarningsCount = 0;
      foreach (KeyValuePair<int, AttackWarningListItemComponent> warningEntriesComponent in this.warningEntriesComponents)
      {
        AttackWarningListItemComponent warningListItemComponent = warningEntriesComponent.Value;
        // Every row is shown, so the counts are simply the number of rows per battle type.
        if (warningListItemComponent.WarningEntryVO.BattleType == BattleType.AllianceBattle)
          ++allianceWarningsCount;
        if (warningListItemComponent.WarningEntryVO.BattleType == BattleType.OwnBattle)
          ++playerWarningsCount;
        warningListItemComponent.Show();
      }
    }

    private int GetSiblingIndex(WarningEntryVO warningEntryVO, int indexInList)
    {
      // Own entries start at slot 2, right after the own no-battles text, so own index 1 lands at
      // slot 3.
      int num1 = this.siblingIndexNoBattlesMessageOwnPlayer + 1;
      int num2 = num1;
      if (warningEntryVO.BattleType == BattleType.OwnBattle)
        num2 = num1 + indexInList;
      else if (warningEntryVO.BattleType == BattleType.AllianceBattle)
        num2 = num1 + this.warningEntriesForOwnPlayer.Count - 1 + this.shieldOfPeaceCount + 1 + 2 + indexInList;
      return num2;
    }

    /// <summary>
    /// Shield rows start right after the own entries, so they are placed relative to the list as
    /// it stands when SetSiblingIndex is called.
    /// </summary>
    private int GetSiblingIndexForShieldOfPeace(int indexInList)
    {
      // For example, two own entries and shield index 0 give 1 + 1 + 2 + 0 = 4, the slot right
      // after the last own entry at slot 3.
      return this.siblingIndexNoBattlesMessageOwnPlayer + 1 + this.warningEntriesForOwnPlayer.Count + indexInList;
    }
  }
}
