/*
 * Read-only view of a placed building. It exposes the building's ID, XML ID and balancing node,
 * grid and server coordinates and size, level and asset level, name, status and token, and
 * movable, damaged and under-construction flags.
 */
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;

using com.elroria.warlands.gameplay.location.enums;

using com.elroria.warlands.utils.helpers;


namespace com.elroria.warlands.gameplay.location.vos

{

    public interface IBasicBuildingVO

    {

        int ID { get; }


        /// <summary>
        /// This is the only member with a setter, so repositioning a building through this
        /// interface goes through it.
        /// </summary>
        IntVector2 Coordinates { get; set; }


        IntVector2 Size { get; }


        IntVector2 ServerCoordinates { get; }


        int XmlID { get; }


        BuildingItemXmlNodeVo XmlNode { get; }


        int Level { get; }


        int AssetLevel { get; }


        string Name { get; }


        BuildingStatus BuildingStatus { get; }


        BuildingToken Token { get; }

        /// <summary>

        /// flag, if building can be moved

        /// </summary>

        bool IsMoveable { get; }


        bool IsDamaged { get; }


        bool IsUnderConstruction { get; }
    }

}
