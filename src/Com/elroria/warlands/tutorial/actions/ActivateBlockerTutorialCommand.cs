/*
 * Tutorial action that casts its payload to bool and dispatches it on TutorialBlockerSignal,
 * passing either value through. A payload that isn't a bool makes the cast throw.
 */
namespace com.elroria.warlands.tutorial.actions
{
    public class ActivateBlockerTutorialCommand: ATutorialCommand
    {
        [Inject]
        public TutorialBlockerSignal TutorialBlockerSignal { private get; set; }

        private bool isActive;

        public override void ParseInput(object payload)
        {
            isActive = (bool)payload;
        }

        public override void ExecuteAction()
        {
            TutorialBlockerSignal.Dispatch(isActive);
        }
    }
}
