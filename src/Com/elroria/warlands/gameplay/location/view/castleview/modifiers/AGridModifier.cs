using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.location.view.castleview.factories.tilevo;
using com.elroria.warlands.gameplay.location.vos;

namespace com.elroria.warlands.gameplay.location.view.castleview.modifiers
{
    /// <summary>
    /// One step of laying out the fortification tiles. The modifiers share the queue of tower
    /// buildings; a modifier that places a tower takes the next one from it.
    /// </summary>
    public abstract class AGridModifier
    {
        private Queue<FortificationBuildingVO> towers;

        public void SetTowers(Queue<FortificationBuildingVO> towers)
        {
            this.towers = towers;
        }

        public abstract void Modify(IList<FortificationTileVO> tileVos, IAreaFortificationModel fortificationModel);

        protected FortificationBuildingVO GetNextTowerVO()
        {
            return towers.Dequeue();
        }
    }
}
