/*
 * Registers the UI system with the StrangeIoC context: the dialog and panel models and their
 * signals as shared bindings, each UI signal to the command it runs, and each layer or widget view
 * to its mediator. Each override calls its base first, so the base bindings exist before these are
 * added.
 */
using com.elroria.warlands.startup.strange;
using com.elroria.warlands.uiSystem.events;
using UnityEngine;
using strange.extensions.injector.api;
using com.elroria.warlands.network.lockSystem.model;
using com.elroria.warlands.restriction;
using strange.extensions.command.api;
using com.elroria.warlands.scenes.model;
using strange.extensions.mediation.api;
using com.elroria.warlands.uiSystem.components;
using com.elroria.warlands.uiSystem.layers;
using com.elroria.warlands.startup;
using com.elroria.warlands.uiWidgets.DialogNavigator;
using com.elroria.warlands.startup.signal;
using com.elroria.warlands.utils;
using com.elroria.warlands.commons.view.dialog.confirmation;

namespace com.elroria.warlands.uiSystem
{
	public class UIConfig : AStrangeConfig
	{
		public override void SetupBindings( IInjectionBinder injectionBinder )
		{
			base.SetupBindings( injectionBinder );

			// CloseDialogCommand and BackButtonPressedCommand inject DialogModel by its concrete
			// type; the IDialogModelReader binding is added alongside it.
			BindSingletonToInterface<DialogModel, IDialogModelReader>( injectionBinder );
			BindSingleton<DialogAddedToModelSignal>( injectionBinder );
			// CloseDialogCommand dispatches this signal and the history and queue signals; a
			// listener only hears those dispatches if it holds the same instance the command was
			// given.
			BindSingleton<DialogRemovedFromModelSignal>( injectionBinder );
			BindSingleton<DialogPushedToHistorySignal>( injectionBinder );
			BindSingleton<DialogIsOnScreensSignal>( injectionBinder );
			BindSingleton<PanelIsOnScreensSignal>( injectionBinder );
			BindSingleton<DialogTakenFromHistorySignal>( injectionBinder );
			BindSingleton<DialogTakenFromQueueSignal>( injectionBinder );
			BindSingleton<DialogModelHistoryClearedSignal>( injectionBinder );
			BindSingleton<DialogHistoryResetSignal>( injectionBinder );

			// ClosePanelCommand and ClosePanelsByTypeCommand inject PanelModel by its concrete
			// type and dispatch PanelRemovedFromModelSignal, which is bound on the next line.
			BindSingletonToInterface<PanelModel, IPanelModelReader>( injectionBinder );
			BindSingleton<PanelAddedToModelSignal>( injectionBinder );
			BindSingleton<PanelRemovedFromModelSignal>( injectionBinder );
			BindSingleton<ResourcePanelVisibilityUpdateSignal>( injectionBinder );
			BindSingleton<PanelContentUpdatedSignal>( injectionBinder );

			BindSingleton<DialogTabChangedSignal>( injectionBinder );
			BindSingleton<FadeOutDialogPanelsSignal>( injectionBinder );
			BindSingleton<LockAllDialogScrollsSignal>( injectionBinder );
			BindSingleton<FullScreenDialogOnScreenSignal>( injectionBinder );
			BindSingleton<EnableUILoadTestSignal>( injectionBinder );
			BindSingleton<ShowToastSignal>( injectionBinder );
			BindSingleton<HideTutorialLayerSignal>( injectionBinder );
			BindSingleton<UpdateEachSecondSignal>( injectionBinder );
			// The dialog navigator shows the kingdom switches; no kingdom config binds the signal.
			BindSingleton<gameplay.kingdoms.controller.SwitchToKingdomSignal>( injectionBinder );
		}

		public override void SetupCommandBindings( ICommandBinder commandBinder )
		{
			base.SetupCommandBindings( commandBinder );

			// Dispatching a bound signal makes StrangeIoC create and run the command, with the
			// dispatch arguments injected by type; for example, CloseDialogSignal's
			// ScreenIdentifier fills CloseDialogCommand.DialogIdParameter.
			commandBinder.Bind<OpenDialogSignal>().To<OpenDialogCommand>();
			commandBinder.Bind<CloseDialogSignal>().To<CloseDialogCommand>();
			commandBinder.Bind<OpenPanelSignal>().To<OpenPanelCommand>();
			commandBinder.Bind<ClosePanelSignal>().To<ClosePanelCommand>();
			// The string dispatched with this signal is injected as
			// ClosePanelsByTypeCommand.PanelAssetName.
			commandBinder.Bind<ClosePanelsOfTypeSignal>().To<ClosePanelsByTypeCommand>();
			commandBinder.Bind<CloseHistoryDialogsSignal>().To<CloseHistoryDialogsCommand>();
			commandBinder.Bind<BackButtonPressedSignal>().To<BackButtonPressedCommand>();
			commandBinder.Bind<CloseGameSignal>().To<CloseGameCommand>();
		}

		public override void SetupMediatorBindings( IMediationBinder mediationBinder )
		{
			base.SetupMediatorBindings( mediationBinder );

			// StrangeIoC creates the bound mediator when a view of the bound type registers with
			// the context.
			mediationBinder.Bind<CanvasView>().To<CanvasMediator>();
			mediationBinder.Bind<DialogLayerView>().To<DialogLayerMediator>();
			// One generic mediator serves both the panel layer and the call-out layer, closed over
			// each view type.
			mediationBinder.Bind<PanelLayerView>().To<PanelLayerMediator<PanelLayerView>>();
			mediationBinder.Bind<PriorityPanelsLayerView>().To<PriorityPanelLayerMediator>();
			mediationBinder.Bind<CallOutPanelLayerView>().To<PanelLayerMediator<CallOutPanelLayerView>>();

			mediationBinder.Bind<ToastPanelView>().To<ToastPanelMediator>();
			mediationBinder.Bind<DialogNavigatorComponentView>().To<DialogNavigatorComponentMediator>();
			mediationBinder.Bind<ConfirmationDialogView>().To<ConfirmationDialogMediator>();
		}
	}
}
