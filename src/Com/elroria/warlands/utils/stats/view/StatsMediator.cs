/*
 * Mediator for StatsView on the panel system; its open and close hooks do nothing.
 */
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.utils.stats.view


{
    public class StatsMediator : APanelMediator<StatsView>
    {
        protected override void OnClose()
        {
            
        }

        protected override void OnOpen()
        {
            
        }
    }
}
