/*
 * Looks up ObjectToLocate in the tutorial component registry and copies its position into
 * VariableToStore, or fires IfNoObjectsFound when nothing is registered under that name. The
 * action runs once per entry.
 */
using HutongGames.PlayMaker;

namespace com.elroria.warlands.tutorial.playmaker
{
	/// <summary>
	/// Searches for the given object and stores it's position in the given variable.
	/// </summary>
	[ActionCategory("LOH-Tutorial")]
	[Tooltip("Gets the position for a given registry object and stores in a variable.")]
	public class GetRegisteredObjectPosition : PlaymakerTutorialFSMAction
	{
		public FsmString ObjectToLocate;
		public FsmVector3 VariableToStore;
		public FsmBool LocalSpace;

		public FsmEvent IfNoObjectsFound;

		ITutorialRegistryComponentsModelReader registryModel;

		public override void OnEnter()
		{
			// The registry reader is fetched on every entry rather than kept in the field between
			// entries.
			registryModel = manager.GetInjectedSingleton<ITutorialRegistryComponentsModelReader>();

			if (registryModel.IsComponentRegistered(ObjectToLocate.Value))
			{
				VariableToStore.Value = registryModel.Get(ObjectToLocate.Value).Position;
			}
			else
			{
				Fsm.Event(IfNoObjectsFound);
			}

			// Finish runs in both branches, so the action never waits for an update.
			Finish();
		}
	}
}
