using System;
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;
using com.elroria.warlands.gameplay.location.view.castleview.factories.tilevo;

namespace com.elroria.warlands.gameplay.location.vos
{
    /// <summary>
    /// A fortification (keep, gate, wall, moat, tower) with the strip of tiles it covers. Its
    /// coordinates come from one of its tiles. Towers sort by id.
    /// </summary>
    public class FortificationBuildingVO : BuildingVO, IComparable<FortificationBuildingVO>
    {
        private readonly List<FortificationTileVO> tileVos = new List<FortificationTileVO>();

        public FortificationBuildingVO(BuildingItemXmlNodeVo xmlNode, int id) : base(xmlNode, id)
        {
        }

        public List<FortificationTileVO> TileVos
        {
            get { return tileVos; }
        }

        public void AppendTileVO(FortificationTileVO tileVO)
        {
            tileVos.Add(tileVO);
        }

        /// <summary>
        /// A single-tile fortification: the tile replaces any earlier one and gives the position.
        /// </summary>
        public void SetTileVO(FortificationTileVO tileVO)
        {
            tileVos.Clear();
            tileVos.Add(tileVO);
            SetPositionFromTileVO(tileVO);
        }

        public void SetPositionFromTileVO(FortificationTileVO tileVO)
        {
            Coordinates = tileVO.Position;
        }

        public void CopyTileVOs(List<FortificationTileVO> source)
        {
            tileVos.Clear();
            tileVos.AddRange(source);
        }

        public int CompareTo(FortificationBuildingVO other)
        {
            return other == null ? 1 : ID.CompareTo(other.ID);
        }
    }
}
