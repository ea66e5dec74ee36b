using System.Collections.Generic;
using UnityEngine;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// Pools the terrain decorations by terrain type and variant. A decoration is made from its
    /// definition's prefab when the pool of its kind is empty (a blank object with a
    /// TerrainObjectComponent when the definition has no prefab for it).
    /// </summary>
    public class TerrainObjectPooler : MonoBehaviour
    {
        private readonly Dictionary<TerrainType, TerrainObjectDefinition> definitions = new Dictionary<TerrainType, TerrainObjectDefinition>();
        private readonly Dictionary<long, Stack<TerrainObjectComponent>> pools = new Dictionary<long, Stack<TerrainObjectComponent>>();

        public void CreatePool(TerrainObjectDefinition definition)
        {
            definitions[definition.TerrainType] = definition;
        }

        public TerrainObjectComponent GetTerrainObject(WorldMapTerrainDefinition tile)
        {
            TerrainObjectDefinition definition;
            definitions.TryGetValue(tile.TerrainType, out definition);
            int variantIndex = VariantIndex(definition, tile.Variant);

            Stack<TerrainObjectComponent> pool;
            if (pools.TryGetValue(Key(tile.TerrainType, variantIndex), out pool) && pool.Count > 0)
            {
                return pool.Pop();
            }

            TerrainObjectComponent prefab = definition != null && variantIndex >= 0 ? definition.Variants[variantIndex] : null;
            TerrainObjectComponent created = prefab != null
                ? Instantiate(prefab)
                : new GameObject(tile.TerrainType.ToString()).AddComponent<TerrainObjectComponent>();
            created.TerrainType = tile.TerrainType;
            created.Variant = variantIndex;
            created.GO.SetActive(false);
            return created;
        }

        /// <summary>
        /// Hides the decoration; unless hideOnly, it also goes back to its pool for another tile
        /// (hideOnly keeps it for the tile it stands on).
        /// </summary>
        public void ReturnTerrainObject(TerrainObjectComponent terrainObject, bool hideOnly)
        {
            terrainObject.GO.SetActive(false);
            if (hideOnly)
            {
                return;
            }
            long key = Key(terrainObject.TerrainType, terrainObject.Variant);
            Stack<TerrainObjectComponent> pool;
            if (!pools.TryGetValue(key, out pool))
            {
                pool = new Stack<TerrainObjectComponent>();
                pools.Add(key, pool);
            }
            terrainObject.ObjectTransform.parent = transform;
            pool.Push(terrainObject);
        }

        private static int VariantIndex(TerrainObjectDefinition definition, int variant)
        {
            if (definition == null || definition.Variants.Count == 0)
            {
                return -1;
            }
            int index = (variant - 1) % definition.Variants.Count;
            return index < 0 ? index + definition.Variants.Count : index;
        }

        private static long Key(TerrainType terrainType, int variantIndex)
        {
            return ((long)terrainType << 32) | (uint)variantIndex;
        }
    }
}
