/*
 * Builds world-map paths for a hero with PathFinder, using the injected terrain and map-object
 * models. CreatePathVOForHero always adds the player's own active area to the objects passed as
 * ignored. It treats a missing or zero-length path alike, returning null. GetPathDirectionsForAfar
 * drops the path's final step and returns the remaining directions, or an empty list when there is
 * no path.
 */
using System.Collections.Generic;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.pathfinding;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.gameplay.Pathfinding.Factory
{
    public class WorldMapPathFactory
    {
        private const int AdditionalRangeGap = 10;

        private HashSet<IntVector2> tilesInRange;

        public WorldMapPathFactory()
        {
        }

        /// <summary>
        /// Injected properties can be set from outside but only read here. The injector must fill
        /// them before any method runs.
        /// </summary>
        [Inject]
        public WorldMapObjectModel WorldMapObjectModel { private get; set; }

        [Inject]
        public ICastleModelReader CastleModel { private get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModel { private get; set; }

        [Inject]
        public BalancingXmlModel BalancingXmlModel { private get; set; }

        [Inject]
        public ITerrainDataModelReader TerrainDataModel { private get; set; }

        public PathVO CreatePathVOForHero(HeroVO hero, IntVector2 destination, HashSet<WorldMapObjectIdentifier> objectsToIgnore = null)
        {
            if (null == objectsToIgnore)
            {
                objectsToIgnore = new HashSet<WorldMapObjectIdentifier>();
            }
            // The caller's set is changed in place and keeps this entry afterward. OwnActiveArea
            // must be set, since its entity id is read here.
            objectsToIgnore.Add(new WorldMapObjectIdentifier(DataEntityTypeNetwork.DataEntityTypeType.AREA, this.GameEntityModel.OwnActiveArea.GameEntityToken.EntityId));
            PathVO path = PathFinder.FindPath(hero.Position, destination, this.TerrainDataModel, this.WorldMapObjectModel, objectsToIgnore, false);
            if (null == path)
            {
                return null;
            }
            // A zero-length path is turned into null, so callers only need to check for null.
            return path.PathLength == 0 ? null : path;
        }

        public List<int> GetPathDirectionsForAfar(HeroVO hero, IntVector2 destination, HashSet<WorldMapObjectIdentifier> objectsToIgnore)
        {
            var directions = new List<int>();
            PathVO pathToDestination = this.CreatePathVOForHero(hero, destination, objectsToIgnore);
            if (null != pathToDestination)
            {
                // The final step is removed before directions are read.
                pathToDestination.RemoveLastStep();
                directions = pathToDestination.GetDirections();
            }
            return directions;
        }
    }
}
