/*
 * Starts the full program from GameStrangeContextView with a canvas and runs one frame so its
 * bindings exist. It then raises EasyTouch taps directly while switching the input manager's state
 * and dispatching custom locks.
 */
using com.elroria.warlands.gameplay.input;
using com.elroria.warlands.network.lockSystem;
using com.elroria.warlands.network.lockSystem.signal;
using com.elroria.warlands.startup;
using com.elroria.warlands.uiSystem;
using strange.extensions.context.impl;
using strange.extensions.injector.api;
using UnityEngine;
using Xunit;

namespace Tests.UI
{
	/// <summary>
	/// The game's input in the started program: a tap reaches the actions of the current input
	/// state only, and a lock blocks it until the lock is released.
	/// </summary>
	public class InputTests
	{
		[Fact]
		public void ATapReachesTheCurrentStatesActionsUnlessALockBlocksInput()
		{
			EngineLoop.Reset();
			try
			{
				var root = new GameObject("GameStrangeContextView");
				var contextView = root.AddComponent<GameStrangeContextView>();
				new GameObject("Canvas").AddComponent<CanvasView>().transform.SetParent(root.transform, false);
				EngineLoop.RunFrame();
				IInjectionBinder binder = ((SingleContextSignalCommandMediationContext)contextView.context).InjectionBinder;
				IInputManager input = binder.GetInstance<IInputManager>();
				int taps = 0;
				input.AddAction(ActionSet.WorldmapDefault, Touches.SimpleTap, gesture => taps++);
				// Marks the action sets as changed after the new action, before any tap is raised.
				input.SetDirty();

				// CastleViewDefault does not use the WorldmapDefault set, so the tap is not
				// counted.
				input.State = InputManagerState.CastleViewDefault;
				EasyTouch.Raise(EasyTouch.EvtType.On_SimpleTap, new Gesture());
				Assert.Equal(0, taps);

				input.State = InputManagerState.WorldMapDefault;
				var customLock = binder.GetInstance<CustomLockSignal>();
				// true takes the lock; the tap in the right state still does not count while it is
				// held.
				customLock.Dispatch(CustomLockReason.BattleInfo, "Test", true);
				EasyTouch.Raise(EasyTouch.EvtType.On_SimpleTap, new Gesture());
				Assert.Equal(0, taps);

				// false releases it, and the next tap is counted once.
				customLock.Dispatch(CustomLockReason.BattleInfo, "Test", false);
				EasyTouch.Raise(EasyTouch.EvtType.On_SimpleTap, new Gesture());
				Assert.Equal(1, taps);
			}
			finally
			{
				// Resets in finally so later tests start from a fresh loop even after a failed
				// assertion.
				EngineLoop.Reset();
			}
		}
	}
}
