using System.Collections.Generic;

namespace com.elroria.warlands.gameplay.gameEntity.items.itemComponents
{
    /// <summary>
    /// A buff on one property of an entity, as the server sends it or the client adds it.
    /// </summary>
    public class Buff : IBuff
    {
        public bool IsClientBuff { get; set; }
        public int BuffId { get; set; }
        public int StartsInSeconds { get; set; }
        public int EndingInSeconds { get; set; }
        public string SourceName { get; set; }
        public List<int> ScopeIds { get; set; }
        public double Value { get; set; }
        public int CalculationPosition { get; set; }
        public int TargetItemId { get; set; }
        public int SourceItemId { get; set; }

        /// <summary>
        /// A buff without an end time (zero or less seconds left) lasts for ever.
        /// </summary>
        public bool IsInfinite()
        {
            return EndingInSeconds <= 0;
        }
    }
}
