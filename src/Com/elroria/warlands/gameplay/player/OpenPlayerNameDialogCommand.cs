/*
 * Opens the player name dialog in the foreground. The back button may close it only when the
 * feature restriction provider reports the close-rename feature as available.
 */
using com.elroria.warlands.restriction;
using com.elroria.warlands.uiSystem;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.player
{
    public class OpenPlayerNameDialogCommand : Command
    {
        [Inject]
        public OpenDialogSignal OpenDialogSignal { private get; set; }

        [Inject]
        public FeatureRestrictionProvider FeatureRestrictionProvider { private get; set; }

        public override void Execute()
        {
            // This is evaluated on each execution, so the back-button behaviour follows the
            // restriction state at the moment the dialog opens.
            var isClosable = FeatureRestrictionProvider.IsFeatureAvailable(RestrictableFeature.ClosePlayerRenameDialog);
            OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("PlayerNameDialog", "Default"), null) { BackButtonCloseable = isClosable }, DialogPriority.ForceForeground);
        }
    }
}
