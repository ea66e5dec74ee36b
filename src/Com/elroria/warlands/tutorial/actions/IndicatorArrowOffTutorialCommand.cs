/*
 * Tutorial action that ignores its payload and dispatches TutorialIndicatorArrowOffSignal, which
 * FlushTutorial also dispatches.
 */
namespace com.elroria.warlands.tutorial.actions
{
    public class IndicatorArrowOffTutorialCommand : ATutorialCommand
    {
        [Inject]
        public TutorialIndicatorArrowOffSignal TutorialIndicatorArrowOffSignal{ private get; set; }
    
        public override void ParseInput(object payload)
        {
        }

        public override void ExecuteAction()
        {
            TutorialIndicatorArrowOffSignal.Dispatch();
        }
    }
}
