using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.uiSystem.events;

namespace com.elroria.warlands.gameplay.gameEntity.items
{
    /// <summary>
    /// One item of an entity's inventory seen as an IInventoryItem: its value is read from the
    /// entity (0 without an entity), and its holder reports changes with NotifyValueChanged.
    /// </summary>
    public class EntityInventoryItem : IInventoryItem
    {
        private readonly AGameEntity entity;

        public EntityInventoryItem(AGameEntity entity, int id, ItemXmlNodeVO xmlNode)
        {
            this.entity = entity;
            Id = id;
            baseXmlNode = xmlNode;
            Name = xmlNode != null ? xmlNode.Name : id.ToString();
        }

        public event GenericEvent<int> ValueChanged;

        public int Id { get; set; }

        public string Name { get; set; }

        public ItemXmlNodeVO baseXmlNode { get; private set; }

        public AGameEntity Entity
        {
            get { return entity; }
        }

        public int CurrentIntValue
        {
            get { return entity != null ? entity.GetIntValue(Id) : 0; }
        }

        public void NotifyValueChanged()
        {
            ValueChanged.Fire(CurrentIntValue);
        }
    }
}
