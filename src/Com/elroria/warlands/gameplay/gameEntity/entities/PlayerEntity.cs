/*
 * Holds a player's state on top of the base entity. This covers levels derived from an XP item
 * value and the balancing player-level table, owned skins and minute-skip items, VIP status, and
 * combat figures computed from a hero's soldiers. Network data arrives through PlayerData, whose
 * setter stamps the real time of the update, and FactionChangeRemainingTime and the VIP timestamp
 * count from that stamp. Soldier and tool level ids live in two lists that the add and remove
 * methods edit. The power, loot and food calculations search those lists for each soldier the hero
 * or entity carries. VIP levels are read from balancing once, in the constructor.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.castleSkins;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.heroSkins;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.playerLevels;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.soldierlevels;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.soldiers;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.tools;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.vip;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.helpers;
using com.elroria.warlands.gameplay.gameEntity.items.itemComponents;
using Gen.Com.Elroria.Warlands.Protocol.Data.Player;
using com.elroria.warlands.utils;
using UnityEngine;
using enums = com.elroria.warlands.gameplay.military.enums;

namespace com.elroria.warlands.gameplay.gameEntity.entities
{
    public class PlayerEntity : AGameEntity
    {
        private readonly BalancingXmlModel balancingXmlModel;
        /// <summary>
        /// The constructor does not create this list, so it must be assigned before the add, remove
        /// or calculation methods run. CalculateSoldierPower uses the first entry whose SoldierID
        /// matches, while the loot and food sums add every matching entry.
        /// </summary>
        public List<int> SoldierLevels { get; set; }
        public List<int> ToolLevels { get; set; }
        public List<int> AreaIds { get; set; }
        private const float PowerReductionFactor = 0.05f;
        
        public DataIPlayerCommonViewNetwork PlayerData
        {
            get { return playerData; }
            // Setting the data also records the current real time, which
            // FactionChangeRemainingTime and LastVipUpdateTimeStamp count from.
            set
            {
                playerData = value;
                timeInLastDataUpdate = TimeUtil.RealTimeSinceStartup;
                LastVipUpdateTimeStamp = timeInLastDataUpdate;
            }
        }

        public float FactionChangeRemainingTime
        {
            // The cooldown from the last update minus the time elapsed since then. It goes
            // negative once the cooldown has passed. Example: an update at 100 s with cooldown 30,
            // read at 110 s, gives 20. PlayerData must be set, because playerData is dereferenced.
            get { return timeInLastDataUpdate + playerData.FactionChangeCooldown - TimeUtil.RealTimeSinceStartup; }
        }

        public int MaxPlayerLevel
        {
            get { return balancingXmlModel.MaxPlayerLevel; }
        }

        public FactionEntity Faction
        {
            get
            {
                // The alliance-under-faction case is checked first, so a player in an alliance
                // gets the alliance's parent faction. A player directly under a faction gets that
                // faction, and any other parent gives null.
                if (Parent is AllianceEntity && Parent.Parent is FactionEntity)
                {
                    return (FactionEntity)Parent.Parent;
                }
                else if (Parent is FactionEntity)
                {
                    return (FactionEntity)Parent;
                }
                else
                {
                    return null;
                }
            }
        }
        public bool IsPayUser { get; set; }
        /// <summary>
        /// XP and level cache for GetLevel. Both stay -1 until the first read.
        /// </summary>
        private int oldXp = -1;
        private int oldLevel = -1;
        private Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataIPlayerCommonViewNetwork playerData;
        private float timeInLastDataUpdate;
        public PlayerEntity(GameEntityToken gameEntityToken, BalancingXmlModel balancingXmlModel) : base(gameEntityToken)
        {
            this.balancingXmlModel = balancingXmlModel;
            this.vipLevels = balancingXmlModel.GetItemVOs<VipLevelXmlNodeVo>();
        }
        
        /// <summary>
        /// Only Soldier and Tool are handled, and other types are ignored. List.Remove drops only
        /// the first matching id.
        /// </summary>
        public void RemoveUnitLevelId(enums.MilitaryType type, int unitLevelId)
        {
            if (type == enums.MilitaryType.Soldier)
            {
                SoldierLevels.Remove(unitLevelId);
            }
            else if (type == enums.MilitaryType.Tool)
            {
                ToolLevels.Remove(unitLevelId);
            }
        }
        /// <summary>
        /// Other types are ignored. Duplicates are not checked, so the same id can be added twice.
        /// </summary>
        public void AddUnitLevelId(enums.MilitaryType type, int unitLevelId)
        {
            if (type == enums.MilitaryType.Soldier)
            {
                SoldierLevels.Add(unitLevelId);
            }
            else if (type == enums.MilitaryType.Tool)
            {
                ToolLevels.Add(unitLevelId);
            }
        }

        public int GetCurrentExperience()
        {
            return GetIntValue(101100058);
        }

        public int GetCurrentGems()
        {
            return GetIntValue(101100000);
        }

        public int GetCurrentHonor()
        {
            return GetIntValue(101100124);
        }

        /// <summary>
        /// Fraction of the way from the current level's XP threshold to the next one. Example:
        /// thresholds 1000 and 1500 with 1200 XP give 200/500 = 0.4. Returns 0 when there is no
        /// next level.
        /// </summary>
        public float GetRelativeExperience()
        {
            int currentExperience = GetCurrentExperience(), level = GetLevel();

            PlayerLevelItemXmlNodeVo LevelVo;
            balancingXmlModel.TryGetPlayerLevelNodeByNumber(level, out LevelVo);
            int currentLevelExperience = LevelVo.RequiredXP;

            PlayerLevelItemXmlNodeVo nextLevelVo;
            if (!balancingXmlModel.TryGetPlayerLevelNodeByNumber(level + 1, out nextLevelVo))
            {
                return 0;
            }
            int nextLevelExperience = nextLevelVo.RequiredXP;

            int currentExperienceMeasuredFromLevelLocalMinimumTop = currentExperience - currentLevelExperience;
            int levelSpanToNextLevel = nextLevelExperience - currentLevelExperience;

            // The cast to float happens before the division, so it is not integer division.
            return (float)(currentExperienceMeasuredFromLevelLocalMinimumTop) / levelSpanToNextLevel;
        }

        /// <summary>
        /// Returns the live list, so edits made by callers change the player's data. Any type other
        /// than Soldier or Tool throws.
        /// </summary>
        public List<int> GetUnitLevels(enums.MilitaryType militaryType)
        {
            switch (militaryType)
            {
                case enums.MilitaryType.Soldier:
                    return this.SoldierLevels;
                case enums.MilitaryType.Tool:
                    return this.ToolLevels;
            }

            throw new System.Exception("Unexpected MilitaryType " + militaryType);
        }

        /// <summary>
        /// Returns the absolute XP threshold of the next level, not the amount still missing.
        /// Returns 0 at the top level.
        /// </summary>
        public float GetTotalExperienceForLevelUp(){

            PlayerLevelItemXmlNodeVo playerLevelItemXmlNodeVo;
            if (!balancingXmlModel.TryGetPlayerLevelNodeByNumber(this.GetLevel()+1,out playerLevelItemXmlNodeVo))
            {
                return 0;
            }
            return playerLevelItemXmlNodeVo.RequiredXP;
        }

        public int GetLevel()
        {
            // Reads the same XP id as GetCurrentExperience and recomputes the level only when that
            // value has changed.
            int xp = GetIntValue(101100058);
            if (xp != oldXp)
            {
                oldXp = xp;
                oldLevel = GetLevelFromXp(xp);
            }

            return oldLevel;
        }

        /// <summary>
        /// Walks from MaxPlayerLevel down to 1 and returns the first level whose RequiredXP is at
        /// or below xp, or -1 if none qualifies. Each lookup result is used without checking its
        /// return value, so every level from 1 to MaxPlayerLevel needs an entry.
        /// </summary>
        public int GetLevelFromXp(int xp)
        {
            int mPPlayerLevel = MaxPlayerLevel;
            for (int i = mPPlayerLevel; i > 0; i--)
            {
                PlayerLevelItemXmlNodeVo itemVO;
                balancingXmlModel.TryGetPlayerLevelNodeByNumber(i,out itemVO);

                if (xp >= itemVO.RequiredXP)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Collects, in balancing order, the hero skins whose item value for this player is above
        /// zero.
        /// </summary>
        public List<HeroSkinItemXmlNodeVO> GetHeroSkins()
        {
            List<HeroSkinItemXmlNodeVO> heroSkins = new List<HeroSkinItemXmlNodeVO>();
            List<HeroSkinItemXmlNodeVO> skins = balancingXmlModel.GetItemVOs<HeroSkinItemXmlNodeVO>();
            for (int i = 0; i < skins.Count; i++)
            {
                HeroSkinItemXmlNodeVO skinItem = skins[i];
                int d = GetIntValue(skinItem.Id);
                if (d > 0)
                {
                    heroSkins.Add(skinItem);
                }
            }

            return heroSkins;
        }

        /// <summary>
        /// Same rule as GetHeroSkins, applied to castle skins.
        /// </summary>
        public List<CastleSkinItemXmlNodeVO> GetCastleSkins()
        {
            List<CastleSkinItemXmlNodeVO> castleSkins = new List<CastleSkinItemXmlNodeVO>();
            List<CastleSkinItemXmlNodeVO> skins = balancingXmlModel.GetItemVOs<CastleSkinItemXmlNodeVO>();
            for (int i = 0; i < skins.Count; i++)
            {
                CastleSkinItemXmlNodeVO skinItem = skins[i];
                int d = GetIntValue(skinItem.Id);
                if (d > 0)
                {
                    castleSkins.Add(skinItem);
                }
            }

            return castleSkins;
        }

        /// <summary>
        /// Uses the same downward walk as GetLevelFromXp but returns the entry itself and skips
        /// missing levels. When no level qualifies, it falls back to whatever the lookup for level
        /// number 0 returns.
        /// </summary>
        public PlayerLevelItemXmlNodeVo GetPlayerLevelItemXmlNodeVO()
        {
            int playerXp = GetIntValue(101100058);

            PlayerLevelItemXmlNodeVo playerLevel;
            int mPPlayerLevel = MaxPlayerLevel;
            for (int i = mPPlayerLevel; i > 0; i--)
            {
                if (balancingXmlModel.TryGetPlayerLevelNodeByNumber(i,out playerLevel) && playerXp >= playerLevel.RequiredXP)
                {
                    return playerLevel;
                }
            }
            balancingXmlModel.TryGetPlayerLevelNodeByNumber(0, out playerLevel);
            return playerLevel;
        }

        private bool TryGetPlayerLevelItemXmlNodeVO(int itemId, out PlayerLevelItemXmlNodeVo playerLevel)
        {
            // Looks up by item id rather than by level number, and reports true when an entry
            // comes back.
            playerLevel = balancingXmlModel.GetItemVO<PlayerLevelItemXmlNodeVo>(itemId);
            return playerLevel != null;
        }


        /// <summary>
        /// Sums soldier power per regiment type. For each of the hero's soldier ids under mask
        /// 100100004 with a non-zero amount, it takes the first matching entry in SoldierLevels. It
        /// adds that entry's buffs with PropertyID 101100005 for attack or 101100043 for defense,
        /// plus any 101100044 buffs. The amount times that sum goes to the soldier's regiment type,
        /// so 10 soldiers with matching buffs 3 and 2 add 50. Soldiers without a level entry
        /// contribute nothing.
        /// </summary>
        public Dictionary<int, double> CalculateSoldierPower(bool attack, HeroEntity heroEntity)
        {
            Dictionary<int, double> dict = new Dictionary<int, double>();
            // Seeded with three regiment keys. The += below throws KeyNotFoundException if a
            // soldier's RegimentTypeID is not one of them.
            dict.Add(115100000, 0);
            dict.Add(115100002, 0);
            dict.Add(115100001, 0);

            List<int> allHeroItemIds = heroEntity.GetAllItemIDs();
            allHeroItemIds = IdMaskHelper.FilterItemsByMask(balancingXmlModel.GetMask(100100004), allHeroItemIds);
            for (int i = 0; i < allHeroItemIds.Count; i++)
            {
                if (heroEntity.GetValue(allHeroItemIds[i]) == 0)
                {
                    continue;
                }

                SoldierItemXmlNodeVo soldierItem = balancingXmlModel.GetItemVO<SoldierItemXmlNodeVo>(allHeroItemIds[i]);
                SoldierLevelItemXmlNodeVo currentSoldierLevel = null;

                foreach (int levelID in SoldierLevels)
                {
                    SoldierLevelItemXmlNodeVo soldierLevel = balancingXmlModel.GetItemVO<SoldierLevelItemXmlNodeVo>(levelID);
                    if (soldierLevel.SoldierID == allHeroItemIds[i])
                    {
                        currentSoldierLevel = soldierLevel;
                        break;
                    }
                }
                if (currentSoldierLevel == null)
                {
                    continue;
                }
                double buffAmount = 0;
                for (int j = 0; j < currentSoldierLevel.Buffs.Count; j++)
                {
                    if (currentSoldierLevel.Buffs[j].PropertyID == (attack ? 101100005 : 101100043) ||
                        currentSoldierLevel.Buffs[j].PropertyID == 101100044)
                    {
                        buffAmount += currentSoldierLevel.Buffs[j].Value;
                    }
                }

                dict[soldierItem.RegimentTypeID] += heroEntity.GetValue(allHeroItemIds[i]) * buffAmount;
            }
            return dict;
        }

        public double CalculatePower(bool attack, HeroEntity hero, AreaEntity area)
        {

            return 0;
        }

        /// <summary>
        /// Iterates the player's level list rather than the hero's items. Each entry whose soldier
        /// the hero holds adds every 101100045 buff value times the hero's integer count of that
        /// soldier. Example: buff 5 with 20 soldiers adds 100.
        /// </summary>
        public float CalculateSoldierLootCapacity(HeroEntity hero)
        {
            List<int> allHeroItemIds = hero.GetAllItemIDs();
            allHeroItemIds = IdMaskHelper.FilterItemsByMask(balancingXmlModel.GetMask(100100004), allHeroItemIds);
            float carryWeight = 0;
            for (int i = 0; i < SoldierLevels.Count; i++)
            {

                SoldierLevelItemXmlNodeVo soldierLevel = balancingXmlModel.GetItemVO<SoldierLevelItemXmlNodeVo>(SoldierLevels[i]);
                if (allHeroItemIds.Contains(soldierLevel.SoldierID))
                {
                    for (int j = 0; j < soldierLevel.Buffs.Count; j++)
                    {
                        if (soldierLevel.Buffs[j].PropertyID == 101100045)
                        {
                            carryWeight += soldierLevel.Buffs[j].Value * hero.GetIntValue(soldierLevel.SoldierID);
                        }
                    }
                }
            }
            return carryWeight;
        }

        /// <summary>
        /// Adds the area's and the player's cascading buffs for item 101100226, each evaluated from
        /// a base of 0. The total is capped at the default value of property 101100260, read from
        /// the passed model rather than the held one. Example: default 0.5 with buffs 0.2 and 0.4
        /// gives 0.5, while buffs 0.1 and 0.2 give 0.3.
        /// </summary>
        public float CalculateCurrentRevivalRate(AreaEntity area, BalancingXmlModel balancingModel)
        {
            PropertyItemXmlNodeVO item = balancingModel.GetItemVO<PropertyItemXmlNodeVO>(101100260);
            float defaultValue = (float) item.DefaultValue;
            List<IBuff> cascadingBuffsForArea = area.GetCascadingBuffForItemId(101100226);
            List<IBuff> cascadingBuffForItemId = GetCascadingBuffForItemId(101100226);
            float areaBuff = (float) BuffHelper.CalcBuffs(cascadingBuffsForArea, 0, false);
            float playerBuff = (float) BuffHelper.CalcBuffs(cascadingBuffForItemId, 0, false);

            areaBuff += playerBuff;
            return defaultValue < areaBuff ? defaultValue : areaBuff;
        }

        /// <summary>
        /// The base is the sum, over matching SoldierLevels entries, of each 101100072 buff value
        /// times the entity's count of that soldier. The area's cascading buffs for the same id are
        /// then applied, and the result is truncated to a whole number. Example: buff 2 with 30
        /// soldiers gives a base of 60 before the area buffs.
        /// </summary>
        public float CalculateEntityFoodConsumption(AGameEntity entity, AreaEntity area)
        {

            List<int> allHeroItemIds = entity.GetAllItemIDs();
            allHeroItemIds = IdMaskHelper.FilterItemsByMask(balancingXmlModel.GetMask(100100004), allHeroItemIds);
            float foodConsuption = 0;
            for (int i = 0; i < SoldierLevels.Count; i++)
            {

                SoldierLevelItemXmlNodeVo soldierLevel = balancingXmlModel.GetItemVO<SoldierLevelItemXmlNodeVo>(SoldierLevels[i]);
                if (allHeroItemIds.Contains(soldierLevel.SoldierID))
                {
                    for (int j = 0; j < soldierLevel.Buffs.Count; j++)
                    {
                        if (soldierLevel.Buffs[j].PropertyID == 101100072)
                        {
                            foodConsuption += soldierLevel.Buffs[j].Value * entity.GetIntValue(soldierLevel.SoldierID);
                        }
                    }
                }
            }
            List<IBuff> foodBuffsDefense = area.GetCascadingBuffForItemId(101100072);
            foodConsuption = (int)BuffHelper.CalcBuffs(foodBuffsDefense, foodConsuption, false);
            return foodConsuption;
        }

        /// <summary>
        /// Maps each minute-skip item the player holds a positive amount of to that amount. Items
        /// at 0 or below are left out.
        /// </summary>
        public Dictionary<MinuteSkipXmlNodeVO, int> GetMinuteSkipItems()
        {
            Dictionary<MinuteSkipXmlNodeVO, int> minutes = new Dictionary<MinuteSkipXmlNodeVO, int>();
            List<MinuteSkipXmlNodeVO> minuteVos = balancingXmlModel.GetItemVOs<MinuteSkipXmlNodeVO>();
            for (int i = 0; i < minuteVos.Count; i++)
            {
                MinuteSkipXmlNodeVO minuteItem = minuteVos[i];
                int d = GetIntValue(minuteItem.Id);
                if (d > 0)
                {
                    minutes[minuteItem] = GetIntValue(minuteItem.Id);
                }
            }
            return minutes;
        }

        public bool HasMoreKingdoms
        {
            get
            {
                // True only with two or more area ids. AreaIds must be assigned.
                return AreaIds.Count > 1;
            }
        }

        private readonly List<VipLevelXmlNodeVo> vipLevels;

        /// <summary>
        /// Finds the VIP entry whose Id equals the player's VipLevelId. Without player data or a
        /// match, it returns a newly created entry with Level 1 on every call, not one from the
        /// balancing list.
        /// </summary>
        public VipLevelXmlNodeVo CurrentVipLevelXmlNodeVo
        {
            get
            {
                if (playerData != null)
                {
                    int currentVipLevel = playerData.VipLevelId;
                    for (int i = 0; i < vipLevels.Count; i++)
                    {
                        if (vipLevels[i].Id == currentVipLevel)
                        {
                            return vipLevels[i];
                        }
                    }
                }
                return new VipLevelXmlNodeVo{Level=1};
            }
        }

        public VipLevelXmlNodeVo NextVipLevelXmlNodeVo
        {
            // Takes the current entry's Level, or 1 when no entry matches, and returns the first
            // entry whose Level is one higher. Returns null at the top level or without player
            // data.
            get
            {
                if (playerData != null)
                {
                    int currentVipLevel = playerData.VipLevelId;
                    int currLevel = 1;
                    for (int i = 0; i < vipLevels.Count; i++)
                    {
                        if (vipLevels[i].Id == currentVipLevel)
                        {
                            currLevel = vipLevels[i].Level;
                        }
                    }
                    for (int i = 0; i < vipLevels.Count; i++)
                    {
                        if (vipLevels[i].Level == currLevel + 1)
                        {
                            return vipLevels[i];
                        }
                    }
                }
                return null;
            }
        }

        public int VipDuration
        {
            get { return playerData != null ? playerData.VipDuration : 0; }
            // Without player data, a write is dropped and the timestamp is left unchanged. Reads
            // then return 0.
            set 
            {
                if (playerData != null)
                {
                    playerData.VipDuration = value;
                    LastVipUpdateTimeStamp = TimeUtil.RealTimeSinceStartup;
                }
            }
        }

        public int VipPoints
        {
            get { return GetIntValue(101100183); }
        }

        public int GetVipLevel()
        {
            return CurrentVipLevelXmlNodeVo.Level;
        }

        public float LastVipUpdateTimeStamp { get; set; }

        /// <summary>
        /// Writes the Id of the last entry, in list order, whose RequiredVipPoints the points
        /// reach, so the result is the highest level only when vipLevels is sorted by requirement.
        /// VipLevelId is left unchanged when no entry qualifies. PlayerData must be set.
        /// </summary>
        public void UpdateVipLevelBasedOnPoints()
        {
            int points = GetIntValue(101100183);
            for (int i = 0; i < vipLevels.Count; i++)
            {
                if (points >= vipLevels[i].RequiredVipPoints)
                {
                    playerData.VipLevelId = vipLevels[i].Id;
                }
            }
        }
    }
}
