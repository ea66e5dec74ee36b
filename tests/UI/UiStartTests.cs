using System.Collections.Generic;
using com.elroria.warlands.commons.view.dialog.vos;
using com.elroria.warlands.network.lockSystem.model;
using com.elroria.warlands.startup;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.layers;
using Opencoding.CommandHandlerSystem;
using strange.extensions.context.impl;
using strange.extensions.injector.api;
using UnityEngine;
using Xunit;

namespace Tests.UI
{
	/// <summary>
	/// The UI of the started program: the start scene (root context view with the canvas under it,
	/// as host/ makes it), a toast from the ToastShow console command, and a dialog that is opened
	/// and closed by its signals.
	/// </summary>
	public class UiStartTests
	{
		[Fact]
		public void StartedProgramShowsAToastAndOpensAndClosesADialog()
		{
			EngineLoop.Reset();
			var log = new List<string>();
			Application.LogCallback onLog = (message, stackTrace, type) => log.Add(message);
			Application.logMessageReceived += onLog;
			try
			{
				var root = new GameObject("GameStrangeContextView");
				var contextView = root.AddComponent<GameStrangeContextView>();
				var canvas = new GameObject("Canvas");
				canvas.transform.SetParent(root.transform, false);
				canvas.AddComponent<CanvasView>();
				EngineLoop.RunFrame();
				IInjectionBinder binder = ((SingleContextSignalCommandMediationContext)contextView.context).InjectionBinder;
				// The lock model when its config is not built.
				if (binder.GetBinding<LockSystemModel>() == null)
					binder.Bind<LockSystemModel>().ToSingleton();

				// The location scene opens the toast panel on the priority layer.
				binder.GetInstance<OpenPanelSignal>().Dispatch(new OpenPanelVO(new ScreenIdentifier(PanelConstants.ToastPanel), PanelLayerEnum.PriorityPanels));
				ToastConsoleCommands.Register(binder.GetInstance<ShowToastSignal>());
				Assert.True(CommandHandlers.HandleCommand("ToastShow"));
				Assert.Contains(log, line => line.StartsWith("Toast: "));

				var id = new ScreenIdentifier(DialogConstants.ConfirmationDialog, "Test");
				var layer = Object.FindObjectOfType<DialogLayerView>();
				binder.GetInstance<OpenDialogSignal>().Dispatch(new OpenDialogVO(id, new ConfirmationDialogVO("Title", "Text")), DialogPriority.ForceForeground);
				Assert.Equal(id, binder.GetInstance<IDialogModelReader>().CurrentDialog.Id);
				Assert.True(layer.HasScreen(id));

				binder.GetInstance<CloseDialogSignal>().Dispatch(id);
				Assert.Null(binder.GetInstance<IDialogModelReader>().CurrentDialog);
				Assert.False(layer.HasScreen(id));
				Assert.Contains(log, line => line.EndsWith("closed " + id));
			}
			finally
			{
				Application.logMessageReceived -= onLog;
				EngineLoop.Reset();
			}
		}
	}
}
