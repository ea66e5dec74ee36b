using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.utils.helpers;
using Gen.Com.Elroria.Warlands.Base.Entity.Api;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api;
using Gen.Com.Elroria.Warlands.Xml.Object;

namespace com.elroria.warlands.gameplay.heroes
{
    /// <summary>
    /// World map value object for one hero (a HERO entity): the fields of the hero messages, its
    /// battle state and movement, and the battle strength and loot asked for separately.
    /// </summary>
    public class HeroVO : AWorldmapObject
    {
        public HeroVO(int id) : base(DataEntityTypeNetwork.DataEntityTypeType.HERO, DataWorldMapObjectTypeNetwork.DataWorldMapObjectTypeType.HERO, id)
        {
        }

        public int ID { get { return Identifier.Id; } }

        public string Name { get; set; }

        public int SkinID { get; set; }

        public int SightRadius { get; set; }

        public int Honor { get; set; }

        public DataWorldMapObjectStatusNetwork.DataWorldMapObjectStatusType Status { get; set; }

        /// <summary>
        /// A hero is in battle while the server reports it in a battle on the world map.
        /// </summary>
        public bool IsInBattle
        {
            get { return Status == DataWorldMapObjectStatusNetwork.DataWorldMapObjectStatusType.ON_WORLD_MAP_BATTLE; }
        }

        public bool IsOwn { get; set; }

        public bool InFieldOfView { get; set; }

        public bool IsGrouped { get; set; }

        public bool IsHonorable { get; set; }

        public bool IsDefenderInCurrentBattle { get; set; }

        public IntVector2 CurrentBattlePosition { get; set; }

        public MovementVO Movement { get; set; }

        public int StrengthAttack { get; set; }

        public int StrengthDefense { get; set; }

        public int Loot { get; set; }

        public bool[] OffensiveToolStates { get; set; }

        public bool[] DefensiveToolStates { get; set; }

        /// <summary>
        /// Takes the fields of the full hero message (own heroes), tool settings included.
        /// </summary>
        public void Update(DataIHeroNetwork hero, IntVector2 position)
        {
            Position = position;
            PlayerId = hero.OwnerId;
            FactionId = hero.FactionId;
            Name = hero.Name;
            OwnerName = hero.PlayerName;
            SkinID = hero.SkinId;
            SightRadius = hero.SightRadius;
            PlayerLevel = hero.PlayerLevel;
            AllianceId = hero.AllianceId;
            AllianceName = hero.AllianceName;
            Honor = hero.PlayerHonor;
            if (hero.WorldMapObjectStatus != null)
            {
                Status = hero.WorldMapObjectStatus.Value;
            }
            if (hero.Position != null)
            {
                KingdomType = (KingdomType)hero.Position.MapId;
            }
            if (hero.AttackToolSettings != null)
            {
                OffensiveToolStates = hero.AttackToolSettings.ToArray();
            }
            if (hero.DefenseToolSettings != null)
            {
                DefensiveToolStates = hero.DefenseToolSettings.ToArray();
            }
        }

        /// <summary>
        /// Takes the fields of the world map hero view (any hero in sight).
        /// </summary>
        public void UpdateHeroVO(DataWorldMapHeroNetwork hero, IntVector2 position)
        {
            Position = position;
            PlayerId = hero.OwnerId;
            FactionId = hero.FactionId;
            Name = hero.Name;
            OwnerName = hero.PlayerName;
            SkinID = hero.SkinId;
            SightRadius = hero.SightRadius;
            PlayerLevel = hero.PlayerLevel;
            AllianceId = hero.AllianceId;
            AllianceName = hero.AllianceName;
            Honor = hero.PlayerHonor;
            if (hero.WorldMapObjectStatus != null)
            {
                Status = hero.WorldMapObjectStatus.Value;
            }
            if (hero.Position != null)
            {
                KingdomType = (KingdomType)hero.Position.MapId;
            }
        }

        public override string ToString()
        {
            return "Hero: " + ID;
        }
    }
}
