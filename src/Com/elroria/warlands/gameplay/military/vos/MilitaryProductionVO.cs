using System.Collections.Generic;

namespace com.elroria.warlands.gameplay.military.vos
{
    /// <summary>
    /// The unit items of one military dialog list, for the player's faction.
    /// </summary>
    public class MilitaryProductionVO
    {
        public string FactionName { get; set; }

        public List<MilitaryItemVO> ItemVOs { get; set; }
    }
}
