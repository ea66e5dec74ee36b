/*
 * Immutable data for one loot bubble: a dictionary of loot amounts, grid coordinates, an entity id
 * and a lifetime. A lifetime of 0, the constructor default, makes the panel keep the bubble's own
 * lifetime.
 */
using System.Collections.Generic;
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.gameplay.lootBubbles.vo
{
    public class LootBubbleVO
    {
        public LootBubbleVO(Dictionary<int, int> lootamounts, IntVector2 coordinates, int entityId, float lifeTime = 0f )
        {
            LootAmounts = lootamounts;
            Coordinates = coordinates;
            EntityID = entityId;
            Lifetime = lifeTime;
        }

        public Dictionary<int, int> LootAmounts
        {
            get; private set;
        }

        public IntVector2 Coordinates
        {
            get; private set;
        }

        public int EntityID
        {
            get; private set;
        }

        public float Lifetime
        {
            get; private set;
        }
    }
}
