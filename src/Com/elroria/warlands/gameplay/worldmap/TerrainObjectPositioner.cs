/*
 * Keeps pooled terrain decoration objects on the hex tiles inside the visible rectangle. Each
 * refresh first returns objects whose tile has left the rectangle to a TerrainObjectPooler, then
 * fills every tile in the rectangle that has no object yet. A tile's terrain comes from the
 * manager's terrain data model when WorldGOManager is set, and otherwise from a seeded hash of its
 * coordinates. Awake must build the pools and the dictionary before any placement. currentObjects
 * records which tile holds which object, and removals update it together with the pooler.
 */
using com.elroria.warlands.gameplay.location.view.camera;
using com.elroria.warlands.utils.helpers;
using UnityEngine;
using System.Collections.Generic;
using com.runevision.hash;

namespace com.elroria.warlands.gameplay.worldmap {
    public class TerrainObjectPositioner : MonoBehaviour {
        [SerializeField]
        private List<TerrainObjectDefinition> terrainDefinitions;

        /// <summary>
        /// Terrain types that got a pool in Setup; PlaceObject refuses any type not listed here.
        /// </summary>
        private List<TerrainType> cachedTerrainDefinitions;
        /// <summary>
        /// Holds one live object per tile coordinate; a tile already present is not placed again
        /// until its entry is removed.
        /// </summary>
        private Dictionary<IntVector2, TerrainObjectComponent> currentObjects;
        private TerrainObjectPooler objectPooler;
        /// <summary>
        /// Seeded with a fixed value, so the fallback terrain for a given coordinate is the same on
        /// every run.
        /// </summary>
        private XXHash hasher;

        /// <summary>
        /// Base height lift; CalculateTilePosition adds it once or twice depending on the tile's
        /// parity.
        /// </summary>
        [SerializeField]
        private float yObjectOffset = 0.01f;

        /// <summary>
        /// Makes the missing-manager warning log only once per component.
        /// </summary>
        bool hasWarnedAboutBogusData;

        public HeightMapTerrainWorldMapGOManager WorldGOManager { get; set; }

        public void Awake() {
            Setup();
        }

        public void Update() {
            VerifyCameraUpdates();
        }
     
        /// <summary>
        /// The pooler is added as a component on this GameObject and gets one pool per serialized
        /// definition before any object can be requested.
        /// </summary>
        private void Setup() {
            hasher = new XXHash(1337);
            cachedTerrainDefinitions = new List<TerrainType>();
            currentObjects = new Dictionary<IntVector2, TerrainObjectComponent>();
            objectPooler = gameObject.AddComponent<TerrainObjectPooler>();

            for (int i = 0; i < terrainDefinitions.Count; ++i) {
                ProcessTerrainDefinition(terrainDefinitions[i]);
            }
        }

        private void ProcessTerrainDefinition(TerrainObjectDefinition terrainDef) {
            cachedTerrainDefinitions.Add(terrainDef.TerrainType);
            objectPooler.CreatePool(terrainDef);
        }

        /// <summary>
        /// This path drives updates only while no manager is assigned, using the main camera's
        /// visible rectangle. Once a manager is set, the component disables itself, so Update stops
        /// and refreshes must come through the public overload.
        /// </summary>
        private void VerifyCameraUpdates() {
            if (WorldGOManager == null) {
                var cam = Camera.main;

                UpdateTiles(CameraTools.CalculateVisibleRect(cam, null));
            }
            else {
                enabled = false;

            }
        }

        /// <summary>
        /// Refreshes from the manager's camera status model, so WorldGOManager must be set before
        /// this is called or the property access throws.
        /// </summary>
        public void VerifyCameraUpdates(Rect visibleRect) {

            UpdateTiles(WorldGOManager.CameraStatusModel.VisibleRect);
        }

        /// <summary>
        /// Removal runs first, so the dictionary holds only tiles still in view before new ones are
        /// added. The loops start at the truncated corner and run inclusive to xMax and yMax; e.g.
        /// x = 2.5 with width 3 visits columns 2 to 5.
        /// </summary>
        private void UpdateTiles(Rect visibleRect) {

            RemoveInvisibleTiles(visibleRect);

            for (var x = (int)visibleRect.x; x <= visibleRect.xMax; x++) {
                for (var y = (int)visibleRect.y; y <= visibleRect.yMax; y++) {
                    AddTerrainObject(x, y);
                }
            }
        }

        /// <summary>
        /// Replaces whatever is on the tile with a Plain object of size 1, whatever the tile's real
        /// terrain. The old entry must leave currentObjects first, or AddPlainTerrainObject would
        /// skip the tile.
        /// </summary>
        public void ForcePlainTerrainObjectOnCoordinate(IntVector2 coordinate) {

            if (currentObjects.ContainsKey(coordinate)) {
                objectPooler.ReturnTerrainObject(currentObjects[coordinate], false);
                currentObjects.Remove(coordinate);
            }

            AddPlainTerrainObject(coordinate.x, coordinate.y);
        }

        /// <summary>
        /// Same replacement, but the new object is chosen the normal way, so the tile gets its own
        /// terrain back.
        /// </summary>
        public void ForceCorrectTerrainObjectOnCoordinate(IntVector2 coordinate) {

            if (currentObjects.ContainsKey(coordinate)) {
                objectPooler.ReturnTerrainObject(currentObjects[coordinate], false);
                currentObjects.Remove(coordinate);
            }

            AddTerrainObject(coordinate.x, coordinate.y);
        }

        private void AddTerrainObject(int x, int y) {

            var coordinate = new IntVector2(x, y);

            if (currentObjects != null && !currentObjects.ContainsKey(coordinate)) {

                WorldMapTerrainDefinition terrainDef = WorldGOManager != null ? WorldGOManager.TerrainDataModel.GetTerrainDefinition(x, y) : GetRandomTerrainDefinition(x, y);
                TerrainObjectComponent newObject = PlaceObject(terrainDef, coordinate);

                // A null result, for a terrain type without a pool, leaves the tile out of the
                // dictionary, so it is tried again on the next refresh.
                if (newObject != null && !currentObjects.ContainsKey(coordinate)) {
                    newObject.Coordinates = coordinate;
                    currentObjects.Add(coordinate, newObject);
                }

            }

        }

        private void AddPlainTerrainObject(int x, int y) {

            var coordinate = new IntVector2(x, y);

            if (currentObjects != null && !currentObjects.ContainsKey(coordinate)) {

                WorldMapTerrainDefinition terrainDef = new WorldMapTerrainDefinition(TerrainType.Plain, 1);
                TerrainObjectComponent newObject = PlaceObject(terrainDef, coordinate);

                if (newObject != null && !currentObjects.ContainsKey(coordinate)) {
                    newObject.Coordinates = coordinate;
                    currentObjects.Add(coordinate, newObject);
                }

            }

        }

        WorldMapTerrainDefinition GetRandomTerrainDefinition(int x, int y) {

            if(!hasWarnedAboutBogusData) {
                Debug.LogWarning("[TerrainObjectPositioner] Object positioner has no GOManager initialized: will create random objects!");
				hasWarnedAboutBogusData = true;
			}

            // The terrain type index is the coordinate hash modulo the number of TerrainType
            // values, and size is the same hash modulo 5 plus 1; e.g. hash 12 with 5 types gives
            // index 2 and size 3.
            TerrainType type = (TerrainType)(int)(hasher.GetHash(x, y) % System.Enum.GetValues(typeof(TerrainType)).Length);
            int size = (int)hasher.GetHash(x, y) % 5 + 1;
            return new WorldMapTerrainDefinition(type, size);
        }

        private void RemoveInvisibleTiles(Rect visibleRect) {

            if (currentObjects == null) {
                return;
            }

            // Keys are collected first because removing entries while enumerating the dictionary
            // would throw.
            var keysToRemove = new List<IntVector2>();

            foreach (var kvp in currentObjects) {
                var pos = kvp.Key;
                if (!visibleRect.Contains(new Vector2(pos.x, pos.y))) {
                    keysToRemove.Add(pos);
                }
            }

            for (int i = 0; i < keysToRemove.Count; i++) {
                objectPooler.ReturnTerrainObject(currentObjects[keysToRemove[i]], false);
                currentObjects.Remove(keysToRemove[i]);
            }
        }

        public TerrainObjectComponent PlaceObject(WorldMapTerrainDefinition tile, IntVector2 position) {
            // check for missing def
            if (!cachedTerrainDefinitions.Contains(tile.TerrainType)) {
                return null;
            }

            // The pooled object is positioned, re-parented under the positioner and activated if
            // it comes back inactive.
            var terrainComponentPosition = CalculateTilePosition(position.x, position.y);
            TerrainObjectComponent worldMapTerrainObject = objectPooler.GetTerrainObject(tile);

            worldMapTerrainObject.ObjectTransform.position = terrainComponentPosition;
            worldMapTerrainObject.ObjectTransform.parent = transform; //make sure it's parented to positioner
            if (!worldMapTerrainObject.GO.activeSelf) {
                worldMapTerrainObject.GO.SetActive(true);
            }

            return worldMapTerrainObject;
        }

        /// <summary>
        /// Unlike ReturnGameObject, this also drops the tile from currentObjects, so the next
        /// refresh can refill it; the two methods pass different flags to the pooler.
        /// </summary>
        public void ReturnObject(TerrainObjectComponent terrainObject) {
            currentObjects.Remove(terrainObject.Coordinates);
            objectPooler.ReturnTerrainObject(terrainObject, false);
        }

        public void ReturnGameObject(TerrainObjectComponent terrainObject) {
            objectPooler.ReturnTerrainObject(terrainObject, true);
        }

        /// <summary>
        /// Tiles with an even coordinate sum are lifted twice as high as odd ones; e.g. with the
        /// default 0.01, tile (2,4) is lifted 0.02 and tile (2,3) is lifted 0.01.
        /// </summary>
        private Vector3 CalculateTilePosition(int x, int y) {

            var offset = yObjectOffset; 
			if((x + y) % 2 == 0) {
				offset += yObjectOffset;
            }
            return WorldMapHelper.HexCoordinateToUnityPosition(new IntVector2(x, y), TilePositionType.Center) + new Vector3(0, offset, 0);
        }
    }
}
