/*
 * Relays each animator state change to AnimatorStateChanged and drops the layer index, so the
 * scaffolding component can react when animations end.
 */
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;

using UnityEngine;

namespace com.elroria.warlands.gameplay.location.components.buildings.utils
{
	public class ScaffholdingAnimatorStateListener : MonoBehaviour, IAnimatorStateNotifyable<ScaffholdingState>
	{
		public event GenericEvent<ScaffholdingState> AnimatorStateChanged;

		public void StateChanged(int layerIndex, ScaffholdingState newState)
		{
			AnimatorStateChanged.Fire(newState);
		}
	}
}
