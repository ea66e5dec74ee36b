/*
 * Tutorial action that casts its payload to a ScreenIdentifier and closes that dialog through
 * CloseDialogSignal.
 */
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.tutorial.actions
{
    public class CloseDialogTutorialCommand : ATutorialCommand
    {
        [Inject]
        public CloseDialogSignal CloseDialogSignal { private get; set; }

        private ScreenIdentifier screenIdentifier;

        public override void ParseInput(object payload)
        {
            screenIdentifier = (ScreenIdentifier)payload;
        }

        public override void ExecuteAction()
        {
            CloseDialogSignal.Dispatch(screenIdentifier);
        }
    }
}
