/*
 * World-map value object for one treasure, built on the shared world-map object base with the
 * treasure entity and object types. It holds a server status and a field-of-view flag, exposes the
 * identifier's Id as ID, and Update moves it to a new grid position.
 */
using Gen.Com.Elroria.Warlands.Base.Entity.Api;
using Gen.Com.Elroria.Warlands.Xml.Object;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.gameplay.treasures
{
    public class TreasureVO : AWorldmapObject
    {
        #region Properties

        public DataWorldMapObjectStatusNetwork.DataWorldMapObjectStatusType Status { get; set; }

        public bool InFieldOfView { get; set; }

        public int ID { get { return Identifier.Id; } }

        #endregion

        /// <summary>
        /// The id becomes the identifier whose Id is the key under which
        /// TreasuresGameObjectContainer stores this treasure's game object.
        /// </summary>
        public TreasureVO(int id) : base(DataEntityTypeNetwork.DataEntityTypeType.TREASURE, DataWorldMapObjectTypeNetwork.DataWorldMapObjectTypeType.TREASURE, id) { }

        #region Update Methods

        public void Update(DataITreasureNetwork treasure, IntVector2 position)
        {
            Position = position;
        }

        #endregion Update Methods

        public override string ToString()
        {
            return "Treasure: " + ID;
        }
    }
}
