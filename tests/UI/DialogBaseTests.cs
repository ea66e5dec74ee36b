using com.elroria.warlands.maintenance.view;
using com.elroria.warlands.network.lockSystem.model;
using com.elroria.warlands.startup;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.layers;
using com.elroria.warlands.uiWidgets.DialogNavigator;
using com.elroria.warlands.uiWidgets.UIHelpers;
using com.elroria.warlands.utils;
using strange.extensions.context.impl;
using strange.extensions.injector.api;
using UnityEngine;
using Xunit;

namespace Tests.UI
{
	/// <summary>
	/// A dialog on the dialog base classes in the started program: opened by its signal, it loads
	/// its navigation bar, reports that it is on screen, and its close button closes it.
	/// </summary>
	public class DialogBaseTests
	{
		[Fact]
		public void ADialogLoadsItsNavigatorReportsItselfOnScreenAndClosesByItsCloseButton()
		{
			EngineLoop.Reset();
			try
			{
				var root = new GameObject("GameStrangeContextView");
				var contextView = root.AddComponent<GameStrangeContextView>();
				new GameObject("Canvas").AddComponent<CanvasView>().transform.SetParent(root.transform, false);
				EngineLoop.RunFrame();
				var context = (SingleContextSignalCommandMediationContext)contextView.context;
				IInjectionBinder binder = context.InjectionBinder;
				if (binder.GetBinding<LockSystemModel>() == null)
					binder.Bind<LockSystemModel>().ToSingleton();
				// No config binds this dialog's mediator yet.
				context.MediationBinder.Bind<MaintenanceDialogView>().To<MaintenanceDialogMediator>();
				// Dialogs wait for the sprite provider, which the asset bundles would bring.
				Singleton<SpriteProvider>.CreateInstance();
				ScreenIdentifier onScreen = null;
				binder.GetInstance<DialogIsOnScreensSignal>().AddListener(id => onScreen = id);

				var id = new ScreenIdentifier(DialogConstants.MaintenanceDialog, "Test");
				binder.GetInstance<OpenDialogSignal>().Dispatch(new OpenDialogVO(id), DialogPriority.ForceForeground);
				EngineLoop.RunFrames(2);
				var view = Object.FindObjectOfType<MaintenanceDialogView>();
				Assert.Equal(id, onScreen);
				Assert.NotNull(view.GetComponentInChildren<DialogNavigatorComponentView>());

				view.UI_OnCloseClicked();
				EngineLoop.RunFrame();
				Assert.Null(binder.GetInstance<IDialogModelReader>().CurrentDialog);
				Assert.False(Object.FindObjectOfType<DialogLayerView>().HasScreen(id));
			}
			finally
			{
				EngineLoop.Reset();
			}
		}
	}
}
