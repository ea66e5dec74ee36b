/*
 * Keeps the single world map object whose name plate is drawn as selected, as a type tag plus one
 * typed slot inherited from WorldMapObjectSelectionInfoVO. CopyFrom calls Set, which sets the tag
 * and nulls all seven slots, and then fills the one slot. CheckClearOn wraps an object in a new
 * WorldMapObjectSelectionInfoVO and hands it to ClearIfSame. ClearIfSame resets the holder through
 * Clear only when Compare finds the same type and the same object.
 */
using com.elroria.warlands.gameplay.battles;
using com.elroria.warlands.gameplay.castle.vos;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.nameplates.enums;
using com.elroria.warlands.gameplay.npcs;
using com.elroria.warlands.gameplay.outposts;
using com.elroria.warlands.gameplay.treasures;
using com.elroria.warlands.gameplay.worldmap;

namespace com.elroria.warlands.gameplay.nameplates.vos
{
    /// <summary>
    /// The object whose plate is drawn as selected. It holds one object at a time: copying one in
    /// forgets the previous one, and removing the held object's plate clears it. Objects are told
    /// apart by their world map identifier, groups by position and battles by battle id.
    /// </summary>
    public class WorldMapObjectLastSelectedContainer : WorldMapObjectSelectionInfoVO
    {
        /// <summary>
        /// Set must run before the slot is assigned, because it nulls every slot; in the other
        /// order the object just stored would be dropped.
        /// </summary>
        public void CopyFrom(HeroVO heroVO) { Set(ObjectNameLastSelectedType.Hero); HeroVO = heroVO; }

        public void CopyFrom(CastleVO castleVO) { Set(ObjectNameLastSelectedType.Castle); CastleVO = castleVO; }

        public void CopyFrom(NpcVO npcVO) { Set(ObjectNameLastSelectedType.Npc); NpcVO = npcVO; }

        public void CopyFrom(TreasureVO treasureVO) { Set(ObjectNameLastSelectedType.Treasure); TreasureVO = treasureVO; }

        public void CopyFrom(BattleVO battleVO) { Set(ObjectNameLastSelectedType.Battle); BattleVO = battleVO; }

        public void CopyFrom(GroupVO groupVO) { Set(ObjectNameLastSelectedType.Group); GroupVO = groupVO; }

        /// <summary>
        /// For example, while a hero is held, CheckClearOn for a castle changes nothing, because
        /// Compare sees a different type; CheckClearOn for the held hero resets the holder to None.
        /// </summary>
        public void CheckClearOn(HeroVO heroVO) { ClearIfSame(new WorldMapObjectSelectionInfoVO(heroVO)); }

        public void CheckClearOn(CastleVO castleVO) { ClearIfSame(new WorldMapObjectSelectionInfoVO(castleVO)); }

        public void CheckClearOn(OutpostVO outpostVO) { ClearIfSame(new WorldMapObjectSelectionInfoVO(outpostVO)); }

        public void CheckClearOn(NpcVO npcVO) { ClearIfSame(new WorldMapObjectSelectionInfoVO(npcVO)); }

        public void CheckClearOn(TreasureVO treasureVO) { ClearIfSame(new WorldMapObjectSelectionInfoVO(treasureVO)); }

        public void CheckClearOn(BattleVO battleVO) { ClearIfSame(new WorldMapObjectSelectionInfoVO(battleVO)); }

        public void CheckClearOn(GroupVO groupVO) { ClearIfSame(new WorldMapObjectSelectionInfoVO(groupVO)); }

        /// <summary>
        /// True when infoVO names the same object as the one held (or both name nothing).
        /// </summary>
        public bool Compare(WorldMapObjectSelectionInfoVO infoVO)
        {
            // Differing types end the comparison before any slot is read.
            if (infoVO.SelectedType != SelectedType)
            {
                return false;
            }
            switch (SelectedType)
            {
                // Heroes, castles, outposts, NPCs and treasures match by reference or by equal
                // Identifier, so a fresh VO for the same object still counts as the same.
                case ObjectNameLastSelectedType.Hero: return SameObject(HeroVO, infoVO.HeroVO);
                case ObjectNameLastSelectedType.Castle: return SameObject(CastleVO, infoVO.CastleVO);
                case ObjectNameLastSelectedType.Outpost: return SameObject(OutpostVO, infoVO.OutpostVO);
                case ObjectNameLastSelectedType.Npc: return SameObject(NpcVO, infoVO.NpcVO);
                case ObjectNameLastSelectedType.Treasure: return SameObject(TreasureVO, infoVO.TreasureVO);
                case ObjectNameLastSelectedType.Battle:
                    // Battles match by BattleId, and groups in the next case by Position; two null
                    // slots also match.
                    return BattleVO == infoVO.BattleVO || (BattleVO != null && infoVO.BattleVO != null && BattleVO.BattleId == infoVO.BattleVO.BattleId);
                case ObjectNameLastSelectedType.Group:
                    return GroupVO == infoVO.GroupVO || (GroupVO != null && infoVO.GroupVO != null && GroupVO.Position == infoVO.GroupVO.Position);
                // Reached for None, where both sides hold nothing.
                default: return true;
            }
        }

        public void Clear()
        {
            Set(ObjectNameLastSelectedType.None);
        }

        private void ClearIfSame(WorldMapObjectSelectionInfoVO infoVO)
        {
            // When nothing is held there is nothing to clear, so Compare is skipped.
            if (SelectedType != ObjectNameLastSelectedType.None && Compare(infoVO))
            {
                Clear();
            }
        }

        private static bool SameObject(AWorldmapObject a, AWorldmapObject b)
        {
            // a == b covers two nulls and the same reference; Identifier.Equals is reached only
            // when both are non-null.
            return a == b || (a != null && b != null && a.Identifier.Equals(b.Identifier));
        }

        private void Set(ObjectNameLastSelectedType selectedType)
        {
            // Afterwards at most one slot is set, by the CopyFrom that called Set; after Clear all
            // slots stay null.
            SelectedType = selectedType;
            NpcVO = null;
            GroupVO = null;
            HeroVO = null;
            CastleVO = null;
            OutpostVO = null;
            BattleVO = null;
            TreasureVO = null;
        }
    }
}
