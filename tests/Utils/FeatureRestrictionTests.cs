/*
 * Each tutorial step runs a fresh FeatureRestrictionTutorialCommand, whose parameters come from
 * the binder's object binding. The command changes restrictions through the singleton
 * FeatureRestrictionModel and FeatureRestrictionProvider. Every RestrictionChangedSignal dispatch
 * is recorded in order, so the tests can check which steps actually changed a feature's state.
 */
using System.Collections.Generic;
using com.elroria.warlands.restriction;
using com.elroria.warlands.tutorial.actions;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.injector.api;
using strange.extensions.injector.impl;
using Xunit;

namespace Tests.Utils
{
	/// <summary>
	/// Tutorial steps close and open features through FeatureRestrictionProvider; each closing
	/// counts, so a feature closed by two steps opens only when both have lifted it again.
	/// </summary>
	public class FeatureRestrictionTests
	{
		/// <summary>
		/// xUnit builds a new class instance for each test, so each test gets its own binder and
		/// fresh singletons.
		/// </summary>
		readonly InjectionBinder binder = new InjectionBinder();
		/// <summary>
		/// Holds the feature of each RestrictionChangedSignal dispatch, in dispatch order.
		/// </summary>
		readonly List<RestrictableFeature> changes = new List<RestrictableFeature>();

		public FeatureRestrictionTests()
		{
			binder.Bind<IInjectionBinder>().ToValue(binder);
			binder.Bind<ICommandBinder>().To<SignalCommandBinder>().ToSingleton();
			binder.Bind<FeatureRestrictionModel>().ToSingleton();
			binder.Bind<FeatureRestrictionProvider>().ToSingleton();
			binder.Bind<RestrictionChangedSignal>().ToSingleton();
			// Bound to itself without ToSingleton, so every GetInstance call builds and injects a
			// new command.
			binder.Bind<FeatureRestrictionTutorialCommand>().To<FeatureRestrictionTutorialCommand>();
			binder.GetInstance<RestrictionChangedSignal>().AddListener(changes.Add);
		}

		/// <summary>
		/// The binding is removed first so that each command receives this step's list rather than
		/// an earlier one. The list is the feature as an int followed by the allowed flag.
		/// </summary>
		void TutorialStep(RestrictableFeature feature, bool allowed)
		{
			binder.Unbind<object>();
			binder.Bind<object>().ToValue(new List<object> { (int)feature, allowed });
			binder.GetInstance<FeatureRestrictionTutorialCommand>().Execute();
		}

		[Fact]
		public void AFeatureClosedTwiceOpensOnlyAfterBothLiftIt()
		{
			var provider = binder.GetInstance<FeatureRestrictionProvider>();
			// Two closings and one lifting leave one closing still counted, so the feature stays
			// restricted. Ranking was never touched and stays open.
			TutorialStep(RestrictableFeature.EnterWorldMap, false);
			TutorialStep(RestrictableFeature.EnterWorldMap, false);
			TutorialStep(RestrictableFeature.EnterWorldMap, true);
			Assert.True(provider.IsFeatureRestricted(RestrictableFeature.EnterWorldMap));
			Assert.False(provider.IsFeatureRestricted(RestrictableFeature.Ranking));

			// The second lifting clears the last closing. The third lifting has no closing left to
			// undo, and the expected two changes show it sends no further signal.
			TutorialStep(RestrictableFeature.EnterWorldMap, true);
			TutorialStep(RestrictableFeature.EnterWorldMap, true);
			Assert.True(provider.IsFeatureAvailable(RestrictableFeature.EnterWorldMap));
			Assert.Equal(new[] { RestrictableFeature.EnterWorldMap, RestrictableFeature.EnterWorldMap }, changes);
		}

		[Fact]
		public void RemoveAllRestrictionsOpensAFeatureHeldSeveralTimes()
		{
			var provider = binder.GetInstance<FeatureRestrictionProvider>();
			// The feature is held twice, and a single RemoveAllRestrictions call drops both holds.
			provider.SetCustomRestriction(RestrictableFeature.OpenDialogs, true);
			provider.SetCustomRestriction(RestrictableFeature.OpenDialogs, true);
			provider.RemoveAllRestrictions(RestrictableFeature.OpenDialogs);
			Assert.False(provider.IsFeatureRestricted(RestrictableFeature.OpenDialogs));
		}
	}
}
