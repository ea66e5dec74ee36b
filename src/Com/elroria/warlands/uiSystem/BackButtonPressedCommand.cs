/*
 * Handles a back-button press, unless the back feature is restricted, a lock is held or the
 * current dialog refuses back-closing. If a dialog is in history or queued, it closes the current
 * dialog through CloseDialogSignal. Otherwise it opens a quit confirmation whose OK button
 * dispatches CloseGameSignal.
 */
using System.Collections.Generic;
using com.elroria.warlands.commons.view.dialog.vos;
using com.elroria.warlands.network.lockSystem.model;
using com.elroria.warlands.restriction;
using com.elroria.warlands.scenes.model;
using com.elroria.warlands.startup.signal;
using com.elroria.warlands.uiSystem.events;
using Elroria.Core.Localization;
using strange.extensions.command.impl;

namespace com.elroria.warlands.uiSystem
{
	public class BackButtonPressedCommand : Command
	{
		#region Injection

		[Inject]
		public CloseDialogSignal CloseDialogSignal { private get; set; }

		[Inject]
		public OpenDialogSignal OpenDialogSignal { private get; set; }

		[Inject]
		public DialogModel DialogModel { private get; set; }

		[Inject]
		public LockSystemModel LockSystemModel { private get; set; }

        [Inject]
        public FeatureRestrictionProvider FeatureRestrictionProvider { private get; set; }

        /// <summary>
        /// The scene mode decides which queued dialogs count when choosing between closing a dialog
        /// and showing the quit prompt.
        /// </summary>
        [Inject]
        public ISceneModelReader SceneModel { private get; set; }

		/// <summary>
		/// Dispatched only from YesCallback, after the player confirms quitting.
		/// </summary>
		[Inject]
		public CloseGameSignal CloseGameSignal { private get; set; }

		#endregion

		public override void Execute()
		{
            // Any one of these ends the press with no effect, so a current dialog with
            // BackButtonCloseable false keeps back from closing it and from reaching the quit
            // prompt.
            if (FeatureRestrictionProvider.IsFeatureRestricted(RestrictableFeature.AndroidBackButton)
				|| LockSystemModel.HasLocks
				|| (DialogModel.CurrentDialog != null && !DialogModel.CurrentDialog.BackButtonCloseable))
				return;

			// If a dialog is open (history holds the current one) or waits in the queue for the
			// current scene mode, back closes the current one. This reads CurrentDialog.Id, so a
			// current dialog is expected whenever either check is true. Otherwise a quit
			// confirmation opens with ForceForeground.
			if (DialogModel.HasDialogsInHistory || DialogModel.HasDialogsInQueue( SceneModel.SceneMode ))
				CloseDialogSignal.Dispatch( DialogModel.CurrentDialog.Id );
			else
                OpenDialogSignal.Dispatch( new OpenDialogVO( new ScreenIdentifier( DialogConstants.ConfirmationDialog, "QuitApp" ),
				                                             new ConfirmationDialogVO( Localize.Text( "general_closeGame_title" ),
                                                                                       Localize.Text( "general_closeGame_desc" ),
				                                                                       new List<ConfirmationDialogButtonVO>
					                                                       { new ConfirmationDialogButtonVO( Localize.Text( "general_cancel_button" ), null ),
					                                                         new ConfirmationDialogButtonVO( Localize.Text( "general_ok_button" ), new GenericEvent( YesCallback ) ) } ) ),
				                         DialogPriority.ForceForeground );
		}

		/// <summary>
		/// Passed only to the OK button of the quit confirmation; the cancel button is built with
		/// null instead of an event.
		/// </summary>
		private void YesCallback()
		{
			CloseGameSignal.Dispatch();
		}
	}
}
