using System.Collections.Generic;
using Assets.Source.com.elroria.warlands.gameplay.research;

namespace com.elroria.warlands.gameplay.alliance.helper
{
    /// <summary>
    /// Sets the lock state of researches: a research is unlocked when each of its parents has
    /// reached the level that the research's next level requires (as the requirement list shows
    /// it); a research at its last level stays unlocked.
    /// </summary>
    public class ResearchItemLockUpdater
    {
        public void SetupLockStateResearch(ResearchVO research)
        {
            var nextLevel = research.GetNextLevel();
            int requiredLevel = nextLevel != null ? nextLevel.RequiredResearchesFromParents : 0;
            research.Unlocked = research.Parents.TrueForAll(parent => parent.GetResearchLevel() >= requiredLevel);
        }

        public void UpdateItemLocks(List<ResearchVO> researches)
        {
            foreach (ResearchVO research in researches)
            {
                SetupLockStateResearch(research);
            }
        }
    }
}
