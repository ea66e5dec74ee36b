using System.Collections.Generic;

namespace com.elroria.warlands.tutorial
{
    /// <summary>
    /// The signal of each tutorial action type; dispatching it runs the command that
    /// TutorialSystemInitCommand bound to it.
    /// </summary>
    public class TutorialCommandModel
    {
        private readonly Dictionary<TutorialActionType, TutorialActionSignal> actions = new Dictionary<TutorialActionType, TutorialActionSignal>();

        public Dictionary<TutorialActionType, TutorialActionSignal> Actions
        {
            get { return actions; }
        }

        /// <summary>
        /// A second signal for the same action type replaces the first.
        /// </summary>
        public void RegisterSignal(TutorialActionType type, TutorialActionSignal signal)
        {
            actions[type] = signal;
        }
    }
}
