using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;

namespace com.elroria.warlands.facebook.view
{
    /// <summary>
    /// The Facebook dialog ("FacebookDialog", opened by the friend invite camp): its button raises
    /// InviteClicked.
    /// </summary>
    public class FacebookDialogView : ADialogScreenView
    {
        public event GenericEvent InviteClicked;

        // Call from HUD
        public void UI_OnInviteClicked()
        {
            InviteClicked.Fire();
        }
    }
}
