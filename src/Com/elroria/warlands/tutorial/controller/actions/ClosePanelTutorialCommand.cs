/*
 * Tutorial action that casts its payload to a ScreenIdentifier and closes that panel through
 * ClosePanelSignal.
 */
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.tutorial.controller.actions
{
    public class ClosePanelTutorialCommand : com.elroria.warlands.tutorial.actions.ATutorialCommand
    {
        [Inject]
        public ClosePanelSignal ClosePanelSignal { private get; set; }

        private ScreenIdentifier screenIdentifier;

        public override void ParseInput(object payload)
        {
            screenIdentifier = (ScreenIdentifier)payload;
        }

        public override void ExecuteAction()
        {
            ClosePanelSignal.Dispatch(screenIdentifier);
        }
    }
}
