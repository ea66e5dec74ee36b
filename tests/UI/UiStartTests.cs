using System.Collections.Generic;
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
	/// as host/ makes it), a toast from the ToastShow console command, and the dialog of the
	/// ShowVersion console command with the device's back button, which closes the open dialog
	/// and with none asks to quit.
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

				// The typed ShowVersion opens its dialog and the device's back button closes it; with
				// no dialog open, back asks to quit, and the next back closes that question.
				var version = new ScreenIdentifier(DialogConstants.ConfirmationDialog, "Version");
				var quit = new ScreenIdentifier(DialogConstants.ConfirmationDialog, "QuitApp");
				var layer = Object.FindObjectOfType<DialogLayerView>();
				IDialogModelReader dialogs = binder.GetInstance<IDialogModelReader>();
				Assert.True(CommandHandlers.HandleCommand("ShowVersion"));
				Assert.Equal(version, dialogs.CurrentDialog.Id);
				Input.PressKey(KeyCode.Escape);
				EngineLoop.RunFrame();
				Assert.Null(dialogs.CurrentDialog);
				Assert.False(layer.HasScreen(version));
				Input.PressKey(KeyCode.Escape);
				EngineLoop.RunFrame();
				Assert.Equal(quit, dialogs.CurrentDialog.Id);
				Assert.True(layer.HasScreen(quit));
				Input.PressKey(KeyCode.Escape);
				EngineLoop.RunFrame();
				Assert.Null(dialogs.CurrentDialog);
				Assert.False(layer.HasScreen(quit));
				Assert.Contains(log, line => line.EndsWith("closed " + quit));
			}
			finally
			{
				Application.logMessageReceived -= onLog;
				EngineLoop.Reset();
			}
		}
	}
}
