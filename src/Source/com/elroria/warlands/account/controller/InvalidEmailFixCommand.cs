/*
 * Recovers from a stored email that the server rejected. It lifts all restrictions on opening
 * dialogs and opens the switch-account dialog with the confirmation step skipped and the reset
 * option shown. It then hides the loading screen so the dialog can be used.
 */
using com.elroria.warlands;
using com.elroria.warlands.account;
using com.elroria.warlands.loadingscreen;
using com.elroria.warlands.restriction;
using com.elroria.warlands.uiSystem;
using strange.extensions.command.impl;

namespace Source.com.elroria.warlands.account.controller
{
    public class InvalidEmailFixCommand:Command
    {
        [Inject]
        public FeatureRestrictionProvider FeatureRestrictionProvider { get; set; }
        
        [Inject]
        public OpenDialogSignal OpenDialogSignal { get; set; }
        
        public override void Execute()
        {
            // Restrictions are removed first so that the ForceForeground dialog is not blocked.
            FeatureRestrictionProvider.RemoveAllRestrictions(RestrictableFeature.OpenDialogs);
            var dialogVO = new AccountSwitchDialogVO
            {
                IgnoreConfirmation = true,
                ShowResetAccount = true
            };
            OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("SwitchAccountDialog","Default"),dialogVO),DialogPriority.ForceForeground);
            // LoadingScreenManager is reached through its static Instance rather than by
            // injection.
            LoadingScreenManager.Instance.Hide();
        }
    }
}
