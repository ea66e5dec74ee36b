/*
 * Compares the active scene from the scene model reader with SceneToCheck and fires IsInScene or
 * IsNotInScene, so one of the two events is raised on each check. The check runs once on entry and
 * then every frame only while EveryFrame is set.
 */
using com.elroria.warlands.scenes.enums;
using com.elroria.warlands.scenes.model;
using HutongGames.PlayMaker;

namespace com.elroria.warlands.tutorial.playmaker
{
	/// <summary>
	/// Checks for the current loaded scene and fires FsmEvents accordingly
	/// </summary>
	[ActionCategory("LOH-Tutorial")]
	[Tooltip("Checks if the game is in the given scene")]
	public class CheckCurrentSceneAction : PlaymakerTutorialFSMAction
	{
		public SceneEnum SceneToCheck;
		public FsmBool EveryFrame;
		public FsmEvent IsInScene;
		public FsmEvent IsNotInScene;

		private ISceneModelReader sceneModelReader;

		public override void OnEnter()
		{
			// The reader is kept between entries, so the injected singleton is looked up only the
			// first time the state is entered.
			if (sceneModelReader == null)
			{
				sceneModelReader = manager.GetInjectedSingleton<ISceneModelReader>();
			}

			CheckScene();

			if (EveryFrame.Value == false)
			{
				Finish();
			}
		}

		public override void OnUpdate()
		{
			CheckScene();
		}

		private void CheckScene()
		{
			if (sceneModelReader.ActiveScene == SceneToCheck)
			{
				Fsm.Event(IsInScene);
			}
			else
			{
				Fsm.Event(IsNotInScene);
			}
		}
	}
}
