/*
 * Stores inventory items by id and reads and writes their double values. It enforces Limits
 * whenever a value rises. SetValue passes the requested value through each of the item's Limits in
 * turn, and a forced write skips them all. IsMaxed asks the same Limits whether a slightly higher
 * value would still fit. Filtering uses masks from the balancing model. After Dispose, the item
 * dictionary is null, so calls that use it throw.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.gameEntity.delegates;
using com.elroria.warlands.gameplay.gameEntity.helpers;
using com.elroria.warlands.gameplay.gameEntity.items;
using com.elroria.warlands.gameplay.gameEntity.items.itemComponents;

namespace com.elroria.warlands.gameplay.gameEntity.model
{
    public class Inventory : IEnumerable<InventoryItem>
    {
        /// <summary>
        /// One item per id. AddItem replaces an item that has the same id.
        /// </summary>
        private Dictionary<int, InventoryItem> items;
        private BalancingXmlModel xmlModel;

        IEnumerator IEnumerable.GetEnumerator() {return GetEnumerator(); }

        public AddBuffFromBuffingProperty AddBuffFromBuffingProperty { get; set; }

        public Inventory( BalancingXmlModel balancingxmlModel)
        {
            xmlModel = balancingxmlModel;
            items = new Dictionary<int, InventoryItem>();
        }

        public void AddItem(InventoryItem item)
        {
            items[item.Id] = item;
        }

        /// <summary>
        /// The item must be added first, or the indexer throws. The limit list is created on first
        /// use.
        /// </summary>
        public void AddLimit(int itemId, Limit limit)
        {
            if(items[itemId].Limits == null)
            {
                items[itemId].Limits = new List<Limit>();
            }
            items[itemId].Limits.Add(limit);
        }

        /// <summary>
        /// Throws for an unknown id, whereas GetItem returns null.
        /// </summary>
        public double GetValue(int propertyId)
        {
            InventoryItem item;
            items.TryGetValue(propertyId, out item);
            if (item == null) { throw new Exception("Tried to get non existing property value with id: " + propertyId); }
            return items[propertyId].CurrentValue;
        }

        /// <summary>
        /// The cast truncates toward zero, for example 2.9 becomes 2.
        /// </summary>
        public int GetIntValue(int itemId)
        {
            return (int)GetValue(itemId);
        }

        #region Inventory maipulation methods

        /// <summary>
        /// Returns a copy of the keys, so callers can change the inventory while they walk it.
        /// </summary>
        public List<int> GetAllItemIDs()
        {
            List<int> tempList = new List<int>();
            foreach (int key in items.Keys)
            {
                tempList.Add(key);
            }
            return tempList;
        }

        /// <param name="force">True for the case that this is an update directly from server.</param>
        public bool SetValue(int itemId, double value, bool force = false)
        {
            // Returns false when a limit lowered the value. Example: current 2, requested 8, a
            // limit allows only 5. Then 5 is stored and false is returned.
            bool result = true;
            
            if(ValueNeedsLimitCheck(itemId, value, force))
            {
                double newValue = value;
                // Each limit starts from the previous limit's result, so the stored value is the
                // smallest any limit allows.
                foreach (Limit limit in items[itemId].Limits)
                {
                    newValue = limit.GetMaxFittingValue(itemId, newValue, this);
                }

                result = newValue >= value;
                value = newValue;
            }

            items[itemId].CurrentValue = value;
            
            return result;
        }

        bool ValueNeedsLimitCheck(int propertyId, double value, bool force)
        {
            InventoryItem item = items[propertyId];
            // Only increases are checked. Decreases, forced writes and items without limits are
            // stored as given. Throws if the id is unknown.
            return !force && value > item.CurrentValue && item.Limits != null;
        }

        public List<int> GetFilteredItemIDs(int filterId)
        {
            // The mask for filterId comes from the balancing model and is applied to every item
            // id.
            return IdMaskHelper.FilterItemsByMask(xmlModel.GetMask(filterId), GetAllItemIDs());
        }

        #endregion

        #region Item methods

        public InventoryItem GetItem(int Id)
        {
            InventoryItem item;
            items.TryGetValue(Id, out item);
            return item;
        }

        public bool HasItem(int itemId)
        {
            return items.ContainsKey(itemId);
        }

        public bool IsMaxed(int itemId)
        {
            InventoryItem item;
            if (!items.TryGetValue(itemId, out item))
            {
                return false;
            }

            if (item.Limits == null)
            {
                return false;
            }

            // Tries a value 0.1 above the current one. Example: current 5 and a cap of 5 with no
            // other items give min(5.1, 5) = 5, which is below 5.1, so the item is maxed.
            double value = item.CurrentValue + 0.1;
            for (int i = 0; i < item.Limits.Count; i++)
            {
                Limit limit = item.Limits[i];
                value = limit.GetMaxFittingValue(itemId, value, this);
            }

            return value < item.CurrentValue + 0.1;
        }

        #endregion

        public void ResetToDefaultValues()
        {
            foreach (KeyValuePair<int, InventoryItem> item in items)
            {
                item.Value.ResetToDefaultValue();
            }
        }

        #region IEnumerable<InventoryItem> Members

        public IEnumerator<InventoryItem> GetEnumerator()
        {
            return items.Values.GetEnumerator();
        }

        #endregion

        #region Dispose

        public void Dispose()
        {
            // The dictionary is cleared and then set to null, so any later use throws.
            items.Clear();
            items = null;
            xmlModel = null;
        }

        #endregion

        /// <summary>
        /// Only a BuffablePropertyItem supports scopes. An unknown id or any other item type
        /// throws.
        /// </summary>
        public double GetValueWithScopes(int itemId, params int[] scopeIds)
        {
            InventoryItem item;
            items.TryGetValue(itemId, out item);
            BuffablePropertyItem buffableItem = item as BuffablePropertyItem;
            if (buffableItem == null) { throw new Exception("Tried to calculate property value of id: "+itemId+" with scopes but could not get BuffablePropertyItem from inventory..."); }
            return buffableItem.GetCurrentValueWithScope(scopeIds);
        }

        public int GetIntValueWithScopes(int itemId, params int[] scopeIds)
        {
            // Truncates the scoped value toward zero.
            return (int)GetValueWithScopes(itemId, scopeIds);
        }
    }
}
