using System.Collections.Generic;
using Cyralia.Components;

namespace com.elroria.warlands.gameplay.worldmap
{
    using utils.helpers;

    public partial class WorldMapObjectModel
    {
        /// <summary>
        /// The tile an object is indexed at; false when the object is not on the map (also before the
        /// map's index is made, as in the castle before the world map was shown).
        /// </summary>
        public bool TryGetPosition(WorldMapObjectIdentifier identifier, out IntVector2 position)
        {
            position = default(IntVector2);
            if (objects == null)
            {
                return false;
            }
            List<QuadTreePositionItem<WorldMapObjectIdentifier>> items = new List<QuadTreePositionItem<WorldMapObjectIdentifier>>();
            objects.GetAllItems(ref items);
            foreach (QuadTreePositionItem<WorldMapObjectIdentifier> item in items)
            {
                if (item.Parent.Equals(identifier))
                {
                    position = new IntVector2((int)item.Position.x, (int)item.Position.y);
                    return true;
                }
            }
            position = default(IntVector2);
            return false;
        }
    }
}
