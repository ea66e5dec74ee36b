/*
 * Compares the own player's level with LevelToCompare and fires one of LevelEquals, LevelGreater
 * or LevelLower per check. The entity model reader is fetched lazily inside GetCurrentPlayerLevel
 * rather than in OnEnter.
 */
using com.elroria.warlands.gameplay.gameEntity.model;
using HutongGames.PlayMaker;

namespace com.elroria.warlands.tutorial.playmaker
{

	/// <summary>
	/// Checks the player's level and fires FsmEvents accordingly.
	/// </summary>
	[ActionCategory("LOH-Tutorial")]
	[Tooltip("Checks the player level")]
	public class CheckPlayerLevel : PlaymakerTutorialFSMAction
	{
		public FsmBool EveryFrame;
		public FsmInt LevelToCompare;
		public FsmEvent LevelEquals;
		public FsmEvent LevelGreater;
		public FsmEvent LevelLower;

		private IGameEntityModelReader gameEntityModelReader;

		public override void OnEnter()
		{
			CheckLevel();
			if (EveryFrame.Value == false)
			{
				Finish();
			}
		}

		public override void OnUpdate()
		{
			CheckLevel();
		}

		private int GetCurrentPlayerLevel()
		{
			if (gameEntityModelReader == null)
			{
				gameEntityModelReader = manager.GetInjectedSingleton<IGameEntityModelReader>();
			}
			return gameEntityModelReader.OwnPlayer.GetLevel();
		}

		private void CheckLevel()
		{
			if (GetCurrentPlayerLevel() == LevelToCompare.Value)
			{
				Fsm.Event(LevelEquals);
				return;
			}
			// Reached only when the levels differ; the level is read again here, so for example
			// level 5 against 3 fires LevelGreater and level 2 against 3 fires LevelLower.
			Fsm.Event(GetCurrentPlayerLevel() > LevelToCompare.Value ? LevelGreater : LevelLower);
		}
	}
}
