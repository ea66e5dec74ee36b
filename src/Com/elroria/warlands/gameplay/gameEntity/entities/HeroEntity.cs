/*
 * Exposes a hero's stats as typed properties that read item values from the base entity. It
 * derives the hero's level from a level table that is loaded from balancing data into a static
 * dictionary shared by every hero instance. The first HeroEntity constructed fills that table, and
 * later constructions skip loading while it is non-empty. Until then, TryGetLevelVo returns false
 * and GetLevelFromXp returns -1. GetLevel caches the level against the last XP value read, and
 * StatEXPRequired and GetLevelProgress call it first and then reuse that cached XP. The unit,
 * soldier and tool queries filter the hero's item ids through balancing id masks and sum the
 * per-item amounts.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.heroLevels;
using com.elroria.warlands.gameplay.gameEntity.helpers;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.tools;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.soldiers;

namespace com.elroria.warlands.gameplay.gameEntity.entities
{
    public class HeroEntity : AGameEntity
    {
        /// <summary>
        /// Source of the id masks and of the soldier and tool entries used by the counting methods.
        /// </summary>
        private readonly BalancingXmlModel balancingXmlModel;
        /// <summary>
        /// Keyed by level number. Because it is static, every HeroEntity shares it and it lives for
        /// the whole process. Only CreateHeroLevelItemXmlNodeVos writes to it.
        /// </summary>
        private static readonly Dictionary<int, HeroLevelItemsXmlNodeVO> heroLevels = new Dictionary<int, HeroLevelItemsXmlNodeVO>();
        public HeroEntity(GameEntityToken gameEntityToken, BalancingXmlModel balancingXmlModel) : base(gameEntityToken)
        {
            this.balancingXmlModel = balancingXmlModel;
            // Loading runs only while the table is empty, so the balancing model given to the
            // first hero decides the levels seen by all later heroes.
            if (heroLevels.Count == 0)
            {
                CreateHeroLevelItemXmlNodeVos();
            }
        }

        #region getter properties

        /// <summary>
        /// The XP value last seen by GetLevel, or -1 before the first read. StatEXPRequired and
        /// GetLevelProgress read this field after calling GetLevel, so it is current when they use
        /// it.
        /// </summary>
        private int cachedXpValue = -1;


        /// <summary>
        /// The level derived from cachedXpValue. It stays -1 until GetLevel runs.
        /// </summary>
        private int cachedLevel = -1;
        public int StatLootCapacity
        {
            get { return GetIntValue(101300007); }
        }

        public int StatMoveSpeed
        {
            get { return GetIntValue(101100053); }
        }

        public int StatEXPRequired
        {
            get
            {
                HeroLevelItemsXmlNodeVO heroLevel;
                // Looks up the entry for the level after the current one, and GetLevel refreshes
                // cachedXpValue on the way. When there is no next entry, as at the top level, the
                // current XP value is returned instead.
                if (heroLevels.TryGetValue(GetLevel() + 1, out heroLevel))
                {
                    return heroLevel.RequiredHeroXP;
                }
                else
                {
                    return cachedXpValue;
                }
            }
        }

        public int StatEXP
        {
            get { return GetIntValue(101100012); }
        }
        public int StatArmyLootCapacity
        {
            get { return GetIntValue(101100121); }
        }
        public int StatSoldierCapacity
        {
            get
            {
                return GetIntValue(101300003);
            }
        }
        public int StatAttackDamage
        {
            get { return GetIntValue(101300000); }
        }
        public int StatPveAttackDamage
        {
            // Uses the same stat id as StatAttackDamage, narrowed by one scope id.
            // StatPvpAttackDamage differs only in that scope.
            get { return GetIntValueWithScopes(101300000, new int[] { 115100004 }); }
        }
        public int StatPvpAttackDamage
        {
            get { return GetIntValueWithScopes(101300000, new int[] { 115100003 }); }
        }
        public int StatDefenseDamage
        {
            get { return GetIntValueWithScopes(101300001, new int[] { 115100003 }); }
        }
        public int StatLuck
        {
            get
            {
                // The raw value is multiplied by 100 and truncated toward zero, so 0.1234 becomes
                // 12.
                return (int)(GetValue(101300005) * 100);
            }
        }

        public int StatFoodConsuption
        {
            get { return GetIntValue(1101000008); }
        }

        public int StatSightRadius
        {
            get { return GetIntValue(101100014); }
        }


        public int StatReputation
        {
            // Same scaling as StatLuck: a raw 0.057 gives 5. StatHonorBoost and StatFearBoost read
            // this id under one scope each.
            get { return (int)(GetValue(101300002) * 100); }
        }

        public int StatHonorBoost
        {
            get { return (int)(GetValueWithScopes(101300002, new int[] { 115100003 }) * 100); }
        }

        public int StatFearBoost
        {
            get { return (int)(GetValueWithScopes(101300002, new int[] { 115100004 }) * 100); }
        }

        public int StatHeldLoot
        {
            // Sum of four separately stored item values, each read with GetIntValue.
            get { return GetIntValue(101100003) + GetIntValue(101100004) + GetIntValue(101100002) + GetIntValue(101100001); }
        }

        public int StatXpCap
        {
            get { return GetIntValue(101100013); }
        }

        public int TotalAttackPower
        {
            get;
            set;
        }

        public int TotalDefensePower
        {
            get;
            set;
        }

        public string Name { get; set; }

        #endregion

        public bool IsAtXpCap
        {
            get
            {
                // True once StatEXP reaches StatXpCap, equality included.
                return StatEXP >= StatXpCap;
            }
        }

        public int GetStrengthAtLevel(int level)
        {
            if (level < 0)
            {
                return 0;
            }
            return 0;
        }

        public int GetWillpowerAtLevel(int level)
        {
            if (level < 0)
            {
                return 0;
            }

            return 0;
        }

        public int GetCunningAtLevel(int level)
        {
            if (level < 0)
            {
                return 0;
            }
            return 0;
        }

        public int GetWisdomAtLevel(int level)
        {
            if (level < 0)
            {
                return 0;
            }

            return 0;
        }

        /// <summary>
        /// Fraction of the way from the current level's XP threshold to the next one. Example:
        /// thresholds 100 and 300 with 150 XP give (150-100)/200 = 0.25. Returns 0 when either
        /// level entry is missing, which covers the top level and a level of -1.
        /// </summary>
        public float GetLevelProgress()
        {
            HeroLevelItemsXmlNodeVO currentHeroLevelxml, nextHeroLevelxml;
            int currentHeroLevel = GetLevel();
            if (TryGetLevelVo(currentHeroLevel, out currentHeroLevelxml)
                && TryGetLevelVo((currentHeroLevel + 1), out nextHeroLevelxml))
            {
                // Stored as a float so the division below is not integer division.
                float neededXP = (nextHeroLevelxml.RequiredHeroXP - currentHeroLevelxml.RequiredHeroXP);
                return (cachedXpValue - currentHeroLevelxml.RequiredHeroXP) / neededXP;
            }
            return 0;
        }

        public int GetFateAtLevel(int level)
        {
            if (level < 0)
            {
                return 0;
            }

            return 0;
        }

        /// <summary>
        /// Difference between the current loot capacity stat and the value the level table lists
        /// for the given level.
        /// </summary>
        public int GetLootCapacityOffsetToLevel(int level)
        {
            return StatLootCapacity - GetLootCapacityAtLevel(level);
        }

        public int GetLootCapacityAtLevel(int level)
        {
            if (level < 0)
            {
                return 0;
            }
            return GetStatValueAtLevel(level, 101100231);
        }

        public int GetUnitCapacityOffsetToLevel(int level)
        {
            return StatSoldierCapacity - GetUnitCapacityAtLevel(level);
        }

        public int GetUnitCapacityAtLevel(int level)
        {
            if (level < 0)
            {
                return 0;
            }
            return GetStatValueAtLevel(level, 101100230);
        }

        /// <summary>
        /// Scans the boosts of that level's entry and returns the Value of the first one whose
        /// XmlID matches. Returns 0 when the level has no entry and -1 when the entry has no such
        /// boost. The capacity and offset methods pass these numbers on unchanged.
        /// </summary>
        public int GetStatValueAtLevel(int level, int statXmlNodePropertyId)
        {
            HeroLevelItemsXmlNodeVO currentHeroLevelxml = GetHeroLevelItemXmlNodeVO(level);
            if (currentHeroLevelxml == null)
            {
                return 0;
            }

            for (int i = 0; i < currentHeroLevelxml.boosts.Count; i++)
            {
                if (currentHeroLevelxml.boosts[i].XmlID == statXmlNodePropertyId)
                {
                    return currentHeroLevelxml.boosts[i].Value;
                }
            }
            return -1;
        }

        /// <summary>
        /// Sums the held amount of every hero item id that passes the mask looked up for
        /// idmaskUnits. Ids filtered out add nothing.
        /// </summary>
        public int UnitCount(int idmaskUnits)
        {
            List<int> allUnits = GetAllItemIDs();
            allUnits = IdMaskHelper.FilterItemsByMask(balancingXmlModel.GetMask(idmaskUnits), allUnits);
            int count = 0;
            for (int i = 0; i < allUnits.Count; i++)
            {
                count += GetIntValue(allUnits[i]);
            }
            return count;
        }
        /// <summary>
        /// Groups the hero's item ids that pass mask 100100004 by the RegimentTypeID of their
        /// soldier entry. Only the three seeded keys exist, and the indexer throws
        /// KeyNotFoundException for any other regiment type.
        /// </summary>
        public Dictionary<int, List<int>> SoldiersIDsByRegimentType()
        {
            Dictionary<int, List<int>> dict = new Dictionary<int, List<int>>();
            dict.Add(115100000, new List<int>());
            dict.Add(115100001, new List<int>());
            dict.Add(115100002, new List<int>());
            List<int> allUnits = GetAllItemIDs();
            allUnits = IdMaskHelper.FilterItemsByMask(balancingXmlModel.GetMask(100100004), allUnits);
            for (int i = 0; i < allUnits.Count; i++)
            {
                SoldierItemXmlNodeVo currentSoldier = balancingXmlModel.GetItemVO<SoldierItemXmlNodeVo>(allUnits[i]);
                dict[currentSoldier.RegimentTypeID].Add(allUnits[i]);
            }
            return dict;
        }

        /// <summary>
        /// Sums the held amounts of tools that pass mask 100100007, split by FightType. Entries
        /// equal to "defense" count toward defense and all others toward offense. Only the total
        /// chosen by isOffenseTool ever grows, so the returned sum equals that one total.
        /// </summary>
        public int ToolsCountOfType(bool isOffenseTool)
        {
            List<int> allUnits = GetAllItemIDs();
            allUnits = IdMaskHelper.FilterItemsByMask(balancingXmlModel.GetMask(100100007), allUnits);
            int offenseToolCount = 0, defenseToolCount = 0;
            for (int i = 0; i < allUnits.Count; i++)
            {
                ToolItemXmlNodeVo currentTool = balancingXmlModel.GetItemVO<ToolItemXmlNodeVo>(allUnits[i]);
                if (currentTool.FightType.Equals("defense"))
                {
                    if (!isOffenseTool)
                    {
                        defenseToolCount += GetIntValue(allUnits[i]);
                    }
                }
                else
                {
                    if (isOffenseTool)
                    {
                        offenseToolCount += GetIntValue(allUnits[i]);
                    }
                }
            }
            return defenseToolCount + offenseToolCount;
        }

        /// <summary>
        /// Re-derives the level only when the XP item value has changed since the last call. This
        /// reads the same id as StatEXP.
        /// </summary>
        public int GetLevel()
        {
            int xp = GetIntValue(101100012);
            if (xp != cachedXpValue)
            {
                cachedXpValue = xp;
                cachedLevel = GetLevelFromXp(xp);
            }
            
            return cachedLevel;
        }

        public static bool TryGetLevelVo(int level, out HeroLevelItemsXmlNodeVO result)
        {
            return heroLevels.TryGetValue(level, out result);
        }

        /// <summary>
        /// Walks from heroLevels.Count down to 1 and returns the first level whose RequiredHeroXP
        /// is at or below xp, which is the highest level reached. Example: thresholds 0, 100 and
        /// 300 for levels 1 to 3 with xp 150 give 2. Returns -1 when xp is below every threshold or
        /// the table is empty. Keys 1 to Count must all be present, because a missing key yields
        /// null and reading RequiredHeroXP on it throws.
        /// </summary>
        public static int GetLevelFromXp(int xp)
        {
            for (int i = heroLevels.Count; i > 0; i--)
            {
                HeroLevelItemsXmlNodeVO itemVO = GetHeroLevelItemXmlNodeVO(i);

                if (xp >= itemVO.RequiredHeroXP)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns null for a level with no entry, since TryGetValue sets the out value to its
        /// default on a miss.
        /// </summary>
        private static HeroLevelItemsXmlNodeVO GetHeroLevelItemXmlNodeVO(int level)
        {
            HeroLevelItemsXmlNodeVO heroLevel;
            heroLevels.TryGetValue(level,out heroLevel);
            return heroLevel;
        }

        /// <summary>
        /// Stores every level entry under mask 100100005 by its Level. Null entries are skipped,
        /// and a duplicate Level overwrites the earlier one. The local list shadows the static
        /// field, which is why the write is qualified with HeroEntity.
        /// </summary>
        private void CreateHeroLevelItemXmlNodeVos()
        {
            List<HeroLevelItemsXmlNodeVO> heroLevels = balancingXmlModel.GetItemsByIdMask<HeroLevelItemsXmlNodeVO>(100100005);
            foreach (var heroLevel in heroLevels)
            {
                if (heroLevel != null)
                {
                    HeroEntity.heroLevels[heroLevel.Level] = heroLevel;
                }
            }
        }
    }
}
