using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.heroSkins;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.military.enums;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api;

namespace com.elroria.warlands.gameplay.heroes
{
    /// <summary>
    /// Everything the hero dialogs, the hero lists and the hero cave show of one own hero: who and
    /// where it is, its level and experience, its skins, its army and tools, its loot and its
    /// stats (percent stats as whole percentages).
    /// </summary>
    public class HeroInfoVO
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public int Level { get; set; }

        public KingdomType KingdomType { get; set; }

        public DataWorldMapObjectStatusNetwork.DataWorldMapObjectStatusType State { get; set; }

        public HeroSkinItemXmlNodeVO Skin { get; set; }

        public List<HeroSkinItemXmlNodeVO> AllSkins { get; set; }

        /// <summary>
        /// The skins the player owns.
        /// </summary>
        public List<HeroSkinItemXmlNodeVO> AvailableSkins { get; set; }

        public int EXP { get; set; }

        /// <summary>
        /// Experience needed for the next level.
        /// </summary>
        public int TotalEXP { get; set; }

        public int XpCap { get; set; }

        public float LevelProgress { get; set; }

        /// <summary>
        /// The soldiers the hero leads at index 0 and how many it can lead at index 1.
        /// </summary>
        public int[] AmountOfSoldiers { get; set; }

        public Dictionary<RegimentTypeName, float> AttackFightPower { get; set; }

        public Dictionary<RegimentTypeName, float> DefenseFightPower { get; set; }

        public int TotalStrength { get; set; }

        public int TotalDefense { get; set; }

        public int AmountOfOffensiveTools { get; set; }

        public int AmountOfDefensiveTools { get; set; }

        public bool[] DefensiveToolsStates { get; set; }

        public int SoldiersLootCapacity { get; set; }

        public int HeroLootCapacity { get; set; }

        public int TotalLootCapacity { get; set; }

        public int TotalLootHeld { get; set; }

        public int AttackDamage { get; set; }

        public int PvpAttackDamage { get; set; }

        public int PveAttackDamage { get; set; }

        public int DefenseDamage { get; set; }

        public int Reputation { get; set; }

        public int HonorBoost { get; set; }

        public int FearBoost { get; set; }

        public int Luck { get; set; }

        public int SightRadius { get; set; }

        public int MovementSpeed { get; set; }
    }
}
