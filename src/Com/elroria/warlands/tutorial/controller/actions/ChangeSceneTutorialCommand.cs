/*
 * Tutorial action that loads a scene given as an int payload, together with the current kingdom
 * type from the game entity model.
 */
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.scenes.enums;
using com.elroria.warlands.scenes.model;
using com.elroria.warlands.scenes.signal;

namespace com.elroria.warlands.tutorial.controller.actions
{
    public class ChangeSceneTutorialCommand : com.elroria.warlands.tutorial.actions.ATutorialCommand
    {
        [Inject]
        public ISceneModelReader SceneModel { private get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModel { private get; set; }
    
        [Inject]
        public LoadSceneSignal LoadSceneSignal { private get; set; }
    
        private SceneEnum scene;

        public override void ParseInput(object payload)
        {
            scene = (SceneEnum) (int) payload;
        }

        public override void ExecuteAction()
        {
            // Asking for the scene that is already active does nothing, so the scene is not
            // reloaded.
            if ( scene != SceneModel.ActiveScene )
            {
                LoadSceneSignal.Dispatch( scene, GameEntityModel.CurrentKingdomType  );
            }
        }
    }
}
