/*
 * Opens the stats panel on the priority panel layer when the command executes.
 */
using com.elroria.warlands.uiSystem;
using strange.extensions.command.impl;

namespace com.elroria.warlands.utils.stats.controller
{
    public class OpenStatsViewCommand : Command
    {
        [Inject]
        public IPanelModelReader PanelModelReader { private get; set; }
        [Inject]
        public OpenPanelSignal OpenPanelSignal { private get; set; }

        public override void Execute()
        {
            var screenIdentifier = new ScreenIdentifier("StatsPanel", "Default");
            // Skips the dispatch when the panel model already holds a panel with this identifier,
            // so the stats panel is not opened twice.
            if (!PanelModelReader.Contains(screenIdentifier))
            {
                OpenPanelSignal.Dispatch(new OpenPanelVO(screenIdentifier, PanelLayerEnum.PriorityPanels));
            }
        }
    }
}
