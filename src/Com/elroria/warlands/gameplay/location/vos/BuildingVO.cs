using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.location.helpers;
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.gameplay.location.vos
{
    /// <summary>
    /// One construction of an area, made from its balancing node and the server id (-1 for a
    /// building not yet placed). Its construction type, size, level and name come from the node;
    /// status and coordinates are set by the commands that read the server's building views.
    /// </summary>
    public class BuildingVO : IBasicBuildingVO
    {
        public BuildingVO(BuildingItemXmlNodeVo xmlNode) : this(xmlNode, -1)
        {
        }

        public BuildingVO(BuildingItemXmlNodeVo xmlNode, int id)
        {
            XmlNode = xmlNode;
            ID = id;
            Type = ConstructionTypeMapper.GetTypeForBuildingItemXml(xmlNode);
            BuildingStatus = BuildingStatus.Ready;
        }

        public int ID { get; private set; }

        public ConstructionType Type { get; private set; }

        public BuildingItemXmlNodeVo XmlNode { get; private set; }

        public IntVector2 Coordinates { get; set; }

        /// <summary>
        /// The server's cells of the area start ServerCoordinatesOffset cells before the client's
        /// grid on both axes (as ParseBuildingsCommand reads the ground items), so these are the
        /// coordinates moved by that offset; setting them moves the building.
        /// </summary>
        public IntVector2 ServerCoordinates
        {
            get { return Coordinates + new IntVector2(ServerCoordinatesOffset, ServerCoordinatesOffset); }
            set { Coordinates = value - new IntVector2(ServerCoordinatesOffset, ServerCoordinatesOffset); }
        }

        public const int ServerCoordinatesOffset = 180;

        public BuildingStatus BuildingStatus { get; set; }

        public IntVector2 Size
        {
            get { return new IntVector2(XmlNode.Width, XmlNode.Height); }
        }

        public int XmlID
        {
            get { return XmlNode.Id; }
        }

        public int Level
        {
            get { return XmlNode.Level; }
        }

        public int AssetLevel
        {
            get { return XmlNode.AssetLevel; }
        }

        public string Name
        {
            get { return XmlNode.Name; }
        }

        public BuildingToken Token
        {
            get { return new BuildingToken(ID, Type); }
        }

        public bool IsMoveable
        {
            get { return XmlNode.Moveable; }
        }

        /// <summary>
        /// A burning building is damaged until it is repaired.
        /// </summary>
        public bool IsDamaged
        {
            get { return BuildingStatus == BuildingStatus.Burning; }
        }

        /// <summary>
        /// True while a timed job (build, upgrade, demolish, repair) runs on the building.
        /// </summary>
        public bool IsUnderConstruction
        {
            get
            {
                return BuildingStatus == BuildingStatus.BuildInProgress
                    || BuildingStatus == BuildingStatus.UpgradeInProgress
                    || BuildingStatus == BuildingStatus.DemolishInProgress
                    || BuildingStatus == BuildingStatus.RepairInProgress;
            }
        }

        public override string ToString()
        {
            return "BuildingVO " + Name + " id " + ID + " (" + Type + ", " + BuildingStatus + ")";
        }
    }
}
