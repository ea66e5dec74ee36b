using System;
using Assets.Source.com.elroria.warlands.gameplay.research;

namespace com.elroria.warlands.gameplay.research
{
    /// <summary>
    /// The research being researched towards its next level, and when it finishes.
    /// </summary>
    public class RunningResearchVO
    {
        public RunningResearchVO(ResearchVO research, DateTime finishedTime)
        {
            Research = research;
            FinishedTime = finishedTime;
        }

        public ResearchVO Research { get; private set; }

        public DateTime FinishedTime { get; private set; }

        /// <summary>
        /// Running until its finish time has passed.
        /// </summary>
        public bool IsRunning
        {
            get { return Research != null && DateTime.Now < FinishedTime; }
        }
    }
}
