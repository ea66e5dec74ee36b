/*
 * Starts the program's root context with a canvas and opens a maintenance dialog, which carries
 * the navigation bar, in front. The tests then press the bar's buttons and record what
 * OpenDialogSignal carries. Each test resets EngineLoop in finally, so its objects and frames do
 * not reach the next test even when an assertion fails.
 */
using com.elroria.warlands.gameplay.kingdoms.enums;
using com.elroria.warlands.gameplay.kingdoms.vo;
using com.elroria.warlands.maintenance.view;
using com.elroria.warlands.network.lockSystem.model;
using com.elroria.warlands.startup;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiWidgets.DialogNavigator;
using com.elroria.warlands.uiWidgets.UIHelpers;
using com.elroria.warlands.utils;
using strange.extensions.context.impl;
using strange.extensions.injector.api;
using UnityEngine;
using Xunit;

namespace Tests.Shop
{
	/// <summary>
	/// A dialog's navigation bar with the mediator that UIConfig binds: its kingdom button opens
	/// the kingdom chooser in front, listing only unlocked kingdoms.
	/// </summary>
	public class DialogNavigatorTests
	{
		/// <summary> Opens a dialog (with its navigation bar) in the started program. </summary>
		static IInjectionBinder OpenADialog()
		{
			EngineLoop.Reset();
			var root = new GameObject("GameStrangeContextView");
			var contextView = root.AddComponent<GameStrangeContextView>();
			// The canvas goes under the root view. The false argument keeps its local position
			// rather than its world position.
			new GameObject("Canvas").AddComponent<CanvasView>().transform.SetParent(root.transform, false);
			// One frame lets the context view start and create its context.
			EngineLoop.RunFrame();
			// The cast assumes this context type. Any other type throws an InvalidCastException.
			var context = (SingleContextSignalCommandMediationContext)contextView.context;
			IInjectionBinder binder = context.InjectionBinder;
			// Binds the lock model only if nothing has bound it yet, since a second Bind would add
			// a duplicate binding.
			if (binder.GetBinding<LockSystemModel>() == null)
				binder.Bind<LockSystemModel>().ToSingleton();
			// Maps the maintenance view to its mediator so that the opened dialog gets one.
			context.MediationBinder.Bind<MaintenanceDialogView>().To<MaintenanceDialogMediator>();
			Singleton<SpriteProvider>.CreateInstance();
			binder.GetInstance<OpenDialogSignal>().Dispatch(new OpenDialogVO(new ScreenIdentifier(DialogConstants.MaintenanceDialog, "Test")), DialogPriority.ForceForeground);
			// Two frames for the dispatched dialog to be instantiated and mediated before the
			// buttons are pressed.
			EngineLoop.RunFrames(2);
			return binder;
		}

		[Fact]
		public void TheKingdomButtonOpensTheKingdomChooser()
		{
			try
			{
				IInjectionBinder binder = OpenADialog();
				OpenDialogVO opened = null;
				DialogPriority priority = DialogPriority.Enqueue;
				// The listener is added after the dialog has opened, so it records only what the
				// button dispatches. The defaults are null and Enqueue, so an assertion fails if
				// no dispatch comes.
				binder.GetInstance<OpenDialogSignal>().AddListener((vo, p) => { opened = vo; priority = p; });

				Object.FindObjectOfType<DialogNavigatorComponentView>().UI_OnKingdomButtonPress();

				Assert.Equal("KingdomChooseDialog", opened.Id.AssetId);
				Assert.Equal(DialogPriority.ForceForeground, priority);
				// The properties are cast to the kingdom chooser's type. A different type throws
				// an InvalidCastException.
				Assert.Equal(KingdomChooseDialogType.OnlyUnlocked, ((KingdomChooseWindowPropertiesVO)opened.Properties).KingdomChooseDialogType);
			}
			finally
			{
				EngineLoop.Reset();
			}
		}

		[Fact]
		public void TheGemsButtonOpensThePaymentShopInFront()
		{
			try
			{
				IInjectionBinder binder = OpenADialog();
				var opened = new System.Collections.Generic.List<string>();
				// Id and priority are joined into one string, so one assertion checks both and
				// also checks that just one dialog opened.
				binder.GetInstance<OpenDialogSignal>().AddListener((vo, p) => opened.Add(vo.Id.AssetId + " " + p));

				Object.FindObjectOfType<DialogNavigatorComponentView>().UI_OnGemButtonPress();

				Assert.Equal(new[] { DialogConstants.ShopDialog + " " + DialogPriority.ForceForeground }, opened);
			}
			finally
			{
				EngineLoop.Reset();
			}
		}
	}
}
