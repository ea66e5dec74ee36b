using System;
using System.Collections.Generic;
using Assets.Source.com.elroria.warlands.gameplay.research;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.research;

namespace com.elroria.warlands.gameplay.research
{
    /// <summary>
    /// The research graphs built from the balancing data (each research once, linked to its
    /// parents and children) and the running research of the player and of the alliance.
    /// </summary>
    public class ResearchModel
    {
        private readonly Dictionary<int, ResearchVO> researchesById = new Dictionary<int, ResearchVO>();
        private readonly Dictionary<ResearchType, RunningResearchVO> runningResearches =
            new Dictionary<ResearchType, RunningResearchVO>();

        [Inject]
        public BalancingXmlModel BalancingXmlModel { private get; set; }

        /// <summary>
        /// The researches of the graph in balancing order; an unknown graph gives an empty list.
        /// </summary>
        public List<ResearchVO> GetListForGraph(string graphName)
        {
            BuildResearches();

            var result = new List<ResearchVO>();
            foreach (ResearchVO research in researchesById.Values)
            {
                if (research.ResearchXmlVO.GraphName == graphName)
                {
                    result.Add(research);
                }
            }

            return result;
        }

        /// <summary>
        /// The research level with this balancing id, or null.
        /// </summary>
        public ResearchLevelXmlNodeVo GetResearchLevelById(int levelXmlId)
        {
            return BalancingXmlModel.GetItemVO<ResearchLevelXmlNodeVo>(levelXmlId);
        }

        /// <summary>
        /// The research that has a level with this balancing id, or null.
        /// </summary>
        public ResearchVO GetResearchByLevelXMLId(int levelXmlId)
        {
            BuildResearches();

            foreach (ResearchVO research in researchesById.Values)
            {
                if (research.HasLevel(levelXmlId))
                {
                    return research;
                }
            }

            return null;
        }

        public RunningResearchVO GetRunningResearch(ResearchType type)
        {
            RunningResearchVO running;
            runningResearches.TryGetValue(type, out running);
            return running;
        }

        public bool IsResearchRunning(ResearchType type)
        {
            RunningResearchVO running = GetRunningResearch(type);
            return running != null && running.IsRunning;
        }

        /// <summary>
        /// The research with this level runs towards it for the given seconds; a level that no
        /// research has (0: none running) leaves none of the type running. Gives the research.
        /// </summary>
        public ResearchVO StartResearch(ResearchType type, int levelXmlId, int secondsLeft)
        {
            ResearchVO research = GetResearchByLevelXMLId(levelXmlId);
            if (research == null)
            {
                runningResearches.Remove(type);
                return null;
            }

            runningResearches[type] = new RunningResearchVO(research, DateTime.Now.AddSeconds(secondsLeft));
            return research;
        }

        /// <summary>
        /// The research with this level has reached it; when it was the running research of the
        /// type, that ends. Gives the research, or null for an unknown level.
        /// </summary>
        public ResearchVO FinishResearch(ResearchType type, int levelXmlId)
        {
            ResearchVO research = GetResearchByLevelXMLId(levelXmlId);
            if (research == null)
            {
                return null;
            }

            research.ReachLevel(levelXmlId);
            RunningResearchVO running = GetRunningResearch(type);
            if (running != null && running.Research == research)
            {
                runningResearches.Remove(type);
            }
            return research;
        }

        /// <summary>
        /// Builds every research with its levels (sorted by level) once, then links parents and
        /// children by their balancing ids.
        /// </summary>
        private void BuildResearches()
        {
            if (researchesById.Count > 0)
            {
                return;
            }

            var levelsByResearch = new Dictionary<int, List<ResearchLevelXmlNodeVo>>();
            foreach (ResearchLevelXmlNodeVo level in BalancingXmlModel.GetItemVOs<ResearchLevelXmlNodeVo>())
            {
                List<ResearchLevelXmlNodeVo> levels;
                if (!levelsByResearch.TryGetValue(level.ResearchID, out levels))
                {
                    levels = new List<ResearchLevelXmlNodeVo>();
                    levelsByResearch.Add(level.ResearchID, levels);
                }

                levels.Add(level);
            }

            foreach (ResearchXmlNodeVo researchXml in BalancingXmlModel.GetItemVOs<ResearchXmlNodeVo>())
            {
                List<ResearchLevelXmlNodeVo> levels;
                if (!levelsByResearch.TryGetValue(researchXml.Id, out levels))
                {
                    levels = new List<ResearchLevelXmlNodeVo>();
                }

                levels.Sort((a, b) => a.Level.CompareTo(b.Level));
                researchesById.Add(researchXml.Id, new ResearchVO(researchXml, levels, 0));
            }

            foreach (ResearchVO research in researchesById.Values)
            {
                foreach (ResearchNodeXmlNodeVo child in research.ResearchXmlVO.Childs)
                {
                    ResearchVO childResearch;
                    if (researchesById.TryGetValue(child.XmlID, out childResearch))
                    {
                        research.Children.Add(childResearch);
                        childResearch.Parents.Add(research);
                    }
                }
            }
        }
    }
}
