/*
 * Records which world-map object is selected. Each typed constructor fills one VO field and sets
 * SelectedType to match, leaving the other fields null. The parameterless constructor sets None
 * and leaves every field null. Readers should switch on SelectedType to find the field that holds
 * the selection.
 */
using com.elroria.warlands.gameplay.nameplates.enums;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.npcs;
using com.elroria.warlands.gameplay.castle.vos;
using com.elroria.warlands.gameplay.outposts;
using com.elroria.warlands.gameplay.battles;
using com.elroria.warlands.gameplay.treasures;

namespace com.elroria.warlands.gameplay.nameplates.vos
{
    public class WorldMapObjectSelectionInfoVO
    {
        /// <summary>
        /// Tells which of the VO fields below holds the selection. The fields are public, so
        /// assigning one of them later does not change this tag.
        /// </summary>
        public ObjectNameLastSelectedType SelectedType;

        public NpcVO NpcVO;
        public GroupVO GroupVO;
        public HeroVO HeroVO;
        public CastleVO CastleVO;
        public OutpostVO OutpostVO;
        public BattleVO BattleVO;
        public TreasureVO TreasureVO;

        /// <summary>
        /// A null argument still sets the type, so the matching field can be null even when
        /// SelectedType names it.
        /// </summary>
        public WorldMapObjectSelectionInfoVO(NpcVO npcVO)
        {
            SelectedType = ObjectNameLastSelectedType.Npc;
            NpcVO = npcVO;
        }
        public WorldMapObjectSelectionInfoVO(BattleVO battle)
        {
            SelectedType = ObjectNameLastSelectedType.Battle;
            BattleVO = battle;
        }

        public WorldMapObjectSelectionInfoVO(GroupVO groupVO)
        {
            SelectedType = ObjectNameLastSelectedType.Group;
            GroupVO = groupVO;
        }

        public WorldMapObjectSelectionInfoVO(HeroVO heroVO)
        {
            SelectedType = ObjectNameLastSelectedType.Hero;
            HeroVO = heroVO;
        }

        public WorldMapObjectSelectionInfoVO(CastleVO castleVO)
        {
            SelectedType = ObjectNameLastSelectedType.Castle;
            CastleVO = castleVO;
        }

        public WorldMapObjectSelectionInfoVO(OutpostVO outpostVO)
        {
            SelectedType = ObjectNameLastSelectedType.Outpost;
            OutpostVO = outpostVO;
        }

        /// <summary>
        /// No selection; all VO fields stay null.
        /// </summary>
        public WorldMapObjectSelectionInfoVO()
        {
            SelectedType = ObjectNameLastSelectedType.None;
        }

        public WorldMapObjectSelectionInfoVO(TreasureVO treasureVO)
        {
            SelectedType = ObjectNameLastSelectedType.Treasure;
            TreasureVO = treasureVO;
        }
    }
}
