/*
 * Building contract on top of IAreaEntity: it checks whether a building fits at a grid destination
 * and builds, changes or removes building VOs. It can also ask whether a building, given by XML
 * name, is constructed or still under construction.
 */
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.gameplay.gameEntity.entities.area
{
	public interface IAreaBuildingModel
        : IAreaEntity
	{
		bool CanPlaceBuilding(IBasicBuildingVO building, IntVector2 destination);

		void Build(BuildingVO building);

		void ChangeBuilding(BuildingVO building);

		void RemoveBuilding(BuildingVO building);

	    bool IsBuildingConstructed(string buildingXmlName);

	    bool IsBuildingUnderConstruction(string buildingXmlName);
	}
}
