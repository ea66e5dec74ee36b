/*
 * Binds only what the lock command needs: the signal, its command, a singleton model and a
 * singleton update signal. The test counts every LocksUpdatedSignal dispatch in updates. Each test
 * has its own instance, so the count and the model start empty.
 */
using com.elroria.warlands.network.locking.controller;
using com.elroria.warlands.network.lockSystem;
using com.elroria.warlands.network.lockSystem.model;
using com.elroria.warlands.network.lockSystem.signal;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.injector.api;
using strange.extensions.injector.impl;
using Xunit;

namespace Tests.UI
{
	/// <summary>
	/// The input lock: CustomLockSignal runs CustomLockCommand, which takes or releases a lock in
	/// LockSystemModel and then announces the change with LocksUpdatedSignal.
	/// </summary>
	public class LockSystemTests
	{
		readonly InjectionBinder binder = new InjectionBinder();
		readonly CustomLockSignal signal;
		readonly LockSystemModel model;
		int updates;

		public LockSystemTests()
		{
			binder.Bind<IInjectionBinder>().ToValue(binder);
			binder.Bind<ICommandBinder>().To<SignalCommandBinder>().ToSingleton();
			binder.Bind<LockSystemModel>().ToSingleton();
			binder.Bind<LocksUpdatedSignal>().ToSingleton();
			binder.GetInstance<ICommandBinder>().Bind<CustomLockSignal>().To<CustomLockCommand>();
			binder.GetInstance<LocksUpdatedSignal>().AddListener(() => updates++);
			signal = binder.GetInstance<CustomLockSignal>();
			model = binder.GetInstance<LockSystemModel>();
		}

		[Fact]
		public void ALockTakenTwiceHoldsUntilReleasedTwice()
		{
			signal.Dispatch(CustomLockReason.BattleInfo, "BattleInfo", true);
			signal.Dispatch(CustomLockReason.BattleInfo, "BattleInfo", true);
			// Two takes and one release still leave one hold, so HasLocks stays true.
			signal.Dispatch(CustomLockReason.BattleInfo, "BattleInfo", false);
			Assert.True(model.HasLocks);

			signal.Dispatch(CustomLockReason.BattleInfo, "BattleInfo", false);
			Assert.False(model.HasLocks);
			// The update signal fires on every dispatch, releases included: two takes plus two
			// releases make 4.
			Assert.Equal(4, updates);
		}

		[Fact]
		public void ReleasingALockThatIsNotHeldLeavesTheOthers()
		{
			signal.Dispatch(CustomLockReason.MessageWrite, "MessageWrite", true);
			// The same reason with another key releases nothing.
			signal.Dispatch(CustomLockReason.MessageWrite, "Other", false);
			// The same key under another reason releases nothing either, so a lock is named by
			// reason and key together.
			signal.Dispatch(CustomLockReason.BattleInfo, "MessageWrite", false);

			Assert.True(model.ContainsCustomLock(CustomLockReason.MessageWrite, "MessageWrite"));
			// "Other" was only released, never taken, so it does not exist.
			Assert.False(model.ContainsCustomLock(CustomLockReason.MessageWrite, "Other"));
		}
	}
}
