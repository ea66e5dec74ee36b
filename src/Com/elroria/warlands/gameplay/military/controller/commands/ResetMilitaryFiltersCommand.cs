using com.elroria.warlands.gameplay.military.model;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.military.controller.commands
{
    /// <summary>
    /// Sets the regiment filter of the military lists back to all units.
    /// </summary>
    public class ResetMilitaryFiltersCommand : Command
    {
        [Inject]
        public MilitaryItemNavigatorModel MilitaryItemNavigatorModel { private get; set; }

        public override void Execute()
        {
            MilitaryItemNavigatorModel.ResetFilters();
        }
    }
}
