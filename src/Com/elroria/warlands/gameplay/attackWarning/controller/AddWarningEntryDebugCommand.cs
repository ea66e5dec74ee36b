/*
 * Debug command that fakes battles or ends one. With ActionType "add", the injected BattleId is
 * read as a count: that many random battles are generated and stored in BattleModel. Each is also
 * turned into an entry in AttackWarningModel and announced through the started and information
 * signals. With "remove", the same int is a battle id: that battle is ended in BattleModel,
 * removed from AttackWarningModel and announced as ended. Any other ActionType does nothing.
 */
using com.elroria.warlands.gameplay.attackWarning.mock;
using com.elroria.warlands.gameplay.attackWarning.model;
using com.elroria.warlands.gameplay.attackWarning.utils;
using com.elroria.warlands.gameplay.battles;
using com.elroria.warlands.gameplay.gameEntity.model;
using static Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.attackWarning.controller {
    public class AddWarningEntryDebugCommand : Command {

        /* Injects */
        [Inject]
        public BattleStartedSignal BattleStartedSignal { private get; set; }

        [Inject]
        public BattleEndedSignal BattleEndedSignal { private get; set; }

        [Inject]
        public BattleModel BattleModel { private get; set; }

        [Inject]
        public AttackWarningModel AttackWarningModel { private get; set; }
        
        [Inject]
        public AttackWarningDataProvider AttackWarningDataProvider { private get; set; }

        [Inject]
        public UpdateBattleInformationSignal UpdateBattleInformationSignal { private get; set; }
        
        [Inject]
        public IGameEntityModelReader GameEntityModel { get; set; }
        
        /* Parameter */
        [Inject]
        public string ActionType { private get; set; }

        [Inject]
        public int BattleId { private get; set; }


        /* Actions */
        public override void Execute () {
            if (ActionType == "add") {
                // Set own alliance to mock (Alliance is not set on game login)
                if(GameEntityModel.OwnAlliance != null) {
                    // Applied before the loop so that every mock battle of this run carries the
                    // real alliance id. Without an alliance, the generator keeps whatever id it
                    // held before.
                    AttackWarningMockGenerator.OwnAllianceId = GameEntityModel.OwnAlliance.GameEntityToken.EntityId;
                }
                for (var i = 0; i < BattleId; i++) {
                    var battleVO = AttackWarningMockGenerator.GetRandomBattle();
                    BattleModel.UpdateBattle(battleVO);
                    var warningEntryVO = AttackWarningDataProvider.CreateOrUpdateWarningEntry(battleVO);
                    AttackWarningModel.UpdateEntry(warningEntryVO, true);
                    // Signals are dispatched only after both models have been updated with the
                    // battle.
                    BattleStartedSignal.Dispatch(battleVO.BattleId);
                    UpdateBattleInformationSignal.Dispatch(battleVO.BattleId);
                }
            } else if (ActionType == "remove") {
                BattleModel.BattleEnded(BattleId);
                AttackWarningModel.RemoveEntry(BattleId);
                BattleEndedSignal.Dispatch(BattleId);

            }
        }
    }
}
