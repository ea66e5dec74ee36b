using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.scenes.enums;
using com.elroria.warlands.scenes.model;
using com.elroria.warlands.scenes.signal;
using com.elroria.warlands.utils.helpers;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// Moves the world map camera to a tile (the camera asks for the objects around it); from the
    /// castle the map opens there (its entry camera position). Only the current kingdom's map is
    /// loaded, so a position in another kingdom is not shown; a player with one kingdom gets his
    /// positions in Limbo (StandardBattleReportParser), which is that kingdom.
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

        [Inject]
        public ISceneModelReader SceneModel { get; set; }

        [Inject]
        public WorldMapCameraStatusModel CameraStatusModel { get; set; }

        [Inject]
        public SwitchSceneSignal SwitchSceneSignal { get; set; }

        public override void Execute()
        {
            if (KingdomType != GameEntityModel.CurrentKingdomType && KingdomType != KingdomType.Limbo)
            {
                return;
            }
            if (SceneModel.ActiveScene != SceneEnum.Worldmap)
            {
                CameraStatusModel.EntryCameraPosition = Position;
                SwitchSceneSignal.Dispatch(GameEntityModel.CurrentKingdomType);
                return;
            }
            MoveWorldMapCameraToPositionSignal.Dispatch(Position);
        }
    }
}
