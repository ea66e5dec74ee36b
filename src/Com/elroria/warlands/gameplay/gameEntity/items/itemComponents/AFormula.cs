using com.elroria.warlands.gameplay.gameEntity.model;

namespace com.elroria.warlands.gameplay.gameEntity.items.itemComponents
{
    /// <summary>
    /// A value worked out from other values of one inventory.
    /// </summary>
    public abstract class AFormula
    {
        protected AFormula(Inventory inventory)
        {
            Inventory = inventory;
        }

        protected Inventory Inventory { get; private set; }

        public abstract double CalcValue();
    }
}
