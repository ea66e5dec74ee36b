/*
 * Inventory item contract: a settable id and name, a base XML node, a current int value, and a
 * ValueChanged event whose handlers receive an int.
 */
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.items.itemComponents;
using com.elroria.warlands.uiSystem.events;

namespace com.elroria.warlands.gameplay.gameEntity.items
{
    public interface IInventoryItem
    {
        event GenericEvent<int> ValueChanged;

        int Id { get; set; }

        string Name { get; set; }

        ItemXmlNodeVO baseXmlNode { get; } //VO containing the default data for this item (from XML)

        int CurrentIntValue { get; }
    }
}
