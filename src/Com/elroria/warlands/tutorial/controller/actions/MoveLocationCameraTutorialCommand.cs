/*
 * Tutorial action that moves the location camera to a world position and then sets a zoom level.
 * The payload is an object array of a Vector3 and an int zoom state.
 */
using com.elroria.warlands.gameplay.cameras.enums;
using com.elroria.warlands.gameplay.cameras.signal;
using com.elroria.warlands.gameplay.location.signals.camera;
using com.elroria.warlands.scenes.enums;
using com.elroria.warlands.scenes.model;
using UnityEngine;

namespace com.elroria.warlands.tutorial.controller.actions
{
    public class MoveLocationCameraTutorialCommand : com.elroria.warlands.tutorial.actions.ATutorialCommand
    {
        [Inject]
        public LocationCameraMoveToWorldPositionSignal LocationCameraMoveToWorldPositionSignal { private get; set; }

        [Inject]
        public ChangeCameraZoomSignal ChangeCameraZoomSignal { private get; set; }

        [Inject]
        public ISceneModelReader SceneModelReader{ private get; set; }

        private Vector3 position;
        private CameraZoomState zoomLevel;

        public override void ParseInput(object payload)
        {
            position = (Vector3)( (object[])payload )[0];
            // The zoom arrives as an int and is converted to CameraZoomState.
            zoomLevel = (CameraZoomState)(int)( (object[])payload )[1];
        }

        public override void ExecuteAction()
        {
            // Outside the Location scene both the move and the zoom are skipped, and the action
            // has no effect.
            if (SceneModelReader.ActiveScene == SceneEnum.Location)
            {
                LocationCameraMoveToWorldPositionSignal.Dispatch(position);
                ChangeCameraZoomSignal.Dispatch(zoomLevel);
            }
        }
    }
}
