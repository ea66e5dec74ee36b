/*
 * Fills the battles tab with the battles at the dialog's selected position, grouped as own, then
 * alliance, then all others, and keeps the rows current while the tab is open. OnOpen subscribes
 * to the update, start and end signals and builds the list, and OnClose unsubscribes.
 * GenerateBattleItem creates each row and requests fresh battle info from the server.
 * UpdateBattleInformation fills a row from the BattleModel. The three bucket lists built at open
 * decide where battles that start later are inserted.
 */
namespace com.elroria.warlands.gameplay.battles
{
    using System.Collections.Generic;
    using com.elroria.warlands.commons.view.dialog.tabDialog;
    using com.elroria.warlands.gameplay.gameEntity.model;
    using com.elroria.warlands.network.messageHandling;
    using com.elroria.warlands.network.messageHandling.signal;
    using com.elroria.warlands.uiSystem;
    using com.elroria.warlands.utils;
    using com.elroria.warlands.utils.helpers;
    using com.elroria.warlands.gameplay.worldmap;
    using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
    using Gen.Com.Elroria.Warlands.Protocol.Request.Battle;

    public sealed class BattleOverviewBattlesTabMediator : ATabMediator<BattleOverviewBattlesTabView, BattleOverviewDialogPropertiesVO>
    {
        /// <summary>
        /// The buckets hold only the battles found when the list was built; GetItemPositionInList
        /// compares later battles against them.
        /// </summary>
        private List<BattleVO> ownHeroBattles;

        private List<BattleVO> allianceBattles;

        private List<BattleVO> enemyBattles;

        [Inject]
        public BattleModel BattleModel { private get; set; }

        [Inject]
        public UpdateBattleInformationSignal UpdateBattleInformationSignal { private get; set; }

        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { private get; set; }

        [Inject]
        public BattleStartedSignal BattleStartedSignal { private get; set; }

        [Inject]
        public BattleEndedSignal BattleEndedSignal { private get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModelReader { private get; set; }

        protected override void OnOpen()
        {
            UpdateBattleInformationSignal.AddListener(UpdateBattleInformation);
            BattleEndedSignal.AddListener(BattleEnded);
            BattleStartedSignal.AddListener(OnBattleStarted);

            GenerateBattlesList();
        }

        protected override void OnDialogPropertiesUpdate()
        {
        }

        protected override void OnClose()
        {
            UpdateBattleInformationSignal.RemoveListener(UpdateBattleInformation);
            BattleEndedSignal.RemoveListener(BattleEnded);
            BattleStartedSignal.RemoveListener(OnBattleStarted);
        }

        private void OnBattleStarted(int battleID)
        {
            // Only battles at the selected position in the current kingdom get a row.
            List<BattleVO> battles = BattleModel.GetListOfBattleOnPosition(new Coordinate(Properties.SelectedPosition, GameEntityModelReader.CurrentKingdomType));
            if (battles.Exists(b => b.BattleId == battleID))
            {
                GenerateBattleItem(battleID);
            }
        }

        private void GenerateBattlesList()
        {
            // Each build starts with fresh buckets. Any type other than own or alliance goes to
            // enemyBattles.
            ownHeroBattles = new List<BattleVO>();
            allianceBattles = new List<BattleVO>();
            enemyBattles = new List<BattleVO>();

            List<BattleVO> battles = BattleModel.GetListOfBattleOnPosition(new Coordinate(Properties.SelectedPosition, GameEntityModelReader.CurrentKingdomType));
            foreach (BattleVO battleVO in battles)
            {
                switch (battleVO.BattleType)
                {
                    case BattleType.OwnBattle:
                        ownHeroBattles.Add(battleVO);
                        break;
                    case BattleType.AllianceBattle:
                        allianceBattles.Add(battleVO);
                        break;
                    default:
                        enemyBattles.Add(battleVO);
                        break;
                }
            }

            if (battles.Count == 0)
            {
                View.CreateEmptyListWarning();
            }
            else
            {
                // Rows are generated bucket by bucket, so own battles come first, then alliance,
                // then the rest.
                for (int i = 0; i < ownHeroBattles.Count; i++)
                {
                    GenerateBattleItem(ownHeroBattles[i].BattleId);
                }

                for (int i = 0; i < allianceBattles.Count; i++)
                {
                    GenerateBattleItem(allianceBattles[i].BattleId);
                }

                for (int i = 0; i < enemyBattles.Count; i++)
                {
                    GenerateBattleItem(enemyBattles[i].BattleId);
                }
            }
        }

        public void GenerateBattleItem(int battleID)
        {
            // The TryGet result is ignored, so battleID must exist in the BattleModel.
            BattleModel.TryGetBattleVoById(battleID, out BattleVO battleVO);
            int position = GetItemPositionInList(battleVO.BattleType, battleVO);
            BattleOverviewBattleListItem item = View.GetBattleItem(battleID, position);
            item.OnClickedOverviewInfo += OpenBattleSupportDialog;

            RequestBattleInfoNetwork request = new RequestBattleInfoNetwork()
            {
                BattleId = battleID
            };

            // Requests this battle's details from the server, ignoring any game lock.
            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.BattleInfo, request, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }

        /// <summary>
        /// Shows the battle's row, creating it if needed, and refreshes every label from the
        /// BattleModel.
        /// </summary>
        public void UpdateBattleInformation(int battleId)
        {
            BattleModel.TryGetBattleVoById(battleId, out BattleVO battleVO);
            int position = GetItemPositionInList(battleVO.BattleType, battleVO);
            BattleOverviewBattleListItem item = View.GetBattleItem(battleVO.BattleId, position);
            View.SetBattleItemActive(battleVO.BattleId, true);

            item.SetAttackerSupporters(battleVO.SupportAttackerCount, battleVO.MaxAttSupporters);
            item.SetDefenderSupporters(battleVO.SupportDefenderCount, battleVO.MaxDefSupporters);
            item.SetAttackerText(battleVO.MainAttacker);
            item.SetDefenderText(battleVO.MainDefender);
            // Remaining seconds: EndingTimestamp minus the truncated time since startup, e.g. 500
            // - (int)420.7 = 80. The view then counts this down each second.
            item.SetBattleTime(battleVO.EndingTimestamp - (int)TimeUtil.RealTimeSinceStartup);
            item.SetJoinFight(CanJoinBattle(battleVO));

            // Attacker share of the total strength, e.g. 300 / (300 + 100) = 0.75. If both
            // strengths are zero, the result is NaN.
            float powerBalance = (float)battleVO.GlobalBattleStrengthAttacker / (battleVO.GlobalBattleStrengthAttacker + battleVO.GlobalBattleStrengthDefender);
            View.UpdateBattlePowerBalance(battleId, powerBalance);

            View.RepositionListItems();
        }

        /// <summary>
        /// A battle not yet in its bucket is placed at the end of its group. For example, with 2
        /// own and 3 alliance battles, a new alliance battle goes to index 5. A battle already
        /// listed, or of any type other than the three named, gets 0. The view uses the position
        /// only when it creates a row.
        /// </summary>
        private int GetItemPositionInList(BattleType battleType, BattleVO battleVO)
        {
            int position = 0;

            if (battleType == BattleType.OwnBattle && !ownHeroBattles.Contains(battleVO))
            {
                position = ownHeroBattles.Count;
            }
            else if (battleType == BattleType.AllianceBattle && !allianceBattles.Contains(battleVO))
            {
                position = ownHeroBattles.Count + allianceBattles.Count;
            }
            else if (battleType == BattleType.EnemyBattle && !enemyBattles.Contains(battleVO))
            {
                position = ownHeroBattles.Count + allianceBattles.Count + enemyBattles.Count;
            }

            return position;
        }

        /// <summary>
        /// Enemy battles can never be joined. If the attacker side can be supported, joining needs
        /// a destruction battle with a free attacker slot. Otherwise it needs a free defender slot,
        /// so 3 of 5 defenders gives true.
        /// </summary>
        private bool CanJoinBattle(BattleVO battleVO)
        {
            if (battleVO.BattleType == BattleType.EnemyBattle)
            {
                return false;
            }

            if (battleVO.CanSupportAttacker)
            {
                return battleVO.IsDestruction && battleVO.SupportAttackerCount < battleVO.MaxAttSupporters;
            }

            return battleVO.SupportDefenderCount < battleVO.MaxDefSupporters;
        }

        /// <summary>
        /// The view shows the empty warning again once no rows remain.
        /// </summary>
        public void BattleEnded(int battleID)
        {
            View.RemoveBattleItem(battleID);
        }

        private void OpenBattleSupportDialog(int battleId)
        {
            // Opens the preparation dialog in the foreground, with the hero from this dialog's
            // properties as the only selected hero.
            BattlePreparationDialogVO battlePropertiesVO = new BattlePreparationDialogVO
            {
                BattleID = battleId,
                HeroId = Properties.HeroId,
                HeroIds = new List<int> { Properties.HeroId }
            };

            OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("BattlePreparationDialog", "Default"), battlePropertiesVO), DialogPriority.ForceForeground);
        }
    }
}
