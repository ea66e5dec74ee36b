/*
 * Tutorial action that ignores its payload and dispatches HideAdvisorSignal, the same signal
 * FlushTutorial dispatches.
 */
namespace com.elroria.warlands.tutorial.actions
{
    public class AdvisorOffTutorialCommand : ATutorialCommand
    {
        [Inject]
        public HideAdvisorSignal HideAdvisorSignal{ private get; set; }

        public override void ParseInput(object payload)
        {
        }

        public override void ExecuteAction()
        {
            HideAdvisorSignal.Dispatch();
        }
    }
}
