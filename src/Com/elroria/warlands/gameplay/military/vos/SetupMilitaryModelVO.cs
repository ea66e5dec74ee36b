using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.military.enums;
using Gen.Com.Elroria.Warlands.Base.Data.Area;

namespace com.elroria.warlands.gameplay.military.vos
{
    /// <summary>
    /// The value that SetupMilitaryModelSignal carries to set up the military production model:
    /// the server's slots of one queue of a kingdom, in queue order, and how many slots the queue
    /// has (-1 when the server did not say, which keeps the amount known).
    /// </summary>
    public class SetupMilitaryModelVO
    {
        public KingdomType KingdomType { get; set; }

        public MilitaryProductionType MilitaryProductionType { get; set; }

        public MilitaryType MilitaryType { get; set; }

        public int AvailableSlots { get; set; }

        public List<DataIMilitaryProductionSlotNetwork> Slots { get; set; }
    }
}
