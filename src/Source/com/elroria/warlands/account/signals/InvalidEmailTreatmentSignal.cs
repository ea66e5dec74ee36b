using strange.extensions.signal.impl;

namespace Source.com.elroria.warlands.account.signals
{
    /// <summary>
    /// Runs InvalidEmailFixCommand, which lets the player correct an invalid account email.
    /// </summary>
    public class InvalidEmailTreatmentSignal : Signal
    {
    }
}
