/*
 * CreateHeroInfoVO starts from the hero entity, finds its world map HeroVO in the hero model by
 * the entity id, and returns null if either is missing. Otherwise it reads level, experience, loot
 * and stats from the entity, and kingdom, status, skin and defensive tool states from the world
 * map hero. GetRegimentPower sums the soldiers of each regiment through CountUnits. The three
 * injected models must be set before the first call.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.heroSkins;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.military.enums;

namespace com.elroria.warlands.gameplay.heroes
{
    /// <summary>
    /// Builds a HeroInfoVO from an own hero's entity (level, experience, army, loot and stats) and
    /// its world map data (kingdom, state, skin). A hero the world map does not know yet gets no
    /// info VO (null), so the lists leave it out.
    /// </summary>
    public class HeroInfoFactory
    {
        /// <summary>
        /// Passed to UnitCount to count the soldiers the hero leads; that count fills index 0 of
        /// AmountOfSoldiers.
        /// </summary>
        private const int SoldierIdMask = 100100004;

        // Regiment type ids of the balancing data.
        private const int InfantryRegimentTypeId = 115100000;
        /// <summary>
        /// Each of these ids must be a key in the result of SoldiersIDsByRegimentType, or
        /// GetRegimentPower throws.
        /// </summary>
        private const int RangeRegimentTypeId = 115100001;
        private const int CavalryRegimentTypeId = 115100002;

        /// <summary>
        /// Its lookup decides whether any info VO is built.
        /// </summary>
        [Inject]
        public IHeroModelReader HeroModel { private get; set; }

        /// <summary>
        /// Its OwnPlayer supplies the owned skins; without an own player, AvailableSkins is an
        /// empty list.
        /// </summary>
        [Inject]
        public IGameEntityModelReader GameEntityModel { private get; set; }

        /// <summary>
        /// Supplies the hero's current skin by SkinID and the list of all skins.
        /// </summary>
        [Inject]
        public BalancingXmlModel BalancingXmlModel { private get; set; }

        /// <summary>
        /// Each call builds a new VO from the current state, so a changed hero needs a new call.
        /// </summary>
        public HeroInfoVO CreateHeroInfoVO(HeroEntity hero)
        {
            if (hero == null)
            {
                return null;
            }

            // The entity and the world map hero share this id, which is the only link between
            // them.
            HeroVO worldMapHero = HeroModel.FindWorldObject(hero.GameEntityToken.EntityId);
            if (worldMapHero == null)
            {
                return null;
            }

            int soldiers = hero.UnitCount(SoldierIdMask);
            // Computed once and used for both attack and defense power.
            Dictionary<RegimentTypeName, float> regimentPower = GetRegimentPower(hero);

            // The name falls back to the world map name when the entity's name is null or empty.
            // TotalLootCapacity adds army and hero capacity, so 300 and 200 give 500.
            // DefenseFightPower is a copy, so changing one dictionary leaves the other unchanged.
            return new HeroInfoVO
            {
                Id = hero.GameEntityToken.EntityId,
                Name = string.IsNullOrEmpty(hero.Name) ? worldMapHero.Name : hero.Name,
                Level = hero.GetLevel(),
                KingdomType = worldMapHero.KingdomType,
                State = worldMapHero.Status,
                Skin = BalancingXmlModel.GetItemVO<HeroSkinItemXmlNodeVO>(worldMapHero.SkinID),
                AllSkins = BalancingXmlModel.GetItemVOs<HeroSkinItemXmlNodeVO>(),
                AvailableSkins = GameEntityModel.OwnPlayer != null ? GameEntityModel.OwnPlayer.GetHeroSkins() : new List<HeroSkinItemXmlNodeVO>(),
                EXP = hero.StatEXP,
                TotalEXP = hero.StatEXPRequired,
                XpCap = hero.StatXpCap,
                LevelProgress = hero.GetLevelProgress(),
                AmountOfSoldiers = new[] { soldiers, hero.StatSoldierCapacity },
                AttackFightPower = regimentPower,
                DefenseFightPower = new Dictionary<RegimentTypeName, float>(regimentPower),
                TotalStrength = hero.TotalAttackPower,
                TotalDefense = hero.TotalDefensePower,
                AmountOfOffensiveTools = hero.ToolsCountOfType(true),
                AmountOfDefensiveTools = hero.ToolsCountOfType(false),
                DefensiveToolsStates = worldMapHero.DefensiveToolStates,
                SoldiersLootCapacity = hero.StatArmyLootCapacity,
                HeroLootCapacity = hero.StatLootCapacity,
                TotalLootCapacity = hero.StatArmyLootCapacity + hero.StatLootCapacity,
                TotalLootHeld = hero.StatHeldLoot,
                AttackDamage = hero.StatAttackDamage,
                PvpAttackDamage = hero.StatPvpAttackDamage,
                PveAttackDamage = hero.StatPveAttackDamage,
                DefenseDamage = hero.StatDefenseDamage,
                Reputation = hero.StatReputation,
                HonorBoost = hero.StatHonorBoost,
                FearBoost = hero.StatFearBoost,
                Luck = hero.StatLuck,
                SightRadius = hero.StatSightRadius,
                MovementSpeed = hero.StatMoveSpeed
            };
        }

        /// <summary>
        /// The share of each regiment in the hero's army, by the soldiers it leads of that
        /// regiment; the dialogs split their power bars by it.
        /// </summary>
        private static Dictionary<RegimentTypeName, float> GetRegimentPower(HeroEntity hero)
        {
            // Indexing this map throws KeyNotFoundException if any of the three regiment ids is
            // absent.
            Dictionary<int, List<int>> soldierIds = hero.SoldiersIDsByRegimentType();
            // The values are plain soldier counts, such as 40, 10 and 0, and are not fractions of
            // the total.
            return new Dictionary<RegimentTypeName, float>
            {
                { RegimentTypeName.Infantry, CountUnits(hero, soldierIds[InfantryRegimentTypeId]) },
                { RegimentTypeName.Range, CountUnits(hero, soldierIds[RangeRegimentTypeId]) },
                { RegimentTypeName.Cavalry, CountUnits(hero, soldierIds[CavalryRegimentTypeId]) }
            };
        }

        /// <summary>
        /// Adds up the hero's value for each unit id; an empty list gives 0.
        /// </summary>
        private static float CountUnits(HeroEntity hero, List<int> unitIds)
        {
            int count = 0;
            for (int i = 0; i < unitIds.Count; i++)
            {
                count += hero.GetIntValue(unitIds[i]);
            }
            // The int sum becomes a float to fit the power dictionary.
            return count;
        }
    }
}
