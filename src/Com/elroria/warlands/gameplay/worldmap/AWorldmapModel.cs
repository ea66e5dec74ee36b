/*
 * Keeps world map objects of one type, filed first by KingdomType and then by integer id, and
 * answers lookups by kingdom, by id across all kingdoms, and by owning player. The constructor
 * creates an empty inner dictionary for every KingdomType value, so the methods index
 * worldObjects[kingdomType] directly without checking the key. The query methods shown here build
 * new lists, so callers can change their results without touching the stored objects.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;

namespace com.elroria.warlands.gameplay.worldmap
{
    public abstract class AWorldmapModel<T> where T : AWorldmapObject
    {
        /// <summary>
        /// The outer key is the kingdom and the inner key is Identifier.Id, so an id is unique only
        /// within one kingdom.
        /// </summary>
        protected readonly Dictionary<KingdomType, Dictionary<int, T>> worldObjects;
        
        protected AWorldmapModel()
        {
            worldObjects = new Dictionary<KingdomType, Dictionary<int, T>>();
            
            // Enum.GetValues returns every declared KingdomType, so no defined kingdom is left
            // without a bucket.
            var kingdomTypeValues = (KingdomType[]) KingdomType.GetValues(typeof(KingdomType));
            
            for (var i = 0; i < kingdomTypeValues.Length; i++)
            {
                worldObjects.Add(kingdomTypeValues[i], new Dictionary<int, T>());
            }
        }


        /// <summary>
        /// Adds a newly created world object
        /// </summary>
        /// <param name="worldmapObject">The new world object instance</param>
        public virtual void AddWorldObject(T worldmapObject)
        {
            // Null objects are ignored silently.
            if (worldmapObject == null)
            {
                return;
            }

            // If the id is already present in that kingdom, the first object stays and the new one
            // is dropped rather than replacing it.
            if (!worldObjects[worldmapObject.KingdomType].ContainsKey(worldmapObject.Identifier.Id))
            {
                worldObjects[worldmapObject.KingdomType].Add(worldmapObject.Identifier.Id, worldmapObject);
            }
        }

        /// <summary>
        /// Removes a world object, in case of castles and outposts it has to be made sure that the destroyed object is removed, with this method
        /// </summary>
        /// <param name="kingdomType"></param>
        /// <param name="id">perfect identifier</param>
        public virtual void RemoveWorldObject(KingdomType kingdomType, int id)
        {
            // A missing id is a no-op, so removing the same object twice does nothing.
            var worldObject = GetWorldObject(kingdomType, id);
            if (worldObject != null)
                worldObjects[kingdomType].Remove(id);
        }

        public T FindWorldObject(int id)
        {
            // Scans the kingdoms in dictionary order and returns the first match, so if the same
            // id exists in two kingdoms only one of them is found; returns null when no kingdom
            // holds it.
            foreach (var kingdom in worldObjects)
            {
                var worldObject = GetWorldObject(kingdom.Key, id);
                if (worldObject != null)
                    return worldObject;
            }

            return null;
        }

        public T GetWorldObject(KingdomType kingdomType, int id)
        {
            // On a miss, TryGetValue leaves worldObject at its default, which is null because T is
            // a class.
            worldObjects[kingdomType].TryGetValue(id, out var worldObject);
            return worldObject;
        }
        
        public virtual List<T> GetWorldObjects(KingdomType kingdomType)
        {
            var objects = new List<T>();
            foreach (var worldObject in worldObjects[kingdomType].Values)
            {
                objects.Add(worldObject);
            }
            return objects;
        }

        public List<T> GetPlayerWorldObjects(KingdomType kingdomType, int playerId)
        {
            var objects = new List<T>();
            foreach (var worldObject in worldObjects[kingdomType].Values)
            {
                // Objects are split by PlayerId, and GetOtherWorldObjects returns the exact
                // complement of this list for the same arguments.
                if (worldObject.PlayerId == playerId)
                {
                    objects.Add(worldObject);
                }
            }
            return objects;
        }

        public List<T> GetOtherWorldObjects(KingdomType kingdomType, int playerId)
        {
            var objects = new List<T>();
            foreach (var worldObject in worldObjects[kingdomType].Values)
            {
                if (worldObject.PlayerId != playerId)
                {
                    objects.Add(worldObject);
                }
            }
            return objects;
        }

        public bool HasWorldObject(KingdomType kingdomType, int id)
        {
            return worldObjects[kingdomType].ContainsKey(id);
        }

        public virtual void Clear(KingdomType kingdomType)
        {
            // Clears only the objects of the kingdomType passed in; other kingdoms keep theirs.
            worldObjects[kingdomType].Clear();
        }
    }
}
