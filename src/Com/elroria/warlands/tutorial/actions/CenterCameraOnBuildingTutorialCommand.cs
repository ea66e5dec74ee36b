/*
 * Tutorial action that moves the location camera to a named building and then sets a zoom level.
 * The payload is an object array of the building's XML node name and an int zoom state.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.cameras.enums;
using com.elroria.warlands.gameplay.cameras.signal;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.location.signals.camera;
using com.elroria.warlands.gameplay.location.vos;

namespace com.elroria.warlands.tutorial.actions
{
    public class CenterCameraOnBuildingTutorialCommand: ATutorialCommand
    {
        [Inject]
        public IGameEntityModelReader GameEntityModelReader { private get; set; }

        [Inject]
        public LocationCameraMoveToBuildingSignal LocationCameraMoveToBuildingSignal { private get; set; }

        [Inject]
        public ChangeCameraZoomSignal ChangeCameraZoomSignal { private get; set; }

        private string buildingXmlName;
        private CameraZoomState zoom;

        public override void ParseInput(object payload)
        {
            buildingXmlName = (string) ( (object[]) payload )[ 0 ];
            // The second payload element is read as an int and converted to CameraZoomState.
            zoom = (CameraZoomState) (int) ( (object[]) payload )[ 1 ];
        }

        public override void ExecuteAction()
        {
            // Only Building constructions in the player's own active area are searched.
            List< BuildingVO > constructionVOs = GameEntityModelReader.OwnActiveArea.GetConstructions( ConstructionType.Building );
            
            for ( int i = 0; i < constructionVOs.Count; i++ )
            {
                // The first building whose XML node name matches wins, and the camera move is
                // dispatched before the zoom. If nothing matches, neither signal is sent.
                if ( constructionVOs[ i ].XmlNode.Name == buildingXmlName )
                {
                    LocationCameraMoveToBuildingSignal.Dispatch(constructionVOs[ i ]);
                    ChangeCameraZoomSignal.Dispatch(zoom);
                    return;
                }
            }
        }
    }
}
