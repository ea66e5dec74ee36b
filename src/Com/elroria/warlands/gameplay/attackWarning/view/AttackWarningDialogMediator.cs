/*
 * Connects the attack warning dialog to game state. When the dialog opens, it gathers the player's
 * shield of peace timers and the warning entries, drops alliance entries whose kingdom is locked,
 * has the view build the list, then sends a battle info request for each remaining entry. While
 * the dialog is open, battle start, end and info update signals add, remove or refresh single
 * rows, and protection updates refresh the shield rows. Clicks raised by the view become signals
 * that select a warning, move the world map to a protected castle, or open the shield purchase
 * dialog. Every listener attached in OnOpen is detached in OnClose.
 */
using com.elroria.warlands.gameplay.attackWarning.component;
using com.elroria.warlands.gameplay.attackWarning.enums;
using com.elroria.warlands.gameplay.attackWarning.model;
using com.elroria.warlands.gameplay.attackWarning.signal;
using com.elroria.warlands.gameplay.attackWarning.vo;
using com.elroria.warlands.gameplay.battles;
using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.helpers;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.restriction;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.utils;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Battle;

namespace com.elroria.warlands.gameplay.attackWarning.view
{
  public sealed class AttackWarningDialogMediator : ADialogMediator<AttackWarningDialogView>
  {
    [Inject]
    public AttackWarningModel AttackWarningModel { private get; set; }

    [Inject]
    public IGameEntityModelReader GameEntityModel { private get; set; }

    [Inject]
    public BattleModel BattleModel { private get; set; }

    [Inject]
    public FeatureRestrictionProvider FeatureRestrictionProvider { private get; set; }

    [Inject]
    public UpdateBattleInformationSignal UpdateBattleInformationSignal { private get; set; }

    [Inject]
    public BattleStartedSignal BattleStartedSignal { private get; set; }

    [Inject]
    public BattleEndedSignal BattleEndedSignal { private get; set; }

    [Inject]
    public WarningEntryClickedSignal WarningEntryClickedSignal { private get; set; }

    [Inject]
    public SendServerMessageSignal SendServerMessageSignal { private get; set; }

    [Inject]
    public AttackProtectionUpdatedSignal AttackProtectionUpdatedSignal { private get; set; }

    [Inject]
    public ICastleModelReader CastleModel { private get; set; }

    [Inject]
    public GoToWorldmapPositionSignal GoToWorldmapPositionSignal { private get; set; }

    protected override void OnOpen()
    {
      // Listeners are attached before the list is built and before any request is sent, so a
      // signal raised while OnOpen is still running is already handled.
      this.UpdateBattleInformationSignal.AddListener(new System.Action<int>(this.HandleBattleInformationUpdated));
      this.BattleEndedSignal.AddListener(new System.Action<int>(this.HandleBattleEnded));
      this.BattleStartedSignal.AddListener(new System.Action<int>(this.HandleBattleStarted));
      this.AttackProtectionUpdatedSignal.AddListener(new System.Action(this.HandleAttackProtectionUpdated));
      this.View.WarningEntryClickedEvent += new GenericEvent<int>(this.OnWarningEntryClicked);
      this.View.ShieldOfPeaceEntryClickedEvent += new GenericEvent<AttackProtectionVO>(this.OnShieldOfPeaceEntryClicked);
      this.View.BuyShieldOfPeaceClickedEvent += new GenericEvent(this.OnBuyShieldOfPeaceClicked);
      System.Collections.Generic.List<AttackProtectionVO> attackProtections = this.GetAttackProtections();
      WarningEntryListVO warningEntryList = this.AttackWarningModel.GetWarningEntryList();
      // Walks backwards so that RemoveAt never shifts an unvisited entry into the current index.
      // For example, removing index 2 of 4 leaves indices 0 and 1 for the next steps.
      for (int index = warningEntryList.WarningEntriesForOwnAlliance.Count - 1; index >= 0; --index)
      {
        // Only alliance entries are filtered here, and own player entries are all kept. The
        // kingdom passes through WithoutLimbo before the lock check.
        if (this.GameEntityModel.IsKingdomLocked(warningEntryList.WarningEntriesForOwnAlliance[index].KingdomType.WithoutLimbo()))
          warningEntryList.WarningEntriesForOwnAlliance.RemoveAt(index);
      }
      // The buy button is offered only when the BuyShieldOfPeace feature is not restricted.
      this.View.BuildWarningEntryList(warningEntryList, attackProtections, !this.FeatureRestrictionProvider.IsFeatureRestricted(RestrictableFeature.BuyShieldOfPeace));
      // One BattleInfo request is sent per own entry and then per remaining alliance entry, each
      // with IgnoreLock. Alliance entries dropped above get no request.
      for (int index = 0; index < warningEntryList.WarningEntriesForOwnPlayer.Count; ++index)
        this.SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.BattleInfo, (new RequestBattleInfoNetwork()
        {
          BattleId = warningEntryList.WarningEntriesForOwnPlayer[index].BattleId
        }), new LockConditionVO(GameLockBehaviourType.IgnoreLock));
      for (int index = 0; index < warningEntryList.WarningEntriesForOwnAlliance.Count; ++index)
        this.SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.BattleInfo, (new RequestBattleInfoNetwork()
        {
          BattleId = warningEntryList.WarningEntriesForOwnAlliance[index].BattleId
        }), new LockConditionVO(GameLockBehaviourType.IgnoreLock));
    }

    protected override void OnClose()
    {
      // The view events are removed with new delegate instances, which works because C# delegates
      // compare equal when their target and method match.
      this.UpdateBattleInformationSignal.RemoveListener(new System.Action<int>(this.HandleBattleInformationUpdated));
      this.BattleEndedSignal.RemoveListener(new System.Action<int>(this.HandleBattleEnded));
      this.BattleStartedSignal.RemoveListener(new System.Action<int>(this.HandleBattleStarted));
      this.AttackProtectionUpdatedSignal.RemoveListener(new System.Action(this.HandleAttackProtectionUpdated));
      this.View.WarningEntryClickedEvent -= new GenericEvent<int>(this.OnWarningEntryClicked);
      this.View.ShieldOfPeaceEntryClickedEvent -= new GenericEvent<AttackProtectionVO>(this.OnShieldOfPeaceEntryClicked);
      this.View.BuyShieldOfPeaceClickedEvent -= new GenericEvent(this.OnBuyShieldOfPeaceClicked);
    }

    private System.Collections.Generic.List<AttackProtectionVO> GetAttackProtections()
    {
      System.Collections.Generic.List<AttackProtectionVO> attackProtectionVoList = new System.Collections.Generic.List<AttackProtectionVO>();
      float realTimeSinceStartup = TimeUtil.RealTimeSinceStartup;
      // Creates one protection item per player area, including areas whose protection has run out.
      // Their RemainingSeconds is then zero or negative, and the view hides those rows. For
      // example, a timestamp of 500 at 380 seconds since startup gives 120 seconds.
      System.Collections.Generic.List<gameEntity.entities.area.AreaEntity> playerAreas = this.GameEntityModel.GetPlayerAreas(null);
      foreach (gameEntity.entities.area.AreaEntity areaEntity in playerAreas)
      {
        AttackProtectionVO attackProtectionVo = new AttackProtectionVO()
        {
          KingdomType = areaEntity.KingdomType,
          RemainingSeconds = areaEntity.AttackProtectionTimeStamp - realTimeSinceStartup,
          Castle = this.CastleModel.FindWorldObject(areaEntity.GameEntityToken.EntityId)
        };
        attackProtectionVoList.Add(attackProtectionVo);
      }
      return attackProtectionVoList;
    }

    private void HandleAttackProtectionUpdated()
    {
      // Passes checkCategory as true so the refreshed shield rows follow the filter currently
      // selected in the navigator.
      this.View.CreateOrUpdateShieldOfPeaceEntries(this.GetAttackProtections(), true);
    }

    private void HandleBattleStarted(int battleID)
    {
      BattleVO battleVo;
      // A battle already known to BattleModel with the own player involved is skipped. Otherwise a
      // row is created only when a warning entry exists for the battle.
      if (this.BattleModel.TryGetBattleVoById(battleID, out battleVo) && battleVo.IsOwnPlayerInvolved)
        return;
      WarningEntryVO warningEntryVo;
      if (!this.AttackWarningModel.GetByBattleId(battleID, out warningEntryVo))
        return;
      // The row is created here without data. UpdateWarningEntry fills it when
      // HandleBattleInformationUpdated runs for this id.
      this.View.GetOrCreateWarningEntry(warningEntryVo);
      this.SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.BattleInfo, (new RequestBattleInfoNetwork()
      {
        BattleId = battleID
      }), new LockConditionVO(GameLockBehaviourType.IgnoreLock));
    }

    private void HandleBattleEnded(int battleID)
    {
      BattleVO battleVo;
      // Removes the row only for battles known to BattleModel with the own player involved. For
      // any other battle, an existing row stays in place.
      if (!this.BattleModel.TryGetBattleVoById(battleID, out battleVo) || !battleVo.IsOwnPlayerInvolved)
        return;
      this.View.RemoveWarningEntry(battleID);
    }

    private void HandleBattleInformationUpdated(int battleId)
    {
      WarningEntryVO warningEntryVO = null;
      this.AttackWarningModel.GetByBattleId(battleId, out warningEntryVO);
      // Entries that are missing, are enemy battles, or lie in a locked kingdom never reach the
      // view. UpdateWarningEntry creates the row if it is missing and reapplies the current
      // filter.
      if (warningEntryVO == null || warningEntryVO.battleVO.BattleType == BattleType.EnemyBattle || this.GameEntityModel.IsKingdomLocked(warningEntryVO.battleVO.KindgomType))
        return;
      this.View.UpdateWarningEntry(warningEntryVO);
    }

    private void OnWarningEntryClicked(int battleId)
    {
      WarningEntryVO warningEntryVo = null;
      this.AttackWarningModel.GetByBattleId(battleId, out warningEntryVo);
      // Passes the clicked battle id on unchanged.
      this.WarningEntryClickedSignal.Dispatch(battleId);
    }

    private void OnShieldOfPeaceEntryClicked(AttackProtectionVO attackProtectionVO)
    {
      // A shield row without a castle does nothing when clicked.
      if (attackProtectionVO.Castle == null)
        return;
      // Closes this dialog first, then moves the world map to the castle's position in the
      // protected kingdom.
      this.CloseDialogSignal.Dispatch(new ScreenIdentifier("AttackWarningDialog", "Default"));
      this.GoToWorldmapPositionSignal.Dispatch(attackProtectionVO.Castle.Position, attackProtectionVO.KingdomType);
    }

    private void OnBuyShieldOfPeaceClicked()
    {
        // Opens the shield purchase dialog with ForceForeground priority and without a data
        // object.
        this.OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("ShieldOfPeaceDialog", "Default"), null), DialogPriority.ForceForeground);
    }
  }
}
