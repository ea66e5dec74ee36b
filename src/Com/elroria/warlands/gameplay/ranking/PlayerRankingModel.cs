/*
 * Extends the ranking tables with level-bracket data read from the balancing model.
 * BuildLevelBracketCache must run first. It fills a regular cache keyed 1 to 4 and points-event
 * and weekly points-event caches keyed 0 to 4. The lookup and listing methods read these caches
 * without null checks. IsPlayerWithinLevelRange tests a level against a bracket's inclusive
 * MinLevel..MaxLevel, and GetLevelBracketFromPointsEventBracketId maps a bracket node id back to
 * its key.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.levelBrackets;

namespace com.elroria.warlands.gameplay.ranking
{
    public class PlayerRankingModel : ARankingModel
    {
        /// <summary>
        /// Filled only by BuildLevelBracketCache. IsPlayerWithinLevelRange reads it for the Players
        /// and Alliances types.
        /// </summary>
        public Dictionary<int, LevelBracketXmlNodeVO> cachedLevelbracketInfo;
        public Dictionary<int, LevelBracketXmlNodeVO> cachedPointsEventLevelbracketInfo;
        /// <summary>
        /// Read only by GetLevelBracketFromPointsEventBracketId.
        /// </summary>
        public Dictionary<int, LevelBracketXmlNodeVO> cachedWeeklyPointsEventLevelbracketInfo;

        public PlayerRankingModel()
        {

        }

        public bool IsPlayerWithinLevelRange(int playerLevel, int levelBracket, RankingType rankingType = RankingType.None)
        {
            // Bracket 0 matches every level for None and Alliances. For other types it falls
            // through to the lookups below.
            if (levelBracket == 0)
            {
                if(rankingType == RankingType.None || rankingType == RankingType.Alliances)
                {
                    return true;
                }
            }

            // Bounds are inclusive: a bracket with MinLevel 10 and MaxLevel 20 accepts levels 10
            // through 20. A bracket key missing from the chosen cache throws KeyNotFoundException,
            // for example Players with bracket 0, since the regular cache starts at 1. Unknown
            // types, and None with a nonzero bracket, return false.
            switch(rankingType)
            {
            case RankingType.PointsEvent:
            case RankingType.PointsEventAlliance:
                return cachedPointsEventLevelbracketInfo[levelBracket].MinLevel <= playerLevel && cachedPointsEventLevelbracketInfo[levelBracket].MaxLevel >= playerLevel;

            case RankingType.Players:
            case RankingType.Alliances:
                return cachedLevelbracketInfo[levelBracket].MinLevel <= playerLevel && cachedLevelbracketInfo[levelBracket].MaxLevel >= playerLevel;

            default:
                return false;
            }
        }

        public void BuildLevelBracketCache(BalancingXmlModel balancingXmlModel)
        {
            // All three caches are built together, so checking one guards them all, and later
            // calls do nothing.
            if(cachedLevelbracketInfo == null)
            {
                cachedLevelbracketInfo = new Dictionary<int, LevelBracketXmlNodeVO>
                {
                    { 1, balancingXmlModel.GetItemVO<LevelBracketXmlNodeVO>(120100000)},
                    { 2, balancingXmlModel.GetItemVO<LevelBracketXmlNodeVO>(120100001)},
                    { 3, balancingXmlModel.GetItemVO<LevelBracketXmlNodeVO>(120100009)},
                    { 4, balancingXmlModel.GetItemVO<LevelBracketXmlNodeVO>(120100010)}
                };

                cachedPointsEventLevelbracketInfo = new Dictionary<int, LevelBracketXmlNodeVO>
                {
                    { 0, balancingXmlModel.GetItemVO<LevelBracketXmlNodeVO>(120100002)},
                    { 1, balancingXmlModel.GetItemVO<LevelBracketXmlNodeVO>(120100003)},
                    { 2, balancingXmlModel.GetItemVO<LevelBracketXmlNodeVO>(120100004)},
                    { 3, balancingXmlModel.GetItemVO<LevelBracketXmlNodeVO>(120100005)},
                    { 4, balancingXmlModel.GetItemVO<LevelBracketXmlNodeVO>(120100006)}
                };
                
                cachedWeeklyPointsEventLevelbracketInfo = new Dictionary<int, LevelBracketXmlNodeVO>
                {
                    { 0, balancingXmlModel.GetItemVO<LevelBracketXmlNodeVO>(120100011)},
                    { 1, balancingXmlModel.GetItemVO<LevelBracketXmlNodeVO>(120100012)},
                    { 2, balancingXmlModel.GetItemVO<LevelBracketXmlNodeVO>(120100013)},
                    { 3, balancingXmlModel.GetItemVO<LevelBracketXmlNodeVO>(120100014)},
                    { 4, balancingXmlModel.GetItemVO<LevelBracketXmlNodeVO>(120100015)}
                };
            }
        }

        public List<int[]> GetLevelBracketsMinMaxValues()
        {
            List<int[]> levelBrackets = new List<int[]>();
            
            // Produces one [MinLevel, MaxLevel] pair per bracket in the dictionary's enumeration
            // order: four pairs here, and five in the points-event list.
            foreach (KeyValuePair<int, LevelBracketXmlNodeVO> entry in cachedLevelbracketInfo)
            {
                int[] maxValues = {entry.Value.MinLevel, entry.Value.MaxLevel};
                levelBrackets.Add(maxValues);
            }
            return levelBrackets;
        }
        
        public List<int[]> GetLevelBracketsMinMaxValuesPointsEvent()
        {
            List<int[]> levelBrackets = new List<int[]>();
            
            foreach (KeyValuePair<int, LevelBracketXmlNodeVO> entry in cachedPointsEventLevelbracketInfo)
            {
                int[] maxValues = {entry.Value.MinLevel, entry.Value.MaxLevel};
                levelBrackets.Add(maxValues);
            }
            return levelBrackets;
        }

        public int GetLevelBracketFromPointsEventBracketId(int peBracketXmlId)
        {
            // The points-event cache is searched before the weekly one. The method returns 0 both
            // for a match on key 0 and when no node has the id.
            foreach (KeyValuePair<int, LevelBracketXmlNodeVO> entry in cachedPointsEventLevelbracketInfo)
            {
                if (entry.Value.Id == peBracketXmlId)
                {
                    return entry.Key;
                }
            }

            foreach (KeyValuePair<int, LevelBracketXmlNodeVO> entry in cachedWeeklyPointsEventLevelbracketInfo)
            {
                if (entry.Value.Id == peBracketXmlId)
                {
                    return entry.Key;
                }
            }

            return 0;
        }
    }
}
