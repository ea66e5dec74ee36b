using com.elroria.warlands.gameplay.progressTracking.vos;

namespace com.elroria.warlands.gameplay.military.vos
{
    /// <summary>
    /// One occupied slot of a recruiting (or healing) queue: the server's process id, the unit
    /// being produced, how many of it were ordered and are still to come, and its progress.
    /// </summary>
    public class RecruitingSlotVO
    {
        /// <summary>
        /// The server's id of the production process, sent back to cancel it.
        /// </summary>
        public int ProcessId { get; set; }

        public int UnitXmlId { get; set; }

        /// <summary>
        /// Text id of the unit's name.
        /// </summary>
        public string Name { get; set; }

        public int TotalAmount { get; set; }

        public float RemainingAmount { get; set; }

        public int DoublingFactor { get; set; }

        public IProgressTrackingVOReader ProgressTrackingReader { get; set; }
    }
}
