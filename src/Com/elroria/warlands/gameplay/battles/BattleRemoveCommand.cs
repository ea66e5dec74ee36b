using com.elroria.warlands.battle;
using com.elroria.warlands.gameplay.attackWarning.model;
using com.elroria.warlands.gameplay.nameplates.enums;
using com.elroria.warlands.gameplay.nameplates.signals;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.battles
{
    /// <summary>
    /// Removes a battle from the world map (BattleRemoveSignal): its name plate, the battle model
    /// entry and its attack warning, then tells the listeners that it ended.
    /// </summary>
    public class BattleRemoveCommand : Command
    {
        [Inject]
        public int BattleId { get; set; }

        [Inject]
        public BattleModel BattleModel { private get; set; }

        [Inject]
        public AttackWarningModel AttackWarningModel { private get; set; }

        [Inject]
        public ObjectNamePlateBattleSignal ObjectNamePlateBattleSignal { private get; set; }

        [Inject]
        public BattleEndedSignal BattleEndedSignal { private get; set; }

        public override void Execute()
        {
            if (!BattleModel.BattleExistsInModel(BattleId))
            {
                return;
            }
            ObjectNamePlateBattleSignal.Dispatch(BattleId, ObjectNamePlateSignalType.Remove);
            BattleModel.BattleEnded(BattleId);
            AttackWarningModel.RemoveEntry(BattleId);
            BattleEndedSignal.Dispatch(BattleId);
        }
    }
}
