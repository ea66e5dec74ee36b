using com.elroria.warlands.gameplay.cameras.enums;
using com.elroria.warlands.tutorial.playmaker;
using com.elroria.warlands.uiSystem;
using HutongGames.PlayMaker;
using UnityEngine;

namespace com.elroria.warlands.tutorial
{
	/// <summary>
	/// The new player's tutorial (the FSM of the template "Tutorials/NewPlayerTutorial", as the
	/// editor's FSM assets are not there): the advisor welcomes the player; after the advisor's
	/// button, the castle camera zooms out, so that the hero cave shows, an arrow points at the cave
	/// and the advisor tells of it; after the button again,
	/// the arrow and the advisor go, the hidden tutorial quest is finished, so the server gives the
	/// next quests, and the tutorial is finished.
	/// </summary>
	public class NewPlayerTutorial : MonoBehaviour
	{
		public const int HiddenQuestId = 108100000;
		/// <summary>Where the hero cave stands in the location scene.</summary>
		private static readonly Vector3 HeroCavePosition = new Vector3(-16, 0, -40);

		private void Awake()
		{
			var fsm = gameObject.AddComponent<PlayMakerFSM>().Fsm;
			fsm.AddState(new FsmState("Welcome",
				new RegisterToSignalAction { EventType = TutorialEventType.AdvisorButtonClicked },
				new AdvisorAction { TextId = "teaching_newPlayer_welcome_desc" })
				.AddTransition(TutorialEventType.AdvisorButtonClicked.ToString(), "HeroCave"));
			fsm.AddState(new FsmState("HeroCave",
				new MoveLocationCameraAction { Position = HeroCavePosition, ZoomLevel = CameraZoomState.MaxZoom },
				new IndicatorArrowScreenAction { ComponentName = "HeroCave", ObjectInWorldspace = true, PointerPosition = ScreenAnimationType.Top, DistanceToMove = 20f },
				new AdvisorAction { TextId = "teaching_newPlayer_heroCave_desc" })
				.AddTransition(TutorialEventType.AdvisorButtonClicked.ToString(), "Done"));
			fsm.AddState(new FsmState("Done",
				new IndicatorArrowOffAction(),
				new AdvisorOffAction(),
				new RegisterToSignalAction { EventType = TutorialEventType.AdvisorButtonClicked, Unregister = true },
				new FinishQuestAction { QuestId = HiddenQuestId },
				new FinishTutorialAction { TutorialIdToStartNext = -1 }));
		}
	}
}
