/*
 * Pairs an inventory item's XML id with a double value.
 */
namespace com.elroria.warlands.gameplay.gameEntity.serverData
{
    public class DataDoubleInventoryEntryClient
    {
        public DataDoubleInventoryEntryClient() { }

        public int XmlId { get; set; }
        public double Value { get; set; }
    }

}
