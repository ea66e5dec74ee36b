using System.Collections.Generic;

namespace com.elroria.warlands.gameplay.military.vos
{
    /// <summary>
    /// The queue of one production type and military type in one kingdom: its occupied slots in
    /// order, how many slots the player has, and which slot is selected (-1 for none).
    /// </summary>
    public class RecruitingQueueVO
    {
        public RecruitingQueueVO()
        {
            RecruitingSlotVOs = new List<RecruitingSlotVO>();
            SelectedSlotId = -1;
        }

        public List<RecruitingSlotVO> RecruitingSlotVOs { get; private set; }

        public int AvailableRecruitingSlots { get; set; }

        public int SelectedSlotId { get; set; }
    }
}
