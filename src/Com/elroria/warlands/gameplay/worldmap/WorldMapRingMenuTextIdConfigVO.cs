using System;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// Text ids of the world map ring menu's button labels and dialogs, set on the panel view.
    /// </summary>
    [Serializable]
    public class WorldMapRingMenuTextIdConfigVO
    {
        public string DefaultMove;
        public string DefaultAttack;
        public string CollectTreasure;
        public string DistanceTooFar;
        public string MoveHeroNotEnoughUnits;
        public string AttackNotEnoughUnits;
        public string NotEnoughOccupationTime;
        public string UnterPeaceProtection;
        public string RelocateCastle;
        public string RelocateCastleHeroesOutsideCastle;
        public string RelocateCastleOccupiedTile;
        public string RelocateCastleUnderAttack;
        public string ReturnHeroesTitle;
        public string ReturnHeroesDesc;
    }
}
