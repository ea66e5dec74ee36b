/*
 * Looks up the battles the battle model lists on a tile of the current kingdom and opens the
 * battle preparation dialog for the first of them, with the injected hero as the only chosen hero.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.battles;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.utils.helpers;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// Opens the preparation dialog to support the battle on a tile of the current kingdom, with
    /// the supporting hero preselected; nothing opens when no battle runs there.
    /// </summary>
    public class OpenSupportBattleCommand : Command
    {
        [Inject]
        public IntVector2 Position { get; set; }

        [Inject]
        public int HeroId { get; set; }

        [Inject]
        public BattleModel BattleModel { get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModel { get; set; }

        [Inject]
        public OpenDialogSignal OpenDialogSignal { get; set; }

        public override void Execute()
        {
            // The tile is always paired with the current kingdom, so the same position in another
            // kingdom finds nothing here.
            List<BattleVO> battles = BattleModel.GetListOfBattleOnPosition(new Coordinate(Position, GameEntityModel.CurrentKingdomType));
            // An empty list ends the command here, before battles[0] is read.
            if (battles.Count == 0)
            {
                return;
            }
            // When several battles share the tile, only the first listed one is used.
            BattlePreparationDialogVO properties = new BattlePreparationDialogVO
            {
                BattleID = battles[0].BattleId,
                HeroId = HeroId,
                HeroIds = new List<int> { HeroId }
            };
            // The dialog is opened at ForceForeground priority.
            OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("BattlePreparationDialog", "Default"), properties), DialogPriority.ForceForeground);
        }
    }
}
