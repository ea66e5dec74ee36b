/*
 * Indexes world map object identifiers by tile position in a quad tree and answers which objects,
 * or which object types, sit on a tile or inside a rectangle. Init must be called first, because
 * it creates the tree. Positions are held as IntVector2 and converted to Vector2 for the tree.
 * Update is the entry point for placing an object: it moves an identifier that already has a
 * position and adds it otherwise.
 */
using System.Collections.Generic;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Cyralia.Components;
using UnityEngine;

namespace com.elroria.warlands.gameplay.worldmap
{
    using gameplay.gameEntity.entities.area.enums;
    using utils.helpers;

    public partial class WorldMapObjectModel
    {
        /// <summary>
        /// Coordinates of the last clicked WorldMapTile. Used to determine the way selected hero should move to.
        /// </summary>
        public IntVector2 LastCoordinatesClicked { get; set; }

        /// <summary>
        /// The tree is created in Init, and each member that touches it throws
        /// NullReferenceException if it is used before then.
        /// </summary>
        private IQuadTree<WorldMapObjectIdentifier> objects;

        public void Init(int worldWidth, int worldHeight)
        {
            objects = new QuadTree<WorldMapObjectIdentifier>(new Vector2(worldWidth, worldHeight), 20);
        }

        private void Add(WorldMapObjectIdentifier objectIdentifier, IntVector2 position)
        {
            objects.Insert(objectIdentifier, new Vector2(position.x, position.y));
        }

        /// <summary>
        /// The tree's Remove also takes a position, so the caller must pass the coordinates where
        /// the identifier was stored.
        /// </summary>
        public void Remove(WorldMapObjectIdentifier identifier, IntVector2 coords)
        {
            objects.Remove(new Vector2(coords.x, coords.y), identifier);
        }

        public void Move(WorldMapObjectIdentifier identifier, IntVector2 positionFrom, IntVector2 positionTo)
        {
            // Equal positions skip the remove and re-insert entirely.
            if (positionFrom != positionTo)
            {
                Remove(identifier, positionFrom);
                Add(identifier, positionTo);
            }
        }

        public bool IsTypeAtPosition(IntVector2 coords, DataEntityTypeNetwork.DataEntityTypeType type)
        {
            var ids = GetObjectsInPosition(coords);

            // Returns true as soon as any object on the tile has the type, and an empty tile
            // returns false.
            foreach (var id in ids)
            {
                if (id.ObjectType == type)
                {
                    return true;
                }
            }

            return false;
        }
        
        public bool TryGetTypeAtPosition(IntVector2 coords, DataEntityTypeNetwork.DataEntityTypeType type, out WorldMapObjectIdentifier identifier)
        {
            var ids = GetObjectsInPosition(coords);

            foreach (var id in ids)
            {
                if (id.ObjectType == type)
                {
                    identifier = id;
                    return true;
                }
            }

            // On a miss, the out value is a default identifier that callers must not treat as a
            // found object.
            identifier = new WorldMapObjectIdentifier();
            return false;
        }


        public void Update(WorldMapObjectIdentifier identifier, IntVector2 position)
        {
            // A stored identifier is moved from its recorded position, and an identifier with no
            // recorded position is inserted.
            if (TryGetPosition(identifier, out var oldPosition))
            {
                Move(identifier, oldPosition, position);
            }
            else
            {
                Add(identifier, position);
            }
        }

        public List<WorldMapObjectIdentifier> GetObjectsInPosition(IntVector2 coords)
        {
            return objects.Get(new Vector2(coords.x, coords.y));
        }

        public List<DataEntityTypeNetwork.DataEntityTypeType> GetObjectTypesInPosition(IntVector2 coords)
        {
            var idsInPosition = GetObjectsInPosition(coords);
            var objectTypesInPosition = new List<DataEntityTypeNetwork.DataEntityTypeType>();

            foreach (var id in idsInPosition)
            {
                objectTypesInPosition.Add(id.ObjectType);
            }

            return objectTypesInPosition;
        }

        public List<WorldMapObjectIdentifier> GetObjectsInPosition(IntVector2 coords,
                                                                   DataEntityTypeNetwork.DataEntityTypeType objType)
        {
            var objectsInPosition = GetObjectsInPosition(coords);
            List<WorldMapObjectIdentifier> typedObjects = new List<WorldMapObjectIdentifier>();

            for (int i = 0; i < objectsInPosition.Count; i++)
            {
                if (objectsInPosition[i].ObjectType == objType)
                    typedObjects.Add(objectsInPosition[i]);
            }

            return typedObjects;
        }

        public List<WorldMapObjectIdentifier> GetObjectsInsideRect(Rect visibleRect)
        {
            return objects.GetInsideArea(visibleRect);
        }

        public List<WorldMapObjectIdentifier> GetObjectsInsideRect(Rect visibleRect,
                                                                   DataEntityTypeNetwork.DataEntityTypeType objType)
        {
            var objectsInSpace = objects.GetInsideArea(visibleRect);

            // The loop walks backwards so that RemoveAt does not shift elements still to be
            // checked; the list from GetInsideArea is filtered in place and then returned.
            for (int i = objectsInSpace.Count - 1; i >= 0; i--)
            {
                if (objectsInSpace[i].ObjectType != objType)
                {
                    objectsInSpace.RemoveAt(i);
                }
            }

            return objectsInSpace;
        }

        public bool IsInRange(IntVector2 position, Rect visibleRect)
        {
            // Unity's Rect.Contains includes the minimum edges and excludes the maximum ones, so
            // for a rect starting at x 0 with width 10, x 10 is outside.
            return visibleRect.Contains(new Vector2(position.x, position.y));
        }
    }
}
