using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.research;
using com.elroria.warlands.uiSystem;

namespace Assets.Source.com.elroria.warlands.gameplay.research
{
    /// <summary>
    /// One research of a research graph: its balancing node, its levels in order (level 1 first),
    /// the level reached (0 = not researched yet; research replies raise it), its place in the
    /// graph and whether it can be researched. The research dialogs open on it.
    /// </summary>
    public class ResearchVO : IScreenPropertiesVO
    {
        private readonly List<ResearchLevelXmlNodeVo> levels;
        private int researchLevel;

        public ResearchVO(ResearchXmlNodeVo researchXmlVO, List<ResearchLevelXmlNodeVo> levels, int researchLevel)
        {
            ResearchXmlVO = researchXmlVO;
            this.levels = levels;
            this.researchLevel = researchLevel;
            Parents = new List<ResearchVO>();
            Children = new List<ResearchVO>();
        }

        public ResearchXmlNodeVo ResearchXmlVO { get; private set; }

        public List<ResearchVO> Parents { get; private set; }

        public List<ResearchVO> Children { get; private set; }

        /// <summary>
        /// Set from the lock rules (parents researched, requirements met).
        /// </summary>
        public bool Unlocked { get; set; }

        public int GetResearchLevel()
        {
            return researchLevel;
        }

        public int GetMaxLevel()
        {
            return levels.Count;
        }

        public bool IsZeroLevel()
        {
            return researchLevel == 0;
        }

        public bool IsMaxLevel()
        {
            return researchLevel >= levels.Count;
        }

        /// <summary>
        /// The level reached; before the first level, the first level (what the research gives
        /// when researched).
        /// </summary>
        public ResearchLevelXmlNodeVo GetActiveLevel()
        {
            return levels[IsZeroLevel() ? 0 : researchLevel - 1];
        }

        /// <summary>
        /// The level that researching further reaches; null at the last level.
        /// </summary>
        public ResearchLevelXmlNodeVo GetNextLevel()
        {
            return IsMaxLevel() ? null : levels[researchLevel];
        }

        /// <summary>
        /// The level with this balancing id is reached; a lower one than reached changes nothing.
        /// </summary>
        internal void ReachLevel(int levelXmlId)
        {
            researchLevel = System.Math.Max(researchLevel, levels.FindIndex(level => level.Id == levelXmlId) + 1);
        }

        internal bool HasLevel(int levelXmlId)
        {
            return levels.Exists(level => level.Id == levelXmlId);
        }
    }
}
