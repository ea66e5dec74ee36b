/*
 * Plain data record for one buff sent by the server. It holds the target property id, value,
 * calculation position, start and end times in seconds, source object id and scope ids.
 */
using System.Collections.Generic;

namespace com.elroria.warlands.gameplay.gameEntity.serverData
{
    public class DataBuffSynchronisationDataClient
    {
        public DataBuffSynchronisationDataClient() { }

        public int BuffId { get; set; }
        public int CalculationPosition { get; set; }
        public double Value { get; set; }
        public int StartsInSeconds { get; set; }
        public int EndingInSeconds { get; set; }
        public int PropertyId { get; set; }
        public int SourceObjectId { get; set; }
        public List<int> ScopeIds { get; set; }
    }
}
