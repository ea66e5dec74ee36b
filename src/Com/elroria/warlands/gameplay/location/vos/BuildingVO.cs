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
        /// The server's grid starts at 180 on both axes (as for the expansions that the building
        /// list carries), the area's grid at 0: setting the server coordinates places the building
        /// there on the area's grid.
        /// </summary>
        public IntVector2 ServerCoordinates
        {
            get { return serverCoordinates; }
            set
            {
                serverCoordinates = value;
                Coordinates = new IntVector2(value.x - ServerGridOrigin, value.y - ServerGridOrigin);
            }
        }

        public const int ServerGridOrigin = 180;

        private IntVector2 serverCoordinates;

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
