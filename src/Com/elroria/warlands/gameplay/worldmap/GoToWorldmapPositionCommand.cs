using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.utils.helpers;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// Moves the world map camera to a tile (the camera asks for the objects around it). Only the
    /// current kingdom's map is loaded, so a position in another kingdom is not shown.
    /// </summary>
    public class GoToWorldmapPositionCommand : Command
    {
        [Inject]
        public IntVector2 Position { get; set; }

        [Inject]
        public KingdomType KingdomType { get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModel { get; set; }

        [Inject]
        public MoveWorldMapCameraToPositionSignal MoveWorldMapCameraToPositionSignal { get; set; }

        public override void Execute()
        {
            if (KingdomType != GameEntityModel.CurrentKingdomType)
            {
                return;
            }
            MoveWorldMapCameraToPositionSignal.Dispatch(Position);
        }
    }
}
