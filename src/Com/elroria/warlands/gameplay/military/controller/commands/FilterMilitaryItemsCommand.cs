/*
 * Moves the navigator model's regiment filter by the injected button type, then dispatches
 * UpdateAllMilitaryItemsSignal, which the config binds to CreateMilitaryItemVOsCommand. The
 * kingdom, military type and production type come from the models, not from the signal's caller,
 * so the tab shown now is the one built again.
 */
using com.elroria.warlands.gameplay.military.controller.signals;
using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.gameplay.military.model;
using com.elroria.warlands.gameplay.gameEntity.model;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.military.controller.commands
{
    /// <summary>
    /// Steps the regiment filter of the military lists to the next or previous regiment and builds
    /// the shown tab's list again with it.
    /// </summary>
    public class FilterMilitaryItemsCommand : Command
    {
        [Inject]
        public ItemNavigatorButtonType ItemNavigatorButtonType { private get; set; }

        [Inject]
        public MilitaryItemNavigatorModel MilitaryItemNavigatorModel { private get; set; }

        [Inject]
        public MilitaryProductionModel MilitaryProductionModel { private get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModel { private get; set; }

        [Inject]
        public UpdateAllMilitaryItemsSignal UpdateAllMilitaryItemsSignal { private get; set; }

        public override void Execute()
        {
            // Set before the dispatch below, so the list built from it can see the new regiment.
            MilitaryItemNavigatorModel.SetCurrentFilteredRegimentType(ItemNavigatorButtonType);
            // Reads the tab's state at this moment; if the production dialog switched tabs, the
            // switched one is rebuilt.
            UpdateAllMilitaryItemsSignal.Dispatch(GameEntityModel.CurrentKingdomType, MilitaryProductionModel.CurrentMilitaryType, MilitaryProductionModel.CurrentMilitaryProductionType);
        }
    }
}
