/*
 * Tutorial action that locks or unlocks scrolling for a screen. The payload is an object array of
 * a ScreenIdentifier and a bool, and both are dispatched on LockAllDialogScrollsSignal.
 */
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.tutorial.actions
{
    public class LockScreenScrollingTutorialCommand: ATutorialCommand
    {
        [Inject]
        public LockAllDialogScrollsSignal LockAllDialogScrollsSignal { private get; set; }

        private ScreenIdentifier screenId;
        private bool isLocked;

        public override void ParseInput(object payload)
        {
            screenId = (ScreenIdentifier)( (object[])payload )[0];
            isLocked = (bool)( (object[])payload )[1];
        }

        public override void ExecuteAction()
        {
            LockAllDialogScrollsSignal.Dispatch( screenId, isLocked );
        }
    }
}
