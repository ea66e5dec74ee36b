using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.location.vos;

namespace com.elroria.warlands.gameplay.military.tools.provider
{
    /// <summary>
    /// Answers the building requirements of unit levels: a building id is one level of a
    /// building, and it is met by that level or a higher one of the same building.
    /// </summary>
    public class BuildingInfoProvider
    {
        [Inject]
        public BalancingXmlModel BalancingXmlModel { private get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModel { private get; set; }

        /// <summary>
        /// The level of the building id; 0 for an unknown id.
        /// </summary>
        public int GetBuildingLevel(int buildingId)
        {
            BuildingItemXmlNodeVo building = BalancingXmlModel.GetItemVO<BuildingItemXmlNodeVo>(buildingId);
            return building != null ? building.Level : 0;
        }

        /// <summary>
        /// True when one of the player's areas holds a built building whose level is the required
        /// one or upgrades from it (its downgrade chain reaches the required id). A building still
        /// being built or demolished does not count.
        /// </summary>
        public bool IsRequiredBuildingConstructedInAnyKingdom(int buildingId)
        {
            foreach (AreaEntity area in GameEntityModel.GetPlayerAreas(null))
            {
                if (area == null)
                {
                    continue;
                }
                foreach (BuildingVO building in area.GetConstructions())
                {
                    if (building.BuildingStatus != BuildingStatus.BuildInProgress && building.BuildingStatus != BuildingStatus.Demolished
                        && ReachesByDowngrade(building.XmlNode, buildingId))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private bool ReachesByDowngrade(BuildingItemXmlNodeVo building, int buildingId)
        {
            // The step limit guards against a loop in the balancing data.
            for (int steps = 0; building != null && steps < 100; steps++)
            {
                if (building.Id == buildingId)
                {
                    return true;
                }
                building = building.DowngradeBuildingId == 0 ? null : BalancingXmlModel.GetItemVO<BuildingItemXmlNodeVo>(building.DowngradeBuildingId);
            }
            return false;
        }
    }
}
