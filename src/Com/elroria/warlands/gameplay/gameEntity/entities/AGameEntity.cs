/*
 * Keeps each server entity's inventory, its own server buffs and its links in the entity tree, and
 * pairs it with a BuffSystem that puts buffs on its buffable items. Adding or removing a server
 * buff changes the entity's own item, then CascadeBuffsToChildEntities walks the subtree. There
 * every descendant's BuffSystem drops its inherited buffs and collects those its ancestor chain
 * holds now through GetCascadingBuffForItemId. Parent and child links are kept on both sides by
 * SetParent, RemoveChildGameEntity and Dispose.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities.composite;
using com.elroria.warlands.gameplay.gameEntity.items;
using com.elroria.warlands.gameplay.gameEntity.items.itemComponents;
using com.elroria.warlands.gameplay.gameEntity.model;

namespace com.elroria.warlands.gameplay.gameEntity.entities
{
    /// <summary>
    /// A server entity (area, hero, player, alliance, faction, events) in the entity tree: its
    /// inventory of values keyed by item id, its buffs, its parent and children. Buffs of an entity
    /// cascade down to its children.
    /// </summary>
    public abstract class AGameEntity : ITreeComponent
    {
        /// <summary>
        /// Kept free of duplicates by AddChildGameEntity; SetParent, RemoveChildGameEntity and
        /// Dispose change it together with each child's parent field.
        /// </summary>
        private readonly List<AGameEntity> children = new List<AGameEntity>();
        /// <summary>
        /// Only the buffs the server put on this entity itself; buffs taken over from ancestors are
        /// tracked by BuffSystem instead.
        /// </summary>
        private readonly List<IBuff> serverBuffs = new List<IBuff>();
        private AGameEntity parent;

        protected AGameEntity(GameEntityToken gameEntityToken)
        {
            GameEntityToken = gameEntityToken;
            // Starts empty; GameEntityFactory adds every balancing item after construction, and a
            // buff only reaches an item that exists by then.
            Inventory = new Inventory(null);
            BuffSystem = new BuffSystem(this);
        }

        public GameEntityToken GameEntityToken { get; private set; }
        public GameEntityToken ParentEntityToken { get; set; }
        public bool IsOwnEntity { get; set; }
        public Inventory Inventory { get; private set; }
        public BuffSystem BuffSystem { get; private set; }

        public AGameEntity Parent
        {
            get { return parent; }
            set { SetParent(value); }
        }

        public virtual void InitEntity() { }

        #region Inventory

        public double GetValue(int itemId) { return Inventory.GetValue(itemId); }
        public int GetIntValue(int itemId) { return Inventory.GetIntValue(itemId); }
        public bool SetValue(int itemId, double value, bool force = false) { return Inventory.SetValue(itemId, value, force); }
        public bool HasItem(int itemId) { return Inventory.HasItem(itemId); }
        public InventoryItem GetItem(int itemId) { return Inventory.GetItem(itemId); }
        public List<int> GetAllItemIDs() { return Inventory.GetAllItemIDs(); }
        public double GetValueWithScopes(int itemId, params int[] scopeIds) { return Inventory.GetValueWithScopes(itemId, scopeIds); }
        public int GetIntValueWithScopes(int itemId, params int[] scopeIds) { return Inventory.GetIntValueWithScopes(itemId, scopeIds); }
        public bool IsValueMaxedOut(int itemId) { return Inventory.IsMaxed(itemId); }

        #endregion

        #region Buffs

        public List<IBuff> ServerBuffs { get { return serverBuffs; } }

        public void AddServerBuff(IBuff buff)
        {
            // The buff joins serverBuffs before the cascade, because each descendant finds it by
            // reading serverBuffs through GetCascadingBuffForItemId.
            serverBuffs.Add(buff);
            BuffSystem.Apply(buff);
            CascadeBuffsToChildEntities();
        }

        public void RemoveServerBuff(IBuff buff)
        {
            // A buff sent again for removal is matched by its id.
            IBuff own = serverBuffs.Find(b => b == buff || b.BuffId == buff.BuffId);
            // An unknown buff changes nothing and triggers no cascade.
            if (own == null) return;
            serverBuffs.Remove(own);
            // The stored instance, not the argument, is taken off the item, as it is the one Apply
            // gave it.
            BuffSystem.Remove(own);
            CascadeBuffsToChildEntities();
        }

        /// <summary>
        /// The buffs on a property that come from this entity and its ancestors.
        /// </summary>
        public List<IBuff> GetCascadingBuffForItemId(int propertyId)
        {
            // The recursion bottoms out at the root, which makes the fresh list, so ancestors'
            // buffs come first: a grandparent buff A and an own buff B on the same property give
            // [A, B].
            List<IBuff> result = parent != null ? parent.GetCascadingBuffForItemId(propertyId) : new List<IBuff>();
            foreach (IBuff buff in serverBuffs)
            {
                if (buff.TargetItemId == propertyId) result.Add(buff);
            }
            return result;
        }

        public void CascadeBuffsToChildEntities()
        {
            // Walks the whole subtree depth first over a copy of the list. Each child rebuilds its
            // inherited buffs from scratch, so calling this twice applies nothing twice.
            foreach (AGameEntity child in children.ToArray())
            {
                child.BuffSystem.LookupForBuffsInParentEntities();
                child.CascadeBuffsToChildEntities();
            }
        }

        #endregion

        #region Tree

        public void SetParent(AGameEntity parentEntity)
        {
            // Setting the current parent again returns early, so the child is not added again;
            // null detaches without touching ParentEntityToken.
            if (parent == parentEntity) return;
            if (parent != null) parent.children.Remove(this);
            parent = parentEntity;
            if (parent != null)
            {
                ParentEntityToken = parent.GameEntityToken;
                parent.AddChildGameEntity(this);
            }
        }

        public AGameEntity GetParent() { return parent; }

        public void AddChildGameEntity(ITreeComponent entity)
        {
            AGameEntity child = entity as AGameEntity;
            if (child != null && !children.Contains(child)) children.Add(child);
        }

        public void RemoveChildGameEntity(ITreeComponent entity)
        {
            AGameEntity child = entity as AGameEntity;
            // The child's parent field is cleared only when it still points here; its
            // ParentEntityToken stays.
            if (child != null && children.Remove(child) && child.parent == this) child.parent = null;
        }

        /// <summary>
        /// A copy, so callers cannot change the tree through it.
        /// </summary>
        public List<AGameEntity> GetChildren() { return new List<AGameEntity>(children); }

        public bool TryGetChildEntity(GameEntityToken token, out AGameEntity entity)
        {
            entity = children.Find(child => child.GameEntityToken == token);
            return entity != null;
        }

        #endregion

        /// <summary>
        /// Back to the default values without buffs, before a full update from the server.
        /// </summary>
        public virtual void Reset()
        {
            // Buffs are taken off their items before the list is cleared; buffs inherited through
            // BuffSystem are left as they are.
            foreach (IBuff buff in serverBuffs) BuffSystem.Remove(buff);
            serverBuffs.Clear();
            Inventory.ResetToDefaultValues();
        }

        /// <summary>
        /// Cuts the entity out of the tree; it cannot be used afterwards.
        /// </summary>
        public virtual void Dispose()
        {
            // Children lose their parent field directly rather than through SetParent, since the
            // list is cleared right after.
            foreach (AGameEntity child in children.ToArray()) child.parent = null;
            children.Clear();
            if (parent != null) parent.children.Remove(this);
            parent = null;
            Inventory.Dispose();
        }
    }

    /// <summary>
    /// Puts buffs on the buffable properties of one entity: its own server buffs and the buffs
    /// cascading from its ancestors.
    /// </summary>
    public class BuffSystem
    {
        private readonly AGameEntity entity;
        /// <summary>
        /// Remembers what was applied from ancestors, so the next lookup can take exactly those off
        /// before applying the current ones.
        /// </summary>
        private readonly List<IBuff> inheritedBuffs = new List<IBuff>();

        public BuffSystem(AGameEntity entity)
        {
            this.entity = entity;
        }

        public void Apply(IBuff buff)
        {
            // A buff whose target item is missing or not buffable is ignored.
            BuffablePropertyItem item = entity.GetItem(buff.TargetItemId) as BuffablePropertyItem;
            if (item != null) item.AddBuff(buff);
        }

        public void Remove(IBuff buff)
        {
            BuffablePropertyItem item = entity.GetItem(buff.TargetItemId) as BuffablePropertyItem;
            if (item != null) item.RemoveBuff(buff);
        }

        /// <summary>
        /// Replaces the inherited buffs with those the parent chain holds now.
        /// </summary>
        public void LookupForBuffsInParentEntities()
        {
            foreach (IBuff buff in inheritedBuffs) Remove(buff);
            inheritedBuffs.Clear();
            AGameEntity parent = entity.GetParent();
            if (parent == null) return;
            // Example: if the parent chain holds one buff on item 7 and this entity holds items 5
            // and 7, item 5 finds nothing and item 7 applies that buff once.
            foreach (int itemId in entity.GetAllItemIDs())
            {
                foreach (IBuff buff in parent.GetCascadingBuffForItemId(itemId))
                {
                    inheritedBuffs.Add(buff);
                    Apply(buff);
                }
            }
        }
    }
}
