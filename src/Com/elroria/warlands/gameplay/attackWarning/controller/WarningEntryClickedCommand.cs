/*
 * Handles a click on a warning entry. The attack warning dialog is closed in every case. The world
 * map moves to the battle's position and kingdom only when BattleModel returns a battle for the
 * id.
 */
using com.elroria.warlands.gameplay.attackWarning.vo;
using com.elroria.warlands.gameplay.battles;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.uiSystem;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.attackWarning.controller {

    public class WarningEntryClickedCommand : Command {

        /* Injects */
        [Inject]
        public BattleModel BattleModel { private get; set; }

        [Inject]
        public GoToWorldmapPositionSignal GoToWorldmapPositionSignal { private get; set; }

        [Inject]
        public CloseDialogSignal CloseDialogSignal { private get; set; }

        /* Parameter */
        [Inject]
        public int BattleId { private get; set; }

        /* Actions */
        public override void Execute() {
            BattleVO battleVO = null;
            // The returned flag is not used; the null check on battleVO below is what skips
            // navigation.
            BattleModel.TryGetBattleVoById(BattleId, out battleVO);
            CloseDialogSignal.Dispatch(new ScreenIdentifier("AttackWarningDialog", "Default"));
            if (battleVO != null) {
                GoToWorldmapPositionSignal.Dispatch(battleVO.Coordinate.Position, battleVO.KindgomType);
            }
        }
    }
}
