using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.items.itemComponents;

namespace com.elroria.warlands.gameplay.gameEntity.items
{
    /// <summary>
    /// One value of an entity's inventory, keyed by its balancing item id, with the limits that cap
    /// it and the default it resets to.
    /// </summary>
    public class InventoryItem
    {
        public InventoryItem(int id, double defaultValue)
        {
            Id = id;
            DefaultValue = defaultValue;
            CurrentValue = defaultValue;
        }

        public int Id { get; private set; }
        public double DefaultValue { get; private set; }
        public virtual double CurrentValue { get; set; }
        public List<Limit> Limits { get; set; }

        public void ResetToDefaultValue()
        {
            CurrentValue = DefaultValue;
        }
    }

    /// <summary>
    /// An inventory value that buffs raise. A buff without scopes counts always; a scoped buff only
    /// when one of its scopes is asked for.
    /// </summary>
    public class BuffablePropertyItem : InventoryItem
    {
        private readonly List<IBuff> buffs = new List<IBuff>();

        public BuffablePropertyItem(int id, double defaultValue) : base(id, defaultValue) { }

        public List<IBuff> GetBuffs()
        {
            return buffs;
        }

        public void AddBuff(IBuff buff)
        {
            if (!buffs.Contains(buff)) buffs.Add(buff);
        }

        public void RemoveBuff(IBuff buff)
        {
            buffs.Remove(buff);
        }

        public double GetCurrentValueWithScope(params int[] scopeIds)
        {
            double value = CurrentValue;
            foreach (IBuff buff in buffs)
            {
                if (buff.ScopeIds == null || buff.ScopeIds.Count == 0) continue;
                foreach (int scopeId in scopeIds)
                {
                    if (buff.ScopeIds.Contains(scopeId))
                    {
                        value += buff.Value;
                        break;
                    }
                }
            }
            return value;
        }
    }
}
